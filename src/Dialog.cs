/*
 * Runs a frozen-time conversation at scene start, in two near-identical components that differ
 * only in script length and speaker order. Start shows the backdrop and text box, hides every line
 * and name, stops Time.timeScale and pauses all audio. Each Space press raises text, and Update
 * shows the line for that step, switching the Chara and Name objects between the two speakers. The
 * last step hides the dialog UI, unpauses audio and calls DialogEnd. DialogEnd plays sound1,
 * restores time, shows Life and hands Escape over to PauseGame and ResumeGame.
 */
using UnityEngine;

public class Dialog1 : MonoBehaviour
{
    /// <summary>
    /// Set only by PauseGame and ResumeGame; Update reads it to choose which of the two the next
    /// Escape press calls.
    /// </summary>
    private bool isPaused = false;
    public GameObject PoseImage;

    /// <summary>
    /// Current dialog step, raised by one per Space press; 0 matches no step, so only the Start
    /// state stays on screen, and being public its starting value can be set outside the code.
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
    /// True from Start until DialogEnd; while true Space advances the dialog and Escape is ignored,
    /// afterward the reverse.
    /// </summary>
    public bool isDialog;

    public AudioClip sound1;
    AudioSource audioSource;
    
    public GameObject Life;


    // Start is called before the first frame update
    void Start()
    {
        // Chara1B and Chara2B stay active for the whole dialog, while Chara1 and Chara2 are
        // switched on only for the current speaker.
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

        // Stops scaled time while the dialog is open; Update still runs each frame, so the Space
        // and Escape checks keep working.
        Time.timeScale = 0;

        isDialog = true;

        // Needs an AudioSource on the same GameObject; DialogEnd plays through it.
        audioSource = GetComponent<AudioSource>();

        // Pauses every AudioSource that honours the listener pause until the final step clears it.
        AudioListener.pause = true;

        PoseImage.SetActive(false);

        Life.SetActive(false);
    }

    void Update()
    {
        // Escape is ignored during the dialog because ResumeGame would set timeScale to 1 and
        // unpause audio while the dialog still expects both stopped.
        if(!isDialog && Input.GetKeyDown(KeyCode.Escape)) {
            if(isPaused) {
                ResumeGame();
            }
            else {
                PauseGame();
            }
        }

        if(isDialog){ //대화 진행 중일 때
            // GetKeyDown is true only on the frame the key goes down, so text grows by at most one
            // per frame and steps are reached in order; each step therefore only has to hide the
            // line before it.
            if (Input.GetKeyDown(KeyCode.Space)){
                text++;
            }

            // The branch for the current step runs again every frame until the next press,
            // repeating the same SetActive calls; a value with no branch, such as 0, changes
            // nothing.
            if(text == 1)
            {
                Text1.SetActive(true);

                Chara1.SetActive(true);

                Name1.SetActive(true);
            }
            else if(text == 2) 
            {
                // Example: from step 1, one press makes text 2, so Text1 goes off, Text2 on, and
                // Chara2 with Name2 replace Chara1 with Name1.
                Text1.SetActive(false);
                Text2.SetActive(true);

                Chara1.SetActive(false);
                Chara2.SetActive(true);
                Chara2B.SetActive(true);

                Name1.SetActive(false);
                Name2.SetActive(true);
            }
            else if(text == 3) 
            {
                Text2.SetActive(false);
                Text3.SetActive(true);

                // Both speaker objects and both names are set in every step after the first, so a
                // step does not depend on who spoke before it.
                Chara1.SetActive(true);
                Chara2.SetActive(false);

                Name1.SetActive(true);
                Name2.SetActive(false);
            }
            else if(text == 4)
            {
                Text3.SetActive(false);
                Text4.SetActive(true);

                Chara1.SetActive(true);
                Chara2.SetActive(false);

                Name1.SetActive(true);
                Name2.SetActive(false);
            }
            else if(text == 5) 
            {
                Text4.SetActive(false);
                Text5.SetActive(true);

                Chara1.SetActive(false);
                Chara2.SetActive(true);

                Name1.SetActive(false);
                Name2.SetActive(true);
            }
            else if(text == 6)
            {
                Text5.SetActive(false);
                Text6.SetActive(true);

                Chara1.SetActive(true);
                Chara2.SetActive(false);

                Name1.SetActive(true);
                Name2.SetActive(false);
            }
            else if(text == 7) 
            {
                Text6.SetActive(false);
                Text7.SetActive(true);

                Chara1.SetActive(false);
                Chara2.SetActive(true);

                Name1.SetActive(false);
                Name2.SetActive(true);
            }
            else if(text == 8) 
            {
                Text7.SetActive(false);
                Text8.SetActive(true);

                Chara1.SetActive(false);
                Chara2.SetActive(true);

                Name1.SetActive(false);
                Name2.SetActive(true);
            }
            else if(text == 9)
            {
                Text8.SetActive(false);
                Text9.SetActive(true);

                Chara1.SetActive(true);
                Chara2.SetActive(false);

                Name1.SetActive(true);
                Name2.SetActive(false);
            }
            else if(text == 10)
            {
                Text9.SetActive(false);

                // Last step of Dialog1: the ninth line is hidden and every dialog object, the
                // backdrop portraits included, is turned off.
                BlackBack.SetActive(false);
                TextBox.SetActive(false);

                Chara1.SetActive(false);
                Chara1B.SetActive(false);
                Chara2.SetActive(false);
                Chara2B.SetActive(false);

                Name1.SetActive(false);
                Name2.SetActive(false);

                // Audio is unpaused before DialogEnd so its sound1 one-shot is heard rather than
                // held by the listener pause.
                AudioListener.pause = false;

                // DialogEnd clears isDialog, so this step runs once and later Space presses no
                // longer change text.
                DialogEnd();
            }
        }
    }

