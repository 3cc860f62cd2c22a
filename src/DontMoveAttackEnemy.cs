/*
 * A stationary 2D enemy checks the player's distance each frame and switches its Animator between
 * attack and idle as the player enters or leaves reactionDistance. It loses one hp per collision
 * with an object tagged "Arrow", then plays a death animation and destroys itself once hp reaches
 * zero. Seventeen parallel Attack methods each fire one bullet from a named child "gate" straight
 * at the player's current position, using the prefab, impulse strength and clip with the same
 * number. The hp field gates Update, so the enemy stops reacting once it is dead. The AudioSource
 * cached in Start plays every sound.
 */
using UnityEngine;
using UnityEngine.SceneManagement; 

public class DontMoveAttackEnemy : MonoBehaviour
{
    /// <summary>
    /// Starting health; each Arrow collision removes exactly 1, so the default 10 takes ten hits,
    /// and Update stops all targeting once it is 0 or less.
    /// </summary>
    public int hp = 10;  // 敵の体力
    /// <summary>
    /// Compared with a 2D distance that ignores z; the player counts as in range at or inside this
    /// value, so a player at exactly 7 with the default already triggers the attack state.
    /// </summary>
    public float reactionDistance = 7f; // 攻撃できる範囲の距離
    /// <summary>
    /// Prefabs for Attack1 through Attack17, one per gate; each must carry a Rigidbody2D, because
    /// its Attack method pushes it with an impulse right after creating it.
    /// </summary>
    public GameObject bullet1Prefab;      // 弾（プレハブ）
    public GameObject bullet2Prefab;      // 弾（プレハブ）
    public GameObject bullet3Prefab;      // 弾（プレハブ）
    public GameObject bullet4Prefab;      // 弾（プレハブ）
    public GameObject bullet5Prefab;      // 弾（プレハブ）
    public GameObject bullet6Prefab;      // 弾（プレハブ）
    public GameObject bullet7Prefab;      // 弾（プレハブ）
    public GameObject bullet8Prefab;      // 弾（プレハブ）
    public GameObject bullet9Prefab;      // 弾（プレハブ）
    public GameObject bullet10Prefab;      // 弾（プレハブ）
    public GameObject bullet11Prefab;      // 弾（プレハブ）
    public GameObject bullet12Prefab;      // 弾（プレハブ）
    public GameObject bullet13Prefab;      // 弾（プレハブ）
    public GameObject bullet14Prefab;      // 弾（プレハブ）
    public GameObject bullet15Prefab;      // 弾（プレハブ）
    public GameObject bullet16Prefab;      // 弾（プレハブ）
    public GameObject bullet17Prefab;      // 弾（プレハブ）
    /// <summary>
    /// Records whether the attack animation was last started, so Update calls Animator.Play only
    /// when the player crosses the range boundary instead of on every frame.
    /// </summary>
    private bool inAttack; // 攻撃できるかどうかを調べるために使う
    /// <summary>
    /// Impulse magnitude applied to the matching bullet along a unit direction; the launch speed is
    /// this value divided by the bullet's Rigidbody2D mass, so 5 with mass 1 gives 5 units per
    /// second.
    /// </summary>
    public float shootSpeed1 = 5f; // 発射スピード
    public float shootSpeed2 = 5f; // 発射スピード
    public float shootSpeed3 = 5f; // 発射スピード
    public float shootSpeed4 = 5f; // 発射スピード
    public float shootSpeed5 = 5f; // 発射スピード
    public float shootSpeed6 = 5f; // 発射スピード
    public float shootSpeed7 = 5f; // 発射スピード
    public float shootSpeed8 = 5f; // 発射スピード
    public float shootSpeed9 = 5f; // 発射スピード
    public float shootSpeed10 = 5f; // 発射スピード
    public float shootSpeed11 = 5f; // 発射スピード
    public float shootSpeed12 = 5f; // 発射スピード
    public float shootSpeed13 = 5f; // 発射スピード
    public float shootSpeed14 = 5f; // 発射スピード
    public float shootSpeed15 = 5f; // 発射スピード
    public float shootSpeed16 = 5f; // 発射スピード
    public float shootSpeed17 = 5f; // 発射スピード
    /// <summary>
    /// Clips for the seventeen Attack methods, played one-shot on the shared AudioSource so they
    /// can overlap each other and the hit sounds.
    /// </summary>
    public AudioClip Attacksound1; //攻撃音
    public AudioClip Attacksound2; //攻撃音
    public AudioClip Attacksound3; //攻撃音
    public AudioClip Attacksound4; //攻撃音
    public AudioClip Attacksound5; //攻撃音
    public AudioClip Attacksound6; //攻撃音
    public AudioClip Attacksound7; //攻撃音
    public AudioClip Attacksound8; //攻撃音
    public AudioClip Attacksound9; //攻撃音
    public AudioClip Attacksound10; //攻撃音
    public AudioClip Attacksound11; //攻撃音
    public AudioClip Attacksound12; //攻撃音
    public AudioClip Attacksound13; //攻撃音
    public AudioClip Attacksound14; //攻撃音
    public AudioClip Attacksound15; //攻撃音
    public AudioClip Attacksound16; //攻撃音
    public AudioClip Attacksound17; //攻撃音
    public AudioClip Killedsound; //撃破音
    public AudioClip Damagesound; //ダメージ音
    /// <summary>
    /// Every sound in this class goes through this one source, so the object needs an AudioSource
    /// component before any hit or attack happens.
    /// </summary>
    private AudioSource audioSource;

