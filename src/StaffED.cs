/*
 * Shows Text1 at start and adds Text2 on the first Space press. The second press shows BlackBack
 * and loads NextScene ten scaled seconds later. The activeSelf check keeps the Invoke from being
 * scheduled twice.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StaffED : MonoBehaviour
{
    public int text;
    public GameObject Text1;
    public GameObject Text2;
    public GameObject BlackBack;
    public string NextScene;

    void Start()
    {
        Text1.SetActive(true);
        Text2.SetActive(false);
        BlackBack.SetActive(false);
    }

    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Space))
        {
            text++;
        }
        if(text == 1)
        {
            Text2.SetActive(true);
        }
        if (text == 2 && !BlackBack.activeSelf)
        {
            BlackBack.SetActive(true);
            Invoke("ChangeScene", 10f);
        }
    }
     void ChangeScene()
    {
        SceneManager.LoadScene(NextScene);
    }
}
