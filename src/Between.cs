/*
 * Plays sound1 once through the attached AudioSource when the scene starts, then loads NextScene
 * after 3.8 seconds of scaled time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Between : MonoBehaviour
{
    public AudioClip sound1;
    AudioSource audioSource;
    public string NextScene;

    void Start()
    {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(sound1);

        Invoke("ChangeScene", 3.8f);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void ChangeScene()
    {
        SceneManager.LoadScene(NextScene);
    }
}
