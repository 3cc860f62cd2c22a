/*
 * Plays a short six-line cutscene between two characters while the game is held still, then
 * returns control to the player. Start prepares the overlay, hides the lines, portraits and names,
 * stops time and pauses audio. Update moves the text counter forward on Space and applies that
 * step's line and speaker; the speakers alternate, starting with Chara2. The seventh step hides
 * everything and calls DialogEnd, which resumes time, plays sound1 and shows Life. From then on
 * Escape toggles the pause state through PauseGame and ResumeGame.
 */
using UnityEngine;

public class Dialog3 : MonoBehaviour
{
    /// <summary>
    /// Alternates on each Escape press after the dialogue, through PauseGame and ResumeGame.
    /// </summary>
    private bool isPaused;
    public GameObject PoseImage; // 一時停止中の画像

    /// <summary>
    /// Step counter. Values 1 to 6 show a line, 7 ends the dialogue, and 0 shows only the backdrop,
    /// text box, Chara1B and Chara2B.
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
    /// While true, Space steps the dialogue and Escape does nothing; DialogEnd clears it.
    /// </summary>
    public bool isDialog;

    public AudioClip sound1;
    private AudioSource audioSource;
    /// <summary>
    /// Hidden while the dialogue is on screen and shown by DialogEnd.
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

        // Update is still called with a zero time scale, so input keeps working while the game
        // stands still.
        Time.timeScale = 0f;
        isDialog = true;
        // The AudioSource on this GameObject, used later by DialogEnd.
        audioSource = GetComponent<AudioSource>();
        AudioListener.pause = true;
        PoseImage.SetActive(false);
        Life.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Escape is ignored until isDialog becomes false.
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
                // One step for each key-down. For example, after six presses Text6 is shown with
                // Chara1.
                text++;
            }

            // This branch runs every frame while text is 1, but repeated SetActive calls with the
            // same values have no further effect.
            if (text == 1)
            {
                Text1.SetActive(true);
                Chara2.SetActive(true);
                Name2.SetActive(true);
            }
            else if (text == 2)
            {
                // Each step hides the previous line and brings in the other speaker's portrait and
                // name.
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
                Chara1.SetActive(false);
                Chara2.SetActive(true);
                Name1.SetActive(false);
                Name2.SetActive(true);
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
                // The seventh press reaches this step, which hides the last line, the backdrop,
                // the text box and every portrait and name.
                Text6.SetActive(false);
                BlackBack.SetActive(false);
                TextBox.SetActive(false);
                Chara1.SetActive(false);
                Chara1B.SetActive(false);
                Chara2.SetActive(false);
                Chara2B.SetActive(false);
                Name1.SetActive(false);
                Name2.SetActive(false);

                // Cleared before DialogEnd so the sound it plays is not held by the listener
                // pause.
                AudioListener.pause = false;
                // After this call, isDialog is false, so the step runs only once and text stays at
                // 7.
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
        // Stops time and audio like the dialogue does, and shows PoseImage.
        Time.timeScale = 0f;
        isPaused = true;
        PoseImage.SetActive(true);
        AudioListener.pause = true;
    }

    public void ResumeGame()
    {
        // Returns to a fixed time scale of 1.
        Time.timeScale = 1f;
        isPaused = false;
        PoseImage.SetActive(false);
        AudioListener.pause = false;
    }
}
