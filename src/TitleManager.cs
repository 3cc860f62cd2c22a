using UnityEngine;
using UnityEngine.SceneManagement;

public class TitleManager : MonoBehaviour
{
    public GameObject startButton;
    public GameObject continueButton;
    public string firstSceneName;  // 이동하고자 하는 scene의 이름을 기입

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void StartButtonClicked() {
        SceneManager.LoadScene(firstSceneName);
    }

    /// <summary>
    /// Loads the same scene as the start button; nothing saved is read here.
    /// </summary>
    public void ContinueButtonClicked() {
        SceneManager.LoadScene(firstSceneName);
    }
}