    void Start()
    {
        // Looked up once here instead of on every hit or shot; if the component is absent this
        // stays null and the sound calls cannot run.
        audioSource = GetComponent<AudioSource>();
    }

    void Update()
    {
        // A dead enemy (hp 0 or below) skips all distance checks, so nothing here overrides the
        // EnemyDead animation started on the killing hit.
        if (hp > 0)
        {
            // プレイヤーのオブジェクトを探して距離を求める
            var player = GameObject.FindGameObjectWithTag("Player");
            // FindGameObjectWithTag searches the scene every frame and returns null when no active
            // object has the Player tag, which the else branch treats as the player being gone.
            if (player != null)
            {
                Vector3 playerPosition = player.transform.position;
                // Vector2.Distance drops the z component of both positions, so a depth difference
                // between enemy and player never affects the range test.
                float distance = Vector2.Distance(transform.position, playerPosition);

                // 距離の取得ができた場合、攻撃できるかどうかを判定
                if (distance <= reactionDistance && inAttack == false)
                {
                    // 攻撃してない状態で、距離範囲内にいる
                    inAttack = true;
                    // Each transition requires inAttack to be in the opposite state, so standing
                    // in range for many frames plays this only once; distances 6, 6.5, then 8 play
                    // EnemyAttack on the first frame and EnemyIdle on the third.
                    GetComponent<Animator>().Play("EnemyAttack");
                }
                else if (distance > reactionDistance && inAttack == true)
                {
                    // 攻撃している状態で、距離範囲外にいる
                    inAttack = false;
                    GetComponent<Animator>().Play("EnemyIdle");
                    Debug.Log("攻撃止め！");
                }
            }
            else
            {
                // プレイヤーが死んだとき
                inAttack = false;
                // This call has no inAttack check, so it repeats every frame while no
                // Player-tagged object exists. Clearing inAttack lets the attack animation start
                // again as soon as a player reappears in range.
                GetComponent<Animator>().Play("EnemyDIdle");
            }
        }
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        // Only contacts with objects tagged "Arrow" do damage; every other collision is ignored.
        if (collision.gameObject.tag == "Arrow")
        {
            hp -= 1; // 当たったら体力を減らす
            // The damage clip plays on every hit, including the killing one, where it overlaps
            // with the kill clip below.
            audioSource.PlayOneShot(Damagesound);
            // Using <= means the death branch also runs if hp was set to 0 or less beforehand,
            // since one hit then takes it below zero.
            if (hp <= 0)
            {
                audioSource.PlayOneShot(Killedsound);
                // Disabling the CircleCollider2D stops further Arrow contacts on that collider
                // during the one-second delay, so later hits do not repeat the death sequence.
                GetComponent<CircleCollider2D>().enabled = false; // あたり判定を消す
                GetComponent<Animator>().Play("EnemyDead"); // 死亡アニメーション
                // The one-second delay gives the death animation and kill sound time to play
                // before the object, together with its AudioSource, is removed.
                Destroy(gameObject, 1f);
            }
        }
    }

