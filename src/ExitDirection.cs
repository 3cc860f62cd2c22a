/*
 * Declares four directions; by declaration order, right is 0 and up is 3.
 */
using UnityEngine;

public enum ExitDirection
{
    right, left, down, up
}
