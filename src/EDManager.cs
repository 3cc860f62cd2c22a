/*
 * Plays an ending sequence of seven texts, one Space press per line, then moves to another scene.
 * Start hides all texts and BlackBack. Each press increments text, and Update swaps the previous
 * text for the next. At step 8 BlackBack appears over Text7, and NextScene loads ten seconds
 * later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EDManager : MonoBehaviour
{
    public int text;
    public GameObject Text1;
    public GameObject Text2;
    public GameObject Text3;
    public GameObject Text4;
    public GameObject Text5;
    public GameObject Text6;
    public GameObject Text7;
    public GameObject BlackBack;
    public string NextScene;
    void Start()
    {
        Text1.SetActive(false);
        Text2.SetActive(false);
        Text3.SetActive(false);
        Text4.SetActive(false);
        Text5.SetActive(false);
        Text6.SetActive(false);
        Text7.SetActive(false);
        BlackBack.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Presses after step 8 keep incrementing text but match no branch, so they have no visible
        // effect.
        if(Input.GetKeyDown(KeyCode.Space))
        {
            text++;
        }
        if(text == 1)
        {                
            Text1.SetActive(true);   
        }
        if(text == 2)
        {           
            Text1.SetActive(false);
            Text2.SetActive(true);
        }
        if(text == 3)
        {           
            Text2.SetActive(false);
            Text3.SetActive(true); 
        } 
        if(text == 4)
        {
            Text3.SetActive(false);
            Text4.SetActive(true);
        }
        if(text == 5)
        {
            Text4.SetActive(false);
            Text5.SetActive(true);
        }
        if(text == 6)
        {
            Text5.SetActive(false);
            Text6.SetActive(true);
        }
        if(text == 7)
        {
            Text6.SetActive(false);
            Text7.SetActive(true);
        }
        // This branch runs once, on the frame text reaches 8 (BlackBack is off until then). The Invoke
        // delay counts in scaled time, so it only elapses while timeScale is above 0.
        if (text == 8 && !BlackBack.activeSelf)
        {
            BlackBack.SetActive(true);
            Invoke("ChangeScene", 10f);
        }
    }
     void ChangeScene()
    {
        // NextScene must name a scene included in the build for the load to succeed.
        SceneManager.LoadScene(NextScene);
    }
}