     /// <summary>
     /// Fires one bullet from the direct child named "gate1" toward where the player is now,
     /// without leading a moving target. transform.Find without a slash searches only immediate
     /// children, and it runs before the player check, so the child must exist even when there is
     /// no player. With no Player-tagged object, nothing is created and no sound plays.
     /// </summary>
     private void Attack1()
    {
            GameObject gate1 = transform.Find("gate1").gameObject; // 「gate1」オブジェクトを見つける
            var player = GameObject.FindGameObjectWithTag("Player");
            if (player != null)
            {
                float stoX = player.transform.position.x - gate1.transform.position.x;
                float stoY = player.transform.position.y - gate1.transform.position.y;
                // Atan2 takes y first and returns radians in -π..π; a player offset of (3, 4) from
                // the gate gives about 0.927 rad, which the next line turns into about 53.13
                // degrees.
                float angle = Mathf.Atan2(stoY, stoX);
                float angleDeg = angle * Mathf.Rad2Deg;
                // Rotating around z only turns the bullet so its local x-axis points at the
                // player, matching the direction of the impulse below.
                Quaternion rotation = Quaternion.Euler(0f, 0f, angleDeg);
                GameObject Bullet1 = Instantiate(bullet1Prefab, gate1.transform.position, rotation); // 弾を作る
                float cos = Mathf.Cos(angle);
                float sin = Mathf.Sin(angle);
                // The cosine and sine rebuild the unit direction; for the (3, 4) offset that is
                // (0.6, 0.8), and with shootSpeed1 at 5 the impulse is (3, 4), the same at any
                // distance.
                Vector3 advance = new Vector3(cos, sin) * shootSpeed1;
                // Impulse mode changes velocity at once by force divided by mass, so the bullet
                // leaves at full speed on its first physics step instead of accelerating.
                Bullet1.GetComponent<Rigidbody2D>().AddForce(advance, ForceMode2D.Impulse);// 弾を飛ばす;
                audioSource.PlayOneShot(Attacksound1);
            }
    }

     /// <summary>
     /// Repeats Attack1's aim-and-fire steps with child "gate2", bullet2Prefab, shootSpeed2 and
     /// Attacksound2. The numbered fields are paired only by name, so nothing checks that a prefab
     /// or clip suits its gate.
     /// </summary>
     private void Attack2()
    {
            GameObject gate2 = transform.Find("gate2").gameObject; // 「gate2」オブジェクトを見つける
            var player = GameObject.FindGameObjectWithTag("Player");
            if (player != null)
            {
                float stoX = player.transform.position.x - gate2.transform.position.x;
                float stoY = player.transform.position.y - gate2.transform.position.y;
                // For a player directly left of gate2, offset (-4, 0), Atan2 returns π, so the
                // bullet is rotated 180 degrees and pushed along (-1, 0) times shootSpeed2.
                float angle = Mathf.Atan2(stoY, stoX);
                float angleDeg = angle * Mathf.Rad2Deg;
                Quaternion rotation = Quaternion.Euler(0f, 0f, angleDeg);
                GameObject Bullet2 = Instantiate(bullet2Prefab, gate2.transform.position, rotation); // 弾を作る
                float cos = Mathf.Cos(angle);
                float sin = Mathf.Sin(angle);
                Vector3 advance = new Vector3(cos, sin) * shootSpeed2;
                Bullet2.GetComponent<Rigidbody2D>().AddForce(advance, ForceMode2D.Impulse);// 弾を飛ばす;
                audioSource.PlayOneShot(Attacksound2);
            }
    }

