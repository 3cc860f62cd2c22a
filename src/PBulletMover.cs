/*
 * Steers a bullet toward the object found by name in Start on every physics step, and destroys it
 * when it touches a Player- or Arrow-tagged object.
 */
using UnityEngine;
using UnityEngine.UI;

public class PBulletMover : MonoBehaviour
{
    [SerializeField] private Transform playerTrans;
    [SerializeField] private float bulletSpeed;
    [SerializeField] private float limitSpeed;

    private Rigidbody2D rb;
    private Transform bulletTrans;
    GameObject player;

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.Find("Pチェシュ");
    }

    private void Awake()
    {
        // Awake runs before Start, so rb and bulletTrans are cached before the first FixedUpdate.
        rb = this.GetComponent<Rigidbody2D>();
        bulletTrans = this.GetComponent<Transform>();
    }

    void FixedUpdate()
    {
        if (player != null)
        {
            Vector3 direction = player.transform.position - bulletTrans.position;
            rb.AddForce(direction.normalized * bulletSpeed);

            // Each axis is clamped separately, so diagonal speed can exceed limitSpeed; a limit of
            // 5 allows (5, 5), about 7.07.
            float speedX = Mathf.Clamp(rb.velocity.x, -limitSpeed, limitSpeed);
            float speedY = Mathf.Clamp(rb.velocity.y, -limitSpeed, limitSpeed);
            rb.velocity = new Vector3(speedX, speedY);
        }
    }
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Player" || collision.gameObject.tag == "Arrow")
        {
            Destroy(gameObject);
        }
    }
}