    /// <summary>
    /// Plays sound1, sets timeScale back to 1, switches input over to the Escape pause handling and
    /// shows Life. It leaves AudioListener.pause as it finds it, so any caller other than the last
    /// step must unpause audio itself.
    /// </summary>
    public void DialogEnd(){
        audioSource.PlayOneShot(sound1);
        Time.timeScale = 1.0f;
        isDialog = false;
        Life.SetActive(true);
    }

    /// <summary>
    /// Freezes time, shows PoseImage and pauses audio; ResumeGame undoes each of these.
    /// </summary>
    public void PauseGame() {
        Time.timeScale = 0;
        isPaused = true;
        PoseImage.SetActive(true);

        AudioListener.pause = true;
    }

    /// <summary>
    /// Sets timeScale to 1 rather than any earlier value, which matches what DialogEnd leaves.
    /// </summary>
    public void ResumeGame() {
        Time.timeScale = 1;
        isPaused = false;
        PoseImage.SetActive(false);

        AudioListener.pause = false;
    }
}

/// <summary>
/// Same flow as Dialog1 with eleven lines ending at step 12; only the step count and the speaker
/// for each step differ, so changes to shared behaviour must be made in both classes.
/// </summary>
public class Dialog2 : MonoBehaviour
{
        private bool isPaused = false;
        public GameObject PoseImage;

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

        public bool isDialog;

        public AudioClip sound1;
        AudioSource audioSource;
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

            Time.timeScale = 0;

            isDialog = true;

            audioSource = GetComponent<AudioSource>();

            AudioListener.pause = true;

            PoseImage.SetActive(false);