     /// <summary>
     /// Fires from child "gate3" with the third prefab, speed and clip, aiming at the player's
     /// position at the moment of the call.
     /// </summary>
     private void Attack3()
    {
            GameObject gate3 = transform.Find("gate3").gameObject; // 「gate3」オブジェクトを見つける
            var player = GameObject.FindGameObjectWithTag("Player");
            if (player != null)
            {
                float stoX = player.transform.position.x - gate3.transform.position.x;
                float stoY = player.transform.position.y - gate3.transform.position.y;
                // A player straight below the gate, offset (0, -2), gives -π/2, that is -90
                // degrees, and direction (0, -1); Quaternion.Euler accepts the negative angle as
                // is.
                float angle = Mathf.Atan2(stoY, stoX);
                float angleDeg = angle * Mathf.Rad2Deg;
                Quaternion rotation = Quaternion.Euler(0f, 0f, angleDeg);
                GameObject Bullet3 = Instantiate(bullet3Prefab, gate3.transform.position, rotation); // 弾を作る
                float cos = Mathf.Cos(angle);
                float sin = Mathf.Sin(angle);
                Vector3 advance = new Vector3(cos, sin) * shootSpeed3;
                Bullet3.GetComponent<Rigidbody2D>().AddForce(advance, ForceMode2D.Impulse);// 弾を飛ばす;
                audioSource.PlayOneShot(Attacksound3);
            }
    }

     /// <summary>
     /// Fires from child "gate4" with the fourth prefab, speed and clip.
     /// </summary>
     private void Attack4()
    {
            GameObject gate4 = transform.Find("gate4").gameObject; // 「gate4」オブジェクトを見つける
            var player = GameObject.FindGameObjectWithTag("Player");
            if (player != null)
            {
                float stoX = player.transform.position.x - gate4.transform.position.x;
                float stoY = player.transform.position.y - gate4.transform.position.y;
                // If the player stands exactly on gate4, Atan2(0, 0) returns 0, so the bullet
                // faces +x and is pushed along (1, 0).
                float angle = Mathf.Atan2(stoY, stoX);
                float angleDeg = angle * Mathf.Rad2Deg;
                Quaternion rotation = Quaternion.Euler(0f, 0f, angleDeg);
                GameObject Bullet4 = Instantiate(bullet4Prefab, gate4.transform.position, rotation); // 弾を作る
                float cos = Mathf.Cos(angle);
                float sin = Mathf.Sin(angle);
                Vector3 advance = new Vector3(cos, sin) * shootSpeed4;
                Bullet4.GetComponent<Rigidbody2D>().AddForce(advance, ForceMode2D.Impulse);// 弾を飛ばす;
                audioSource.PlayOneShot(Attacksound4);
            }
    }

     /// <summary>
     /// Fires from child "gate5". Each gate is a separate child at its own position, so two Attack
     /// methods run in the same frame aim along slightly different lines at the same player.
     /// </summary>
     private void Attack5()
    {
            GameObject gate5 = transform.Find("gate5").gameObject; // 「gate5」オブジェクトを見つける
            var player = GameObject.FindGameObjectWithTag("Player");
            if (player != null)
            {
                float stoX = player.transform.position.x - gate5.transform.position.x;
                float stoY = player.transform.position.y - gate5.transform.position.y;
                float angle = Mathf.Atan2(stoY, stoX);
                float angleDeg = angle * Mathf.Rad2Deg;
                Quaternion rotation = Quaternion.Euler(0f, 0f, angleDeg);
                GameObject Bullet5 = Instantiate(bullet5Prefab, gate5.transform.position, rotation); // 弾を作る
                float cos = Mathf.Cos(angle);
                float sin = Mathf.Sin(angle);
                // Raising shootSpeed5 to 10 doubles the impulse, giving (6, 8) instead of (3, 4)
                // for the 3-4 offset.
                Vector3 advance = new Vector3(cos, sin) * shootSpeed5;
                Bullet5.GetComponent<Rigidbody2D>().AddForce(advance, ForceMode2D.Impulse);// 弾を飛ばす;
                audioSource.PlayOneShot(Attacksound5);
            }
    }

