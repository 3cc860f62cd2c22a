using UnityEngine;

public class RazrController : MonoBehaviour
{
    public float deleteTime = 3.0f; // ビレットが消えるまでの時間

    // Start is called before the first frame update
    void Start()
    {
        // 玉が消えるまでの時間
        Destroy(gameObject, deleteTime);
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Only Wall-tagged hits end it early; other collisions leave it until deleteTime.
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
