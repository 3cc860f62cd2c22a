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
    /// Any collision removes the bullet; otherwise it lasts deleteTime seconds.
    /// </summary>
    void OnCollisionEnter2D(Collision2D collision)
    {
        Destroy(gameObject); // 玉を消す
    }
}