     /// <summary>
     /// Fires from child "gate6" with the sixth prefab, speed and clip; the gate is searched afresh
     /// on every call rather than cached.
     /// </summary>
     private void Attack6()
    {
            GameObject gate6 = transform.Find("gate6").gameObject; // 「gate6」オブジェクトを見つける
            var player = GameObject.FindGameObjectWithTag("Player");
            if (player != null)
            {
                float stoX = player.transform.position.x - gate6.transform.position.x;
                float stoY = player.transform.position.y - gate6.transform.position.y;
                float angle = Mathf.Atan2(stoY, stoX);
                float angleDeg = angle * Mathf.Rad2Deg;
                Quaternion rotation = Quaternion.Euler(0f, 0f, angleDeg);
                GameObject Bullet6 = Instantiate(bullet6Prefab, gate6.transform.position, rotation); // 弾を作る
                float cos = Mathf.Cos(angle);
                float sin = Mathf.Sin(angle);
                Vector3 advance = new Vector3(cos, sin) * shootSpeed6;
                Bullet6.GetComponent<Rigidbody2D>().AddForce(advance, ForceMode2D.Impulse);// 弾を飛ばす;
                audioSource.PlayOneShot(Attacksound6);
            }
    }

    /// <summary>
    /// Fires from child "gate7"; renaming that child in the hierarchy affects only this method,
    /// since each one looks up its own gate by a literal name.
    /// </summary>
    private void Attack7()
    {
            GameObject gate7 = transform.Find("gate7").gameObject; // 「gate7」オブジェクトを見つける
            var player = GameObject.FindGameObjectWithTag("Player");
            if (player != null)
            {
                float stoX = player.transform.position.x - gate7.transform.position.x;
                float stoY = player.transform.position.y - gate7.transform.position.y;
                float angle = Mathf.Atan2(stoY, stoX);
                float angleDeg = angle * Mathf.Rad2Deg;
                Quaternion rotation = Quaternion.Euler(0f, 0f, angleDeg);
                GameObject Bullet7 = Instantiate(bullet7Prefab, gate7.transform.position, rotation); // 弾を作る
                float cos = Mathf.Cos(angle);
                float sin = Mathf.Sin(angle);
                Vector3 advance = new Vector3(cos, sin) * shootSpeed7;
                Bullet7.GetComponent<Rigidbody2D>().AddForce(advance, ForceMode2D.Impulse);// 弾を飛ばす;
                audioSource.PlayOneShot(Attacksound7);
            }
    }

     /// <summary>
     /// Fires from child "gate8" with the eighth prefab, speed and clip.
     /// </summary>
     private void Attack8()
    {
            GameObject gate8 = transform.Find("gate8").gameObject; // 「gate8」オブジェクトを見つける
            var player = GameObject.FindGameObjectWithTag("Player");
            if (player != null)
            {
                float stoX = player.transform.position.x - gate8.transform.position.x;
                float stoY = player.transform.position.y - gate8.transform.position.y;
                float angle = Mathf.Atan2(stoY, stoX);
                float angleDeg = angle * Mathf.Rad2Deg;
                Quaternion rotation = Quaternion.Euler(0f, 0f, angleDeg);
                // The bullet spawns at gate8's world position, not at the enemy's own position, so
                // moving the gate moves the firing point.
                GameObject Bullet8 = Instantiate(bullet8Prefab, gate8.transform.position, rotation); // 弾を作る
                float cos = Mathf.Cos(angle);
                float sin = Mathf.Sin(angle);
                Vector3 advance = new Vector3(cos, sin) * shootSpeed8;
                Bullet8.GetComponent<Rigidbody2D>().AddForce(advance, ForceMode2D.Impulse);// 弾を飛ばす;
                audioSource.PlayOneShot(Attacksound8);
            }
    }

