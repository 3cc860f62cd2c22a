/*
 * Declares three item kinds; by declaration order, arrow is 0 and life is 2.
 */
using UnityEngine;

public enum ItemType
{
    arrow, key, life
}
