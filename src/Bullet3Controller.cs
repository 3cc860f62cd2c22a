using UnityEngine;

public class Bullet3Controller : MonoBehaviour
{
    public float deleteTime = 3.0f; // 玉が消えるまでの時間
    private AudioSource audioSource;

    // Start is called before the first frame update
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
        Destroy(gameObject, deleteTime);
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Any collision removes it at once; otherwise Start's timer ends it after deleteTime.
    /// </summary>
    void OnCollisionEnter2D(Collision2D collision)
    {
        Destroy(gameObject);
    }
}