     /// <summary>
     /// Fires from child "gate9"; the bullet's rotation and its push direction come from the same
     /// angle, so they stay aligned.
     /// </summary>
     private void Attack9()
    {
            GameObject gate9 = transform.Find("gate9").gameObject; // 「gate9」オブジェクトを見つける
            var player = GameObject.FindGameObjectWithTag("Player");
            if (player != null)
            {
                float stoX = player.transform.position.x - gate9.transform.position.x;
                float stoY = player.transform.position.y - gate9.transform.position.y;
                float angle = Mathf.Atan2(stoY, stoX);
                float angleDeg = angle * Mathf.Rad2Deg;
                Quaternion rotation = Quaternion.Euler(0f, 0f, angleDeg);
                GameObject Bullet9 = Instantiate(bullet9Prefab, gate9.transform.position, rotation); // 弾を作る
                float cos = Mathf.Cos(angle);
                float sin = Mathf.Sin(angle);
                Vector3 advance = new Vector3(cos, sin) * shootSpeed9;
                Bullet9.GetComponent<Rigidbody2D>().AddForce(advance, ForceMode2D.Impulse);// 弾を飛ばす;
                audioSource.PlayOneShot(Attacksound9);
            }
    }

     /// <summary>
     /// Fires from child "gate10"; names are matched exactly, so Find("gate1") in Attack1 never
     /// picks up this child.
     /// </summary>
     private void Attack10()
    {
            GameObject gate10 = transform.Find("gate10").gameObject; // 「gate10」オブジェクトを見つける
            var player = GameObject.FindGameObjectWithTag("Player");
            if (player != null)
            {
                float stoX = player.transform.position.x - gate10.transform.position.x;
                float stoY = player.transform.position.y - gate10.transform.position.y;
                float angle = Mathf.Atan2(stoY, stoX);
                float angleDeg = angle * Mathf.Rad2Deg;
                Quaternion rotation = Quaternion.Euler(0f, 0f, angleDeg);
                GameObject Bullet10 = Instantiate(bullet10Prefab, gate10.transform.position, rotation); // 弾を作る
                float cos = Mathf.Cos(angle);
                float sin = Mathf.Sin(angle);
                Vector3 advance = new Vector3(cos, sin) * shootSpeed10;
                Bullet10.GetComponent<Rigidbody2D>().AddForce(advance, ForceMode2D.Impulse);// 弾を飛ばす;
                audioSource.PlayOneShot(Attacksound10);
            }
    }

     /// <summary>
     /// Fires from child "gate11" with the eleventh prefab, speed and clip.
     /// </summary>
     private void Attack11()
    {
            GameObject gate11 = transform.Find("gate11").gameObject; // 「gate11」オブジェクトを見つける
            var player = GameObject.FindGameObjectWithTag("Player");
            if (player != null)
            {
                float stoX = player.transform.position.x - gate11.transform.position.x;
                float stoY = player.transform.position.y - gate11.transform.position.y;
                float angle = Mathf.Atan2(stoY, stoX);
                float angleDeg = angle * Mathf.Rad2Deg;
                Quaternion rotation = Quaternion.Euler(0f, 0f, angleDeg);
                GameObject Bullet11 = Instantiate(bullet11Prefab, gate11.transform.position, rotation); // 弾を作る
                float cos = Mathf.Cos(angle);
                float sin = Mathf.Sin(angle);
                // The impulse length is shootSpeed11 whatever the distance to the player, since
                // the direction is a unit vector.
                Vector3 advance = new Vector3(cos, sin) * shootSpeed11;
                Bullet11.GetComponent<Rigidbody2D>().AddForce(advance, ForceMode2D.Impulse);// 弾を飛ばす;
                audioSource.PlayOneShot(Attacksound11);
            }
    }

