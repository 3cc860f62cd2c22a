/*
 * Warp moves this object to a random entry of warpPos and plays Warpsound, but only while an
 * object tagged Player exists.
 */
using UnityEngine;

public class EnemyWarp : MonoBehaviour
{
    public Vector2[] warpPos;
    private int warpIndex;
    public AudioClip Warpsound;
    private AudioSource audioSource;

    // Start is called before the first frame update
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    public void Warp()
    {
        if (GameObject.FindGameObjectWithTag("Player") != null)
        {
            // The integer overload of Range excludes its upper bound, so every index it returns
            // lies within the array.
            warpIndex = Random.Range(0, warpPos.Length);
            transform.position = warpPos[warpIndex];
            audioSource.PlayOneShot(Warpsound);
        }
    }


}
