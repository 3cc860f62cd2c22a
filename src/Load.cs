/*
 * Loads one of eight configurable scenes by name: each ChangeSceneN method loads the scene named
 * in the matching LoadSceneN field.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Load : MonoBehaviour
{
    public string LoadScene0;
    public string LoadScene1;
    public string LoadScene2;
    public string LoadScene3;
    public string LoadScene4;
    public string LoadScene5;
    public string LoadScene6;
    public string LoadScene7;


    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Takes no arguments, so which scene loads is fixed by the matching field, not by the caller;
    /// the load replaces the current scene.
    /// </summary>
    public void ChangeScene0()
    {
        SceneManager.LoadScene(LoadScene0);
    }

    public void ChangeScene1()
    {
        SceneManager.LoadScene(LoadScene1);
    }

    public void ChangeScene2()
    {
        SceneManager.LoadScene(LoadScene2);
    }

    public void ChangeScene3()
    {
        SceneManager.LoadScene(LoadScene3);
    }

    public void ChangeScene4()
    {
        SceneManager.LoadScene(LoadScene4);
    }

    public void ChangeScene5()
    {
        SceneManager.LoadScene(LoadScene5);
    }

    public void ChangeScene6()
    {
        SceneManager.LoadScene(LoadScene6);
    }

    public void ChangeScene7()
    {
        SceneManager.LoadScene(LoadScene7);
    }
}
