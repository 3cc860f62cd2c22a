using UnityEngine;

public class Bullet2Controller : MonoBehaviour
{
    public float deleteTime = 3.0f; // 玉が消えるまでの時間

    // Start is called before the first frame update
    void Start()
    {
        // deleteTime秒後にこのゲームオブジェクトを破壊する
        Destroy(gameObject, deleteTime);
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Only a Wall-tagged hit ends it early; otherwise it lasts deleteTime seconds.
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
