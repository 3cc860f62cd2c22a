/*
 * Carries a door number across a scene load to place the player. ChangeScene stores it and loads
 * the scene; Start in the new scene finds the Exit-tagged object with that doorNumber and puts the
 * Player one unit beyond it in the exit's direction.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RoomManager : MonoBehaviour
{
    /// <summary>
    /// Static, so the value outlives the scene it was set in.
    /// </summary>
    public static int doorNumber;

    // Start is called before the first frame update
    void Start()
    {
        GameObject[] exits = GameObject.FindGameObjectsWithTag("Exit");
        foreach(GameObject e in exits)
        {
            Exit exit = e.GetComponent<Exit>();

            if(doorNumber == exit.doorNumber)
            {
                float xPos = e.transform.position.x;
                float yPos = e.transform.position.y;

                // Example: a matching exit at (4, 2) facing up puts the player at (4, 3); with no
                // match the player keeps its scene position.
                if(exit.direction == ExitDirection.up)
                {
                    yPos++;
                }
                else if(exit.direction == ExitDirection.right)
                {
                    xPos++;
                }
                else if(exit.direction == ExitDirection.down)
                {
                    yPos--;
                }
                else if(exit.direction == ExitDirection.left)
                {
                    xPos--;
                }

                GameObject player = GameObject.FindGameObjectWithTag("Player");

                player.transform.position = new Vector3(xPos, yPos);
                break;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public static void ChangeScene(string scnename, int doornum)
    {
        doorNumber = doornum;
        SceneManager.LoadScene(scnename);
    }
}
