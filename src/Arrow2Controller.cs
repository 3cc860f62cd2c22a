/*
 * Arrow that removes itself after deleteTime seconds, or sticks to whatever it first hits.
 */
using UnityEngine;

public class Arrow2Controller : MonoBehaviour
{
    public float deleteTime = 2.0f;       // 弓矢が消えるまでの時間

    void Start()
    {
        // deleteTime秒経過後にこのゲームオブジェクトを破壊する
        Destroy(gameObject, deleteTime);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        // 弓矢のコライダーとRigidbody2Dを無効にする
        this.transform.SetParent(collision.transform);
        GetComponent<BoxCollider2D>().enabled = false;
        GetComponent<Rigidbody2D>().simulated = false;
    }
}
