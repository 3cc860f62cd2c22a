using UnityEngine;

public class EndGame : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Called from a UI button. Application.Quit has no effect in the Unity editor.
    /// </summary>
    public void QuitGame()
    {
        Application.Quit();
    }

}
