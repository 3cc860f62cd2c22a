using UnityEngine;

/// <summary>
/// The player: moves with the arrow keys, faces its way (angleZ, read by ArrowShoot2) and loses
/// one hp on each touch by an Enemy. hp and gameState are static, so the HUD (UIManager2) and the
/// items (ItemData) reach them, and hp carries over a scene load.
/// </summary>
public class Player2Controller : MonoBehaviour
{
    public float speed = 3.0f;          // 移動速度
    public float angleZ = -90.0f;       // 向いている角度
    public static int hp = 3;           // プレイヤーのHP
    public static string gameState = "playing"; // playing, gameover, gameend, gameclear

    private float axisH = 0.0f;
    private float axisV = 0.0f;
    private Rigidbody2D rbody;

    void Start()
    {
        rbody = GetComponent<Rigidbody2D>();
        gameState = "playing";
    }

    void Update()
    {
        if (gameState != "playing")
        {
            return;
        }
        axisH = Input.GetAxisRaw("Horizontal");
        axisV = Input.GetAxisRaw("Vertical");
        // 動いている時だけ向きを変える
        if (axisH != 0 || axisV != 0)
        {
            angleZ = Mathf.Atan2(axisV, axisH) * Mathf.Rad2Deg;
        }
    }

    void FixedUpdate()
    {
        if (gameState != "playing")
        {
            // ゲームオーバーやクリアの後は止まる
            rbody.velocity = Vector2.zero;
            return;
        }
        rbody.velocity = new Vector2(axisH, axisV) * speed;
    }

    // 敵や敵の弾に当たったらHPを減らす
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (gameState == "playing" && collision.gameObject.tag == "Enemy")
        {
            hp--;
            if (hp <= 0)
            {
                // FixedUpdate stops the player. It stays in the scene, so the HUD still finds it
                // and shows game over.
                gameState = "gameover";
            }
        }
    }
}
