/*
 * Arrow removed after deleteTime seconds unless its object is destroyed earlier.
 */
using UnityEngine;

public class ArrowController : MonoBehaviour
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
        // On first hit it becomes a child of the hit object, and switching off CircleCollider2D
        // and simulation freezes it there.
        this.transform.SetParent(collision.transform);
        GetComponent<CircleCollider2D>().enabled = false;
        GetComponent<Rigidbody2D>().simulated = false;
    }
}