            Life.SetActive(false);
        }

    void Update()
    {

        if(!isDialog && Input.GetKeyDown(KeyCode.Escape)) {
            if(isPaused) {
                ResumeGame();
            }
            else {
                PauseGame();
            }
        }

        // Speaker order here: Chara1 on steps 1, 4, 7 and 9; Chara2 on steps 2, 3, 5, 6, 8, 10 and
        // 11.
        if(isDialog){
            if (Input.GetKeyDown(KeyCode.Space)){
                text++;
            }

            if(text == 1){
                Text1.SetActive(true);

                Chara1.SetActive(true);

                Name1.SetActive(true);
            }
            else if(text == 2) 
            {
                Text1.SetActive(false);
                Text2.SetActive(true);

                Chara1.SetActive(false);
                Chara2.SetActive(true);
                Chara2B.SetActive(true);

                Name1.SetActive(false);
                Name2.SetActive(true);
            }
            else if(text == 3) 
            {
                Text2.SetActive(false);
                Text3.SetActive(true);

                Chara1.SetActive(false);
                Chara2.SetActive(true);

                Name1.SetActive(false);
                Name2.SetActive(true);
            }
            else if(text == 4) 
            {
                Text3.SetActive(false);
                Text4.SetActive(true);

                Chara1.SetActive(true);
                Chara2.SetActive(false);

                Name1.SetActive(true);
                Name2.SetActive(false);
            }
            else if(text == 5) 
            {
                Text4.SetActive(false);
                Text5.SetActive(true);

                Chara1.SetActive(false);
                Chara2.SetActive(true);

                Name1.SetActive(false);
                Name2.SetActive(true);
            }
            else if(text == 6) 
            {
                Text5.SetActive(false);
                Text6.SetActive(true);

                Chara1.SetActive(false);
                Chara2.SetActive(true);

                Name1.SetActive(false);
                Name2.SetActive(true);
            }
            else if(text == 7) 
            {
                Text6.SetActive(false);
                Text7.SetActive(true);

                Chara1.SetActive(true);
                Chara2.SetActive(false);

                Name1.SetActive(true);
                Name2.SetActive(false);
            }
            else if(text == 8) 
            {
                Text7.SetActive(false);
                Text8.SetActive(true);

                Chara1.SetActive(false);
                Chara2.SetActive(true);

                Name1.SetActive(false);
                Name2.SetActive(true);
            }
            else if(text == 9) 
            {
                Text8.SetActive(false);
                Text9.SetActive(true);

                Chara1.SetActive(true);
                Chara2.SetActive(false);

                Name1.SetActive(true);
                Name2.SetActive(false);
            }
            else if(text == 10) 
            {
                Text9.SetActive(false);
                Text10.SetActive(true);

                Chara1.SetActive(false);
                Chara2.SetActive(true);

                Name1.SetActive(false);
                Name2.SetActive(true);
            }
            else if(text == 11)
            {
                Text10.SetActive(false);
                Text11.SetActive(true);

                Chara1.SetActive(false);
                Chara2.SetActive(true);

                Name1.SetActive(false);
                Name2.SetActive(true);
            }
            else if(text == 12)
            {
                // Final step: Text11 is hidden and the dialog is closed the same way as in
                // Dialog1's step 10.
                Text11.SetActive(false);

                BlackBack.SetActive(false);
                TextBox.SetActive(false);

                Chara1.SetActive(false);
                Chara1B.SetActive(false);
                Chara2.SetActive(false);
                Chara2B.SetActive(false);

                Name1.SetActive(false);
                Name2.SetActive(false);

                AudioListener.pause = false;

                DialogEnd();
            }
        }
    }

    /// <summary>
    /// Matches Dialog1.DialogEnd and relies on the AudioSource fetched in Start.
    /// </summary>
    public void DialogEnd(){
        audioSource.PlayOneShot(sound1);
        Time.timeScale = 1.0f;
        isDialog = false;
        Life.SetActive(true);
    }
    public void PauseGame() {
        Time.timeScale = 0;
        isPaused = true;
        PoseImage.SetActive(true);

        AudioListener.pause = true;
    }

    public void ResumeGame() {
        Time.timeScale = 1;
        isPaused = false;
        PoseImage.SetActive(false);

        AudioListener.pause = false;
    }
}