     /// <summary>
     /// Fires from child "gate12". Nothing here checks hp or inAttack, so a bullet is fired
     /// whenever this method runs, whatever the enemy's state.
     /// </summary>
     private void Attack12()
    {
            GameObject gate12 = transform.Find("gate12").gameObject; // 「gate12」オブジェクトを見つける
            var player = GameObject.FindGameObjectWithTag("Player");
            if (player != null)
            {
                float stoX = player.transform.position.x - gate12.transform.position.x;
                float stoY = player.transform.position.y - gate12.transform.position.y;
                float angle = Mathf.Atan2(stoY, stoX);
                float angleDeg = angle * Mathf.Rad2Deg;
                Quaternion rotation = Quaternion.Euler(0f, 0f, angleDeg);
                GameObject Bullet12 = Instantiate(bullet12Prefab, gate12.transform.position, rotation); // 弾を作る
                float cos = Mathf.Cos(angle);
                float sin = Mathf.Sin(angle);
                Vector3 advance = new Vector3(cos, sin) * shootSpeed12;
                Bullet12.GetComponent<Rigidbody2D>().AddForce(advance, ForceMode2D.Impulse);// 弾を飛ばす;
                audioSource.PlayOneShot(Attacksound12);
            }
    }

     /// <summary>
     /// Fires from child "gate13" with the thirteenth prefab, speed and clip.
     /// </summary>
     private void Attack13()
    {
            GameObject gate13 = transform.Find("gate13").gameObject; // 「gate13」オブジェクトを見つける
            var player = GameObject.FindGameObjectWithTag("Player");
            if (player != null)
            {
                float stoX = player.transform.position.x - gate13.transform.position.x;
                float stoY = player.transform.position.y - gate13.transform.position.y;
                float angle = Mathf.Atan2(stoY, stoX);
                float angleDeg = angle * Mathf.Rad2Deg;
                Quaternion rotation = Quaternion.Euler(0f, 0f, angleDeg);
                GameObject Bullet13 = Instantiate(bullet13Prefab, gate13.transform.position, rotation); // 弾を作る
                float cos = Mathf.Cos(angle);
                float sin = Mathf.Sin(angle);
                Vector3 advance = new Vector3(cos, sin) * shootSpeed13;
                Bullet13.GetComponent<Rigidbody2D>().AddForce(advance, ForceMode2D.Impulse);// 弾を飛ばす;
                audioSource.PlayOneShot(Attacksound13);
            }
    }

     /// <summary>
     /// Fires from child "gate14"; this method keeps no reference to the bullet after pushing it.
     /// </summary>
     private void Attack14()
    {
            GameObject gate14 = transform.Find("gate14").gameObject; // 「gate14」オブジェクトを見つける
            var player = GameObject.FindGameObjectWithTag("Player");
            if (player != null)
            {
                float stoX = player.transform.position.x - gate14.transform.position.x;
                float stoY = player.transform.position.y - gate14.transform.position.y;
                float angle = Mathf.Atan2(stoY, stoX);
                float angleDeg = angle * Mathf.Rad2Deg;
                Quaternion rotation = Quaternion.Euler(0f, 0f, angleDeg);
                GameObject Bullet14 = Instantiate(bullet14Prefab, gate14.transform.position, rotation); // 弾を作る
                float cos = Mathf.Cos(angle);
                float sin = Mathf.Sin(angle);
                Vector3 advance = new Vector3(cos, sin) * shootSpeed14;
                Bullet14.GetComponent<Rigidbody2D>().AddForce(advance, ForceMode2D.Impulse);// 弾を飛ばす;
                audioSource.PlayOneShot(Attacksound14);
            }
    }

