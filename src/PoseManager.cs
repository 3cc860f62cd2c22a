/*
 * Toggles a pause state with the Escape key. Pausing sets timeScale to 0, shows PoseImage and
 * pauses all audio through AudioListener, and resuming reverses each step. isPaused picks which of
 * the two runs, so presses alternate.
 */
using UnityEngine;

public class PoseManager : MonoBehaviour
{
    private bool isPaused = false;
    public GameObject PoseImage;

    private void Start()
    {
        PoseImage.SetActive(false);
    }
    public void Update()
    {
        // Update keeps running at timeScale 0, so a second Escape press can resume.
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            if(isPaused)
            {
                ResumeGame();
            }
            else
            {
                PauseGame();
            }

        }
    }

    public void PauseGame()
    {
        // ゲームを停止
        Time.timeScale = 0f;
        isPaused = true;
        // UIパネルを表示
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
