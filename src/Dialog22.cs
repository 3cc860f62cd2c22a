/*
 * Plays a ten-line exchange between two characters while gameplay is frozen, then resumes play.
 * Start sets up the overlay, stops time and pauses the audio listener. On every frame, Update
 * either steps the dialogue on Space or, once the dialogue is over, toggles the pause state on
 * Escape; the two never run together because isDialog gates both. The eleventh Space press hides
 * the overlay and calls DialogEnd, which sets the time scale back to 1, plays sound1 and reveals
 * Life. The text counter and isDialog are the only state that links Start, Update and DialogEnd.
 */
using UnityEngine;

public class Dialog22 : MonoBehaviour
{
    /// <summary>
    /// True only between a PauseGame call and the next ResumeGame call.
    /// </summary>
    private bool isPaused;
    public GameObject PoseImage; // 一時停止中の画像

    /// <summary>
    /// Dialogue step, raised by one for each Space press while isDialog is true. Steps 1 to 10 each
    /// show one line, and step 11 closes the dialogue.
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
    /// Gate between the two input modes in Update: true from Start until DialogEnd.
    /// </summary>
    public bool isDialog;

    public AudioClip sound1;
    private AudioSource audioSource;
    /// <summary>
    /// Kept hidden by Start so it does not show during the dialogue.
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

        // Update still runs with a zero time scale, so input handling keeps working while
        // everything time-based stands still.
        Time.timeScale = 0f;
        isDialog = true;
        // Looked up once here and used later by DialogEnd; PlayOneShot there needs this component
        // to exist on the same GameObject.
        audioSource = GetComponent<AudioSource>();
        // Silences all audio during the dialogue. The final step clears it again before DialogEnd.
        AudioListener.pause = true;
        PoseImage.SetActive(false);
        Life.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // While isDialog is true, Escape has no effect.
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
                // GetKeyDown is true only on the frame the key goes down, so holding Space
                // advances a single step.
                text++;
            }

            // Before any press, text is 0 and none of these branches match. The line shown is
            // chosen by text, and the speaker's portrait and name switch with it; this file opens
            // with Chara2 and Name2.
            if (text == 1)
            {
                Text1.SetActive(true);
                Chara2.SetActive(true);
                Name2.SetActive(true);
            }
            else if (text == 2)
            {
                // From here, each step hides the previous line and shows the next. Portrait and
                // name are set even when the speaker stays the same, as in steps 2 and 3.
                Text1.SetActive(false);
                Text2.SetActive(true);
                Chara1.SetActive(true);
                Chara2.SetActive(false);
                Name1.SetActive(true);
                Name2.SetActive(false);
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
                Chara1.SetActive(false);
                Chara2.SetActive(true);
                Name1.SetActive(false);
                Name2.SetActive(true);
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
                // Speaker order over the ten lines is 2, 1, 1, 2, 2, 1, 2, 1, 1, 2, counting
                // Chara2 as 2.
                Text7.SetActive(false);
                Text8.SetActive(true);
                Chara1.SetActive(true);
                Chara2.SetActive(false);
                Name1.SetActive(true);
                Name2.SetActive(false);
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
                // After ten lines, the eleventh press lands here and removes the line, backdrop,
                // text box and both portrait sets.
                Text10.SetActive(false);
                BlackBack.SetActive(false);
                TextBox.SetActive(false);
                Chara1.SetActive(false);
                Chara1B.SetActive(false);
                Chara2.SetActive(false);
                Chara2B.SetActive(false);
                Name1.SetActive(false);
                Name2.SetActive(false);

                // Unpausing first lets the sound1 clip played in DialogEnd be heard.
                AudioListener.pause = false;
                // Because DialogEnd sets isDialog to false, this branch runs only once, and later
                // Space presses no longer change text.
                DialogEnd();
            }
        }
    }

    public void DialogEnd()
    {
        // Plays over anything else the source is playing rather than replacing it.
        audioSource.PlayOneShot(sound1);
        Time.timeScale = 1f;
        isDialog = false;
        Life.SetActive(true);
    }

    public void PauseGame()
    {
        // Freezes time and audio the same way Start does, and additionally shows PoseImage.
        Time.timeScale = 0f;
        isPaused = true;
        PoseImage.SetActive(true);
        AudioListener.pause = true;
    }

    public void ResumeGame()
    {
        // Sets the time scale to 1, the same value DialogEnd uses.
        Time.timeScale = 1f;
        isPaused = false;
        PoseImage.SetActive(false);
        AudioListener.pause = false;
    }
}
