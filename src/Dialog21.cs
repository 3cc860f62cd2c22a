/*
 * Runs a two-speaker cutscene that freezes the game as soon as this component starts. It then
 * shows seven lines of dialogue, one for each Space press, and hands control back to the game.
 * Start hides every line, portrait and name, shows the backdrop and text box, sets the time scale
 * to zero and pauses all audio. Update advances the text counter and applies the matching step;
 * the eighth step clears the overlay and calls DialogEnd, which restores time, plays a sound and
 * shows Life. After that, Escape switches between PauseGame and ResumeGame, which use the same
 * time and audio switches.
 */
using UnityEngine;

public class Dialog21 : MonoBehaviour
{
    /// <summary>
    /// Changed only by PauseGame and ResumeGame, so each Escape press alternates between the two.
    /// </summary>
    private bool isPaused;
    public GameObject PoseImage; // 一時停止中の画像

    /// <summary>
    /// Current dialogue step. At 0 no step branch matches, so only the backdrop, text box, Chara1B
    /// and Chara2B are visible until the first Space press.
    /// </summary>
    public int text;
    public GameObject Chara1; // キャラクター１
    public GameObject Chara1B;
    public GameObject Chara2; // キャラクター２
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
    public GameObject Name1; // 名前１
    public GameObject Name2; // 名前２
    public GameObject BlackBack; // 暗くするやつ
    public GameObject TextBox;
    /// <summary>
    /// Set true in Start and false in DialogEnd. While it is true, Space drives the dialogue and
    /// Escape is ignored; afterwards it is the reverse.
    /// </summary>
    public bool isDialog;

    public AudioClip sound1;
    private AudioSource audioSource;
    /// <summary>
    /// Hidden for the whole dialogue and shown again by DialogEnd.
    /// </summary>
    public GameObject Life;

    // Start is called before the first frame update
    void Start()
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

        // A zero time scale freezes time-scaled motion, but Unity still calls Update every frame,
        // which is what lets Space advance the dialogue.
        Time.timeScale = 0f;
        isDialog = true;
        // DialogEnd plays sound1 through this source, so the GameObject needs an AudioSource.
        audioSource = GetComponent<AudioSource>();
        AudioListener.pause = true;
        PoseImage.SetActive(false);
        Life.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Escape is checked only outside the dialogue, so the pause image cannot open over it.
        if (isDialog == false && Input.GetKeyDown(KeyCode.Escape))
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

        if (isDialog == true)
        {
            if (Input.GetKeyDown(KeyCode.Space))
            {
                // One press moves one step. For example, after three presses text is 3 and the
                // third branch shows Text3 with Chara1 and Name1.
                text++;
            }

            // Each step sets only what differs from the step before it. The branch for the current
            // value runs again every frame, but SetActive with the same values changes nothing.
            if (text == 1)
            {
                Text1.SetActive(true);
                Chara1.SetActive(true);
                Name1.SetActive(true);
            }
            else if (text == 2)
            {
                Text1.SetActive(false);
                Text2.SetActive(true);
                Chara1.SetActive(false);
                Chara2.SetActive(true);
                Chara2B.SetActive(true);
                Name1.SetActive(false);
                Name2.SetActive(true);
            }
            else if (text == 3)
            {
                Text2.SetActive(false);
                Text3.SetActive(true);
                Chara1.SetActive(true);
                Chara2.SetActive(false);
                Name1.SetActive(true);
                Name2.SetActive(false);
            }
            else if (text == 4)
            {
                Text3.SetActive(false);
                Text4.SetActive(true);
                Chara1.SetActive(true);
                Chara2.SetActive(false);
                Name1.SetActive(true);
                Name2.SetActive(false);
            }
            else if (text == 5)
            {
                Text4.SetActive(false);
                Text5.SetActive(true);
                Chara1.SetActive(false);
                Chara2.SetActive(true);
                Name1.SetActive(false);
                Name2.SetActive(true);
            }
            else if (text == 6)
            {
                Text5.SetActive(false);
                Text6.SetActive(true);
                Chara1.SetActive(true);
                Chara2.SetActive(false);
                Name1.SetActive(true);
                Name2.SetActive(false);
            }
            else if (text == 7)
            {
                Text6.SetActive(false);
                Text7.SetActive(true);
                Chara1.SetActive(false);
                Chara2.SetActive(true);
                Name1.SetActive(false);
                Name2.SetActive(true);
            }
            else if (text == 8)
            {
                // Reached on the eighth press. The whole overlay, including Chara1B and Chara2B,
                // is hidden.
                Text7.SetActive(false);
                BlackBack.SetActive(false);
                TextBox.SetActive(false);
                Chara1.SetActive(false);
                Chara1B.SetActive(false);
                Chara2.SetActive(false);
                Chara2B.SetActive(false);
                Name1.SetActive(false);
                Name2.SetActive(false);

                // Audio is unpaused before DialogEnd so that the clip it plays is not started
                // under the listener pause.
                AudioListener.pause = false;
                // DialogEnd clears isDialog, so this block stops running, this step executes once,
                // and text stays at 8.
                DialogEnd();
            }
        }
    }

    public void DialogEnd()
    {
        audioSource.PlayOneShot(sound1);
        Time.timeScale = 1f;
        isDialog = false;
        Life.SetActive(true);
    }


    public void PauseGame()
    {
        // Uses the same freeze as the dialogue: zero time scale plus a listener pause.
        Time.timeScale = 0f;
        isPaused = true;
        PoseImage.SetActive(true);
        AudioListener.pause = true;
    }

    public void ResumeGame()
    {
        // Restores a fixed time scale of 1 rather than any earlier value.
        Time.timeScale = 1f;
        isPaused = false;
        PoseImage.SetActive(false);
        AudioListener.pause = false;
    }
}
