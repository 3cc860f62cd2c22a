/*
 * Shows a dialogue of ten alternating lines over a darkened backdrop while the game is stopped,
 * then lets play continue. When the component starts, Start hides all line, portrait and name
 * objects, shows the backdrop and text box, zeroes the time scale and pauses the audio listener.
 * Update reads Space to move the step counter and runs the branch for the current step, swapping
 * the line, portrait and name each time. Step 11 tears the overlay down and calls DialogEnd, which
 * restarts time, plays sound1 and shows Life. Only after that does Escape call PauseGame or
 * ResumeGame, depending on isPaused.
 */
using UnityEngine;

public class Dialog23 : MonoBehaviour
{
    /// <summary>
    /// Read by Update to pick PauseGame or ResumeGame on Escape.
    /// </summary>
    private bool isPaused;
    public GameObject PoseImage; // 一時停止中の画像

    /// <summary>
    /// Step index. Its value when the component starts decides the first branch; with 0 nothing is
    /// shown until Space is pressed.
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
    /// True during the dialogue. Update uses it to choose between stepping the dialogue and
    /// handling the pause key.
    /// </summary>
    public bool isDialog;

    public AudioClip sound1;
    /// <summary>
    /// Hidden from Start until DialogEnd.
    /// </summary>
    public GameObject Life;
    /// <summary>
    /// Assigned in Start from the same GameObject; DialogEnd plays sound1 through it.
    /// </summary>
    private AudioSource audioSource;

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

        // Zero time scale stops time-based play, but Update keeps running, so Space can still
        // advance the dialogue.
        Time.timeScale = 0f;
        isDialog = true;
        audioSource = GetComponent<AudioSource>();
        // Pauses every source for the duration of the dialogue.
        AudioListener.pause = true;
        PoseImage.SetActive(false);
        Life.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Pausing is only possible after the dialogue has ended.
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
                // Each Space press adds one. For example, the fifth press sets text to 5, and the
                // fifth branch shows Text5 with Chara1 and Name1.
                text++;
            }

            // Only one branch runs per frame, and it runs every frame until the value changes.
            // Repeating the same SetActive calls leaves the scene unchanged.
            if (text == 1)
            {
                Text1.SetActive(true);
                Chara2.SetActive(true);
                Name2.SetActive(true);
            }
            else if (text == 2)
            {
                // Every later step turns off the previous line before turning on its own, so only
                // one line is visible at a time.
                Text1.SetActive(false);
                Text2.SetActive(true);
                Chara1.SetActive(true);
                Chara2.SetActive(false);
                Name1.SetActive(true);
                Name2.SetActive(false);
            }
            else if (text == 3)
            {
                // Speaker order over the ten lines is 2, 1, 2, 2, 1, 2, 1, 2, 1, 2, counting
                // Chara2 as 2.
                Text2.SetActive(false);
                Text3.SetActive(true);
                Chara1.SetActive(false);
                Chara2.SetActive(true);
                Name1.SetActive(false);
                Name2.SetActive(true);
            }
            else if (text == 4)
            {
                // Same speaker as step 3; setting portrait and name again has no visible effect.
                Text3.SetActive(false);
                Text4.SetActive(true);
                Chara1.SetActive(false);
                Chara2.SetActive(true);
                Name1.SetActive(false);
                Name2.SetActive(true);
            }
            else if (text == 5)
            {
                Text4.SetActive(false);
                Text5.SetActive(true);
                Chara1.SetActive(true);
                Chara2.SetActive(false);
                Name1.SetActive(true);
                Name2.SetActive(false);
            }
            else if (text == 6)
            {
                Text5.SetActive(false);
                Text6.SetActive(true);
                Chara1.SetActive(false);
                Chara2.SetActive(true);
                Name1.SetActive(false);
                Name2.SetActive(true);
            }
            else if (text == 7)
            {
                Text6.SetActive(false);
                Text7.SetActive(true);
                Chara1.SetActive(true);
                Chara2.SetActive(false);
                Name1.SetActive(true);
                Name2.SetActive(false);
            }
            else if (text == 8)
            {
                Text7.SetActive(false);
                Text8.SetActive(true);
                Chara1.SetActive(false);
                Chara2.SetActive(true);
                Name1.SetActive(false);
                Name2.SetActive(true);
            }
            else if (text == 9)
            {
                Text8.SetActive(false);
                Text9.SetActive(true);
                Chara1.SetActive(true);
                Chara2.SetActive(false);
                Name1.SetActive(true);
                Name2.SetActive(false);
            }
            else if (text == 10)
            {
                Text9.SetActive(false);
                Text10.SetActive(true);
                Chara1.SetActive(false);
                Chara2.SetActive(true);
                Name1.SetActive(false);
                Name2.SetActive(true);
            }
            else if (text == 11)
            {
                // The eleventh press arrives here: every overlay object is hidden, including
                // Chara1B and Chara2B, which were on since Start.
                Text10.SetActive(false);
                BlackBack.SetActive(false);
                TextBox.SetActive(false);
                Chara1.SetActive(false);
                Chara1B.SetActive(false);
                Chara2.SetActive(false);
                Chara2B.SetActive(false);
                Name1.SetActive(false);
                Name2.SetActive(false);

                // Must precede DialogEnd so that sound1 does not start while the listener is
                // paused.
                AudioListener.pause = false;
                // Sets isDialog to false, which stops this block; this step therefore runs on one
                // frame only, and text remains at 11.
                DialogEnd();
            }
        }
    }

    public void DialogEnd()
    {
        // Sound marking the return to play.
        audioSource.PlayOneShot(sound1);
        Time.timeScale = 1f;
        isDialog = false;
        Life.SetActive(true);
    }

    public void PauseGame()
    {
        // Same freeze as the dialogue uses, with PoseImage shown on top.
        Time.timeScale = 0f;
        isPaused = true;
        PoseImage.SetActive(true);
        AudioListener.pause = true;
    }

    public void ResumeGame()
    {
        // Always returns the time scale to 1.
        Time.timeScale = 1f;
        isPaused = false;
        PoseImage.SetActive(false);
        AudioListener.pause = false;
    }
}
