/*
 * Runs an opening dialogue that freezes play, then hands control to an Escape-key pause toggle.
 * Start hides every text, name and character object, shows the backdrop, the text box and the two
 * B objects, sets timeScale to 0, pauses all audio and hides Life. While isDialog is true, each
 * Space press advances text and Update shows the matching step. Step 9 clears the dialogue UI,
 * unpauses audio and calls DialogEnd, which plays sound1, restores time and shows Life; only then
 * does Escape switch between PauseGame and ResumeGame.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class DialogF2 : MonoBehaviour
{
    /// <summary>
    /// Decides whether the next Escape press calls ResumeGame or PauseGame; the dialogue itself
    /// never changes it.
    /// </summary>
    private bool isPaused = false;
    public GameObject PoseImage;
    /// <summary>
    /// Current dialogue step: 0 shows no line, 1 to 8 show Text1 to Text8, and 9 ends the dialogue.
    /// Being public and serialized, a nonzero Inspector value starts the dialogue at that step.
    /// </summary>
    public int text;
    public GameObject Chara1;
    public GameObject Chara1B;
    public GameObject Chara2;
    public GameObject Chara2B;
    public GameObject Text1;
    public GameObject Text2;
    public GameObject Text3;
    public GameObject Text4;
    public GameObject Text5; 
    public GameObject Text6;
    public GameObject Text7;
    public GameObject Text8;
    public GameObject Text9;
    public GameObject Text10;
    public GameObject Text11;
    public GameObject Text12;
    public GameObject Name1;
    public GameObject Name2;
    public GameObject BlackBack;
    public GameObject TextBox;
    /// <summary>
    /// True from Start until DialogEnd; while set, Space advances the dialogue and Escape is
    /// ignored.
    /// </summary>
    public bool isDialog;
    public AudioClip sound1;
    private AudioSource audioSource; // オーディオソース

    public GameObject Life;

    // Start is called before the first frame update
    private void Start()
    {       
        Chara1.SetActive(false);
        Chara1B.SetActive(true);
        Chara2.SetActive(false);
        Chara2B.SetActive(true);
        Text1.SetActive(false);
        Text2.SetActive(false);        
        Text3.SetActive(false);
        Text4.SetActive(false);
        Text5.SetActive(false);       
        Text6.SetActive(false);
        Text7.SetActive(false);
        Text8.SetActive(false);
        Text9.SetActive(false);        
        Text10.SetActive(false);
        Text11.SetActive(false);
        Text12.SetActive(false);
        Name1.SetActive(false);
        Name2.SetActive(false);
        BlackBack.SetActive(true);
        TextBox.SetActive(true);

        // Update still runs every frame at timeScale 0, so Space presses keep being read while the
        // world is frozen.
        Time.timeScale = 0; 
        isDialog = true;
        audioSource = GetComponent<AudioSource>();
        AudioListener.pause = true;
        PoseImage.SetActive(false);
        Life.SetActive(false);
    }

    // Update is called once per frame
    private void Update()
    {
        //spaceを押すと会話が進む
        if (isDialog == false)
        {
            // The pause toggle only works after the dialogue, so Escape cannot restore time in the
            // middle of it.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (isPaused)
                {
                    ResumeGame();
                }
                else
                {
                    PauseGame();
                }
            }
        }

        if(isDialog)
        {
            if(Input.GetKeyDown(KeyCode.Space))
            {
                // The increment comes before the step checks, so a press takes effect on the same
                // frame. Only one branch can match, and it re-runs each frame until the next
                // press; setting an object to its current active state changes nothing.
                text++;
            }
            if(text == 1)
            {                
                Text1.SetActive(true);   
                Chara1.SetActive(true);                
                Name1.SetActive(true);
            }
            if(text == 2)
            {           
                // Each step hides the previous line before showing its own and picks the visible
                // speaker; for example, step 3 swaps Chara1 and Name1 for Chara2 and Name2.
                Text1.SetActive(false);
                Text2.SetActive(true);
                Chara1.SetActive(true);
                Chara2.SetActive(false);
                Name1.SetActive(true);
                Name2.SetActive(false);
            }
            if(text == 3)
            {           
                Text2.SetActive(false);
                Text3.SetActive(true); 
                Chara1.SetActive(false);
                Chara2.SetActive(true);
                Name1.SetActive(false);
                Name2.SetActive(true);              
            } 
            if(text == 4)
            {
                Text3.SetActive(false);
                Text4.SetActive(true);
                Chara1.SetActive(true);
                Chara2.SetActive(false);
                Name1.SetActive(true);
                Name2.SetActive(false);
             }
            if(text == 5)
            {
                Text4.SetActive(false);
                Text5.SetActive(true);
                Chara1.SetActive(false);
                Chara2.SetActive(true);
                Name1.SetActive(false);
                Name2.SetActive(true);
             }
            if(text == 6)
            {
                Text5.SetActive(false);
                Text6.SetActive(true);
                Chara1.SetActive(true);
                Chara2.SetActive(false);
                Name1.SetActive(true);
                Name2.SetActive(false);
             }
            if(text == 7)
            {
                Text6.SetActive(false);
                Text7.SetActive(true);
                Chara1.SetActive(true);
                Chara2.SetActive(false);
                Name1.SetActive(true);
                Name2.SetActive(false);
             }
            if(text == 8)
            {
                Text7.SetActive(false);
                Text8.SetActive(true);
                Chara1.SetActive(false);
                Chara2.SetActive(true);
                Name1.SetActive(false);
                Name2.SetActive(true);
            }
            if(text == 9)
            {
                Text8.SetActive(false);
                BlackBack.SetActive(false);
                TextBox.SetActive(false);
                
                Chara1.SetActive(false);
                Chara1B.SetActive(false);
                Chara2.SetActive(false);
                Chara2B.SetActive(false);
                Name1.SetActive(false);
                Name2.SetActive(false);
                // Audio is unpaused before DialogEnd so that the sound1 one-shot is heard instead
                // of starting paused.
                AudioListener.pause = false;
                // DialogEnd clears isDialog, so this branch runs once and later Space presses no
                // longer change text.
                DialogEnd();
            }
            
        }
    }

    /// <summary>
    /// Uses the AudioSource fetched in Start, so the GameObject needs one. It then restores normal
    /// time and shows Life.
    /// </summary>
    public void DialogEnd()
    {
        // 音を鳴らす
        audioSource.PlayOneShot(sound1);
        Time.timeScale = 1;
        isDialog = false;
        Life.SetActive(true);

    }

    /// <summary>
    /// Freezes time, shows PoseImage and pauses all audio; ResumeGame undoes each of the three.
    /// </summary>
    public void PauseGame()
    {
        // ゲームを停止
        Time.timeScale = 0f;
        isPaused = true;
        PoseImage.SetActive(true);
        AudioListener.pause = true;
    }

    public void ResumeGame()
    {
        // ゲームを再生
        Time.timeScale = 1f;
        isPaused = false;
        // UIパネルを非表示
        PoseImage.SetActive(false);
        AudioListener.pause = false;
    }


}