     /// <summary>
     /// Fires from child "gate15". Only the x and y offsets set the angle, but the bullet takes the
     /// gate's full 3D position, z included.
     /// </summary>
     private void Attack15()
    {
            GameObject gate15 = transform.Find("gate15").gameObject; // 「gate15」オブジェクトを見つける
            var player = GameObject.FindGameObjectWithTag("Player");
            if (player != null)
            {
                float stoX = player.transform.position.x - gate15.transform.position.x;
                float stoY = player.transform.position.y - gate15.transform.position.y;
                float angle = Mathf.Atan2(stoY, stoX);
                float angleDeg = angle * Mathf.Rad2Deg;
                Quaternion rotation = Quaternion.Euler(0f, 0f, angleDeg);
                GameObject Bullet15 = Instantiate(bullet15Prefab, gate15.transform.position, rotation); // 弾を作る
                float cos = Mathf.Cos(angle);
                float sin = Mathf.Sin(angle);
                Vector3 advance = new Vector3(cos, sin) * shootSpeed15;
                Bullet15.GetComponent<Rigidbody2D>().AddForce(advance, ForceMode2D.Impulse);// 弾を飛ばす;
                audioSource.PlayOneShot(Attacksound15);
            }
    }

     /// <summary>
     /// Fires from child "gate16"; the clip is played in the same call, right after the bullet is
     /// launched.
     /// </summary>
     private void Attack16()
    {
            GameObject gate16 = transform.Find("gate16").gameObject; // 「gate16」オブジェクトを見つける
            var player = GameObject.FindGameObjectWithTag("Player");
            if (player != null)
            {
                float stoX = player.transform.position.x - gate16.transform.position.x;
                float stoY = player.transform.position.y - gate16.transform.position.y;
                float angle = Mathf.Atan2(stoY, stoX);
                float angleDeg = angle * Mathf.Rad2Deg;
                Quaternion rotation = Quaternion.Euler(0f, 0f, angleDeg);
                GameObject Bullet16 = Instantiate(bullet16Prefab, gate16.transform.position, rotation); // 弾を作る
                float cos = Mathf.Cos(angle);
                float sin = Mathf.Sin(angle);
                Vector3 advance = new Vector3(cos, sin) * shootSpeed16;
                Bullet16.GetComponent<Rigidbody2D>().AddForce(advance, ForceMode2D.Impulse);// 弾を飛ばす;
                audioSource.PlayOneShot(Attacksound16);
            }
    }

     /// <summary>
     /// Fires from child "gate17" with bullet17Prefab, shootSpeed17 and Attacksound17, the last of
     /// the seventeen numbered sets, all of which must be assigned for this method to work.
     /// </summary>
     private void Attack17()
    {
            GameObject gate17 = transform.Find("gate17").gameObject; // 「gate17」オブジェクトを見つける
            var player = GameObject.FindGameObjectWithTag("Player");
            if (player != null)
            {
                float stoX = player.transform.position.x - gate17.transform.position.x;
                float stoY = player.transform.position.y - gate17.transform.position.y;
                float angle = Mathf.Atan2(stoY, stoX);
                float angleDeg = angle * Mathf.Rad2Deg;
                Quaternion rotation = Quaternion.Euler(0f, 0f, angleDeg);
                GameObject Bullet17 = Instantiate(bullet17Prefab, gate17.transform.position, rotation); // 弾を作る
                float cos = Mathf.Cos(angle);
                float sin = Mathf.Sin(angle);
                Vector3 advance = new Vector3(cos, sin) * shootSpeed17;
                Bullet17.GetComponent<Rigidbody2D>().AddForce(advance, ForceMode2D.Impulse);// 弾を飛ばす;
                audioSource.PlayOneShot(Attacksound17);
            }
    }
}
