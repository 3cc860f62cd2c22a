/*
 * Runs a stationary enemy that switches between attack and idle animations as the Player-tagged
 * object enters or leaves reactionDistance, loses one hp per Arrow-tagged collision and dies at
 * zero. Its four Attack methods each aim a bullet from a named child gate toward the player and
 * push it with an impulse. They take no arguments and share only the prefab, speed and audio
 * source fields.
 */
using UnityEngine;

public class NoMoveEnemyController : MonoBehaviour
{
    /// <summary>
    /// Hits to take before dying; with 10, the tenth Arrow collision triggers death.
    /// </summary>
    public int hp = 10;
    public float reactionDistance = 7.0f;
    public GameObject bullet1Prefab;		// 玉の打ち方1
    public GameObject bullet2Prefab;		// 玉の打ち方2
    public float shootSpeed1 = 5.0f;
    public float shootSpeed2 = 15.0f;
    public float shootSpeed3 = 5.0f;
    /// <summary>
    /// Remembers which animation was last started, so Play is called only on a change instead of
    /// every frame.
    /// </summary>
    private bool inAttack = false;          // 攻撃中かどうか
    public AudioClip Attacksound1;          // 敵が撃つ音１
    public AudioClip Attacksound2;          // 敵が撃つ音２
    public AudioClip Attacksound3;          // 敵が撃つ音３
    public AudioClip Killedsound;          // 敵が撃たれた音
    private AudioSource audioSource;

