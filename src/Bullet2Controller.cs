using UnityEngine;

public class Bullet2Controller : MonoBehaviour
{
    public float deleteTime = 3.0f; // 玉が消えるまでの時間

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// No timed destroy is scheduled, so only a Wall-tagged hit removes this bullet.
    /// </summary>
    void OnCollisionEnter2D(Collision2D collision)
    {
        // 壁に接触したとき
        if (collision.gameObject.tag == "Wall")
        {
            Destroy(gameObject); // 玉を消す
        }
    }
}
