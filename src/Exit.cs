using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Handles a player touching a door: changes scene through RoomManager, or ends the game for one
/// door number.
/// </summary>
public class Exit : MonoBehaviour
{
    public string sceneName = "";
    public int doorNumber;
    public ExitDirection direction = ExitDirection.down;

    void Start()
    {

    }

    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "Player")
        {
            // Door 158 ends the game through UIManager2 instead of loading a scene, so its
            // sceneName is never read.
            if(doorNumber == 158)
            {
                var uiManager = FindObjectOfType<UIManager2>();
                uiManager.GameClear();
            }
            else {
                RoomManager.ChangeScene(sceneName, doorNumber);
            }
        }
    }
}