    // Start is called before the first frame update
    void Start()
    {
        // AudioSourceコンポーネントを取得する
        audioSource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // Once hp reaches zero this whole block is skipped, so the death animation is not
        // overwritten by idle or attack.
        if (hp > 0)
        {
            // The player is looked up by tag every frame; if none exists the enemy falls back to
            // idle.
            var player = GameObject.FindGameObjectWithTag("Player"); // Playerオブジェクトをタグで探す
            if (player != null)
            {
                var playerPos = player.transform.position; // Playerオブジェクトの位置情報を取得
                // Vector2.Distance ignores z, so only the x and y gap counts; the attack range
                // includes its edge, where distance equals reactionDistance.
                var distance = Vector2.Distance(
                    transform.position, playerPos); // この敵とplayerの距離　

                // 反応距離に入ったら
                if (distance <= reactionDistance && inAttack == false)
                {
                    inAttack = true;
                    GetComponent<Animator>().Play("BossAttack");
                }

                // 反応距離から出たら
                if (distance > reactionDistance && inAttack == true)
                {
                    inAttack = false;
                    GetComponent<Animator>().Play("BossIdle");
                    Debug.Log("攻撃止め！");
                }
            }
            else
            {
                inAttack = false;
                // With no player, idle is replayed every frame, since this branch does not check
                // inAttack.
                GetComponent<Animator>().Play("BossIdle");
            }
        }
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        //プレイヤーの弓と接触
        if (collision.gameObject.tag == "Arrow")
        {
            //あたり敵hpを1減らす
            hp--;
            // Disabling the collider stops further arrows from lowering hp again, and destroying
            // after 1 second leaves time for the death animation and sound; the AudioSource,
            // CircleCollider2D and Animator must all be on this object.
            if(hp <= 0)
            {
                // 倒されたよ
                audioSource.PlayOneShot(Killedsound);
                // 自身の当たり判定を消す
                GetComponent<CircleCollider2D>().enabled = false;
                // 死亡モーションをする
                GetComponent<Animator>().Play("BossDead");
                // 1秒後に自身を消滅させる
                Destroy(gameObject, 1.0f);
            }
        }
    }
    /// <summary>
    /// Aims from child gate1 toward the player: Atan2 gives the angle in radians, which becomes the
    /// bullet's rotation in degrees and a unit cos/sin direction. A player offset of (3, 4) gives
    /// about 53.13 degrees and an impulse of (0.6, 0.8) times 5, that is (3, 4).
    /// </summary>
    private void Attack1()
    {
        // 玉の出る位置
        GameObject gate = transform.Find("gate1").gameObject;
        // 玉の座標
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        // A missing player skips the shot, but the gate lookup above has already run, so a missing
        // gate child fails before this check.
        if (player != null)
        {
            float direX = player.transform.position.x - gate.transform.position.x;
            float direY = player.transform.position.y - gate.transform.position.y;

            float angleY = Mathf.Atan2(direY, direX);
            float angleZ = angleY * Mathf.Rad2Deg;
            Quaternion q = Quaternion.Euler(
                0, 0, angleZ);
            // 大玉インスタンス化
            GameObject bullet1Obj = Instantiate(
                bullet1Prefab, gate.transform.position, q);
            // 玉に力を加える
            float a = Mathf.Cos(angleY);
            float b = Mathf.Sin(angleY);
            Vector3 force = new Vector3(a, b) * shootSpeed1;// shootし始める方向をここで決めている
            bullet1Obj.GetComponent<Rigidbody2D>().AddForce(
                force,
                ForceMode2D.Impulse);
        }
    }
    /// <summary>
    /// Same aiming as Attack1 but from gate2, with the big bullet prefab at shootSpeed2 (15 by
    /// default); it is the only attack that plays a sound, Attacksound1.
    /// </summary>
    private void Attack2()
    {
        // 玉の出る位置
        GameObject gate = transform.Find("gate2").gameObject;
        // 玉の座標
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            float direX = player.transform.position.x - gate.transform.position.x;
            float direY = player.transform.position.y - gate.transform.position.y;

            float angleY = Mathf.Atan2(direY, direX);
            float angleZ = angleY * Mathf.Rad2Deg;
            Quaternion q = Quaternion.Euler(
                0, 0, angleZ);
            // 大玉インスタンス化
            GameObject bullet1Obj = Instantiate(
                bullet1Prefab, gate.transform.position, q);
            // 玉に力を加える
            float a = Mathf.Cos(angleY);
            float b = Mathf.Sin(angleY);
            Vector3 force = new Vector3(a, b) * shootSpeed2;// shootし始める方向をここで決めている
            bullet1Obj.GetComponent<Rigidbody2D>().AddForce(
                force,
                ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound1);

        }
    }
    /// <summary>
    /// Fires bullet2Prefab instead of bullet1Prefab, from gate3 at shootSpeed3.
    /// </summary>
    private void Attack3()
    {
        // 玉の出る位置
        GameObject gate = transform.Find("gate3").gameObject;
        // 玉の座標
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            float direX = player.transform.position.x - gate.transform.position.x;
            float direY = player.transform.position.y - gate.transform.position.y;

            float angleY = Mathf.Atan2(direY, direX);
            float angleZ = angleY * Mathf.Rad2Deg;
            Quaternion q = Quaternion.Euler(
                0, 0, angleZ);
            // 小玉インスタンス化
            GameObject bullet2Obj = Instantiate(
                bullet2Prefab, gate.transform.position, q);
            // 玉に力を加える
            float a = Mathf.Cos(angleY);
            float b = Mathf.Sin(angleY);
            Vector3 force = new Vector3(a, b) * shootSpeed3;// shootし始める方向をここで決めている
            bullet2Obj.GetComponent<Rigidbody2D>().AddForce(
                force,
                ForceMode2D.Impulse);
        }
    }
    /// <summary>
    /// Repeats Attack1's shot, bullet1Prefab at shootSpeed1, but from gate4.
    /// </summary>
    private void Attack4()
    {
        // 玉の出る位置
        GameObject gate = transform.Find("gate4").gameObject;
        // 玉の座標
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            float direX = player.transform.position.x - gate.transform.position.x;
            float direY = player.transform.position.y - gate.transform.position.y;

            float angleY = Mathf.Atan2(direY, direX);
            float angleZ = angleY * Mathf.Rad2Deg;
            Quaternion q = Quaternion.Euler(
                0, 0, angleZ);
            // 大玉インスタンス化
            GameObject bullet1Obj = Instantiate(
                bullet1Prefab, gate.transform.position, q);
            // 玉に力を加える
            float a = Mathf.Cos(angleY);
            float b = Mathf.Sin(angleY);
            Vector3 force = new Vector3(a, b) * shootSpeed1;// shootし始める方向をここで決めている
            bullet1Obj.GetComponent<Rigidbody2D>().AddForce(
                force,
                ForceMode2D.Impulse);
        }
    }
}
