/*
 * Drives one melee-style enemy that waits until the object tagged Player comes within
 * reactionDistance, then chases it, and fires aimed bullets from child spawn points. Update reads
 * the player's position each frame and stores a movement vector and an animation name in fields.
 * FixedUpdate then applies that vector to the Rigidbody2D and switches the Animator clip.
 * Collisions with objects tagged Arrow cost one hp each, and the enemy dies and is destroyed when
 * hp reaches zero. The numbered AttackN methods share one pattern: each pairs child gateN with
 * bulletNPrefab and shootSpeedN to spawn a bullet aimed at the player.
 */
using UnityEngine;

public class KnifemanController : MonoBehaviour
{
    /// <summary>
    /// Hit points. Each Arrow collision subtracts one, so the default of 3 means the third arrow
    /// kills. FixedUpdate stops moving the body once this is zero or below.
    /// </summary>
    public int hp = 3;
    /// <summary>
    /// Length of the velocity vector built in Update, in world units per second. Cos and sin of the
    /// chase angle are both scaled by it.
    /// </summary>
    public float speed = 0.5f;
    /// <summary>
    /// Radius that wakes the enemy. The check is a strict less-than against the straight-line
    /// distance, so a player exactly 4.0 away with the default does not trigger it.
    /// </summary>
    public float reactionDistance = 4.0f;
    /// <summary>
    /// Horizontal velocity component computed in Update and applied in FixedUpdate; axisV below is
    /// the vertical one.
    /// </summary>
    private float axisH;
    private float axisV;
    /// <summary>
    /// Cached in Start. Update, FixedUpdate and OnCollisionEnter2D all write its velocity.
    /// </summary>
    private Rigidbody2D rbody;
    /// <summary>
    /// True while chasing. It is set only by the distance check in Update and cleared only when no
    /// Player-tagged object exists, so once awake the enemy keeps chasing at any distance.
    /// </summary>
    private bool isActive;
    // どの配置レベルかを示すID
    public int arrangeId;

    /// <summary>
    /// Prefab spawned by Attack1; each bulletNPrefab is used only by AttackN. Each one needs a
    /// Rigidbody2D, because the attack method pushes it with AddForce.
    /// </summary>
    public GameObject bullet1Prefab;
    public GameObject bullet2Prefab;
    public GameObject bullet3Prefab;
    public GameObject bullet4Prefab;
    public GameObject bullet5Prefab;
    public GameObject bullet6Prefab;
    public GameObject bullet7Prefab;
    public GameObject bullet8Prefab;
    public GameObject bullet9Prefab;
    public GameObject bullet10Prefab;
    public GameObject bullet11Prefab;
    public GameObject bullet12Prefab;
    public GameObject bullet13Prefab;
    public GameObject bullet14Prefab;
    public GameObject bullet15Prefab;
    public GameObject bullet16Prefab;
    public GameObject bullet17Prefab;


    public string idleAnime = "KnifemanIdle";
    public string upAnime = "KnifemanUp";
    public string downAnime = "KnifemanDown";
    public string rightAnime = "KnifemanRight";
    public string leftAnime = "KnifemanLeft";
    public string deadAnime = "KnifemanDead";
    /// <summary>
    /// Clip chosen in Update this frame. oldAnimation holds the last clip actually played, so
    /// FixedUpdate can skip Play when the two match.
    /// </summary>
    private string nowAnimation = "";
    private string oldAnimation = "";

    /// <summary>
    /// Impulse size for Attack1's bullet; shootSpeedN feeds AttackN. The defaults repeat a pattern
    /// of 5, 15, 5 across the seventeen slots.
    /// </summary>
    public float shootSpeed1 = 5;
    public float shootSpeed2 = 15;
    public float shootSpeed3 = 5;
    public float shootSpeed4 = 5;
    public float shootSpeed5 = 15;
    public float shootSpeed6 = 5;
    public float shootSpeed7 = 5;
    public float shootSpeed8 = 15;
    public float shootSpeed9 = 5;
    public float shootSpeed10 = 5;
    public float shootSpeed11 = 15;
    public float shootSpeed12 = 5;
    public float shootSpeed13 = 5;
    public float shootSpeed14 = 15;
    public float shootSpeed15 = 5;
    public float shootSpeed16 = 5;
    public float shootSpeed17 = 15;

    private bool inAttack = false;
    
    //雑魚敵の攻撃SE
    public AudioClip Attacksound1;
    public AudioClip Attacksound2;
    public AudioClip Attacksound3;
    public AudioClip Attacksound4;
    public AudioClip Attacksound5;
    public AudioClip Attacksound6;
    public AudioClip Attacksound7;
    public AudioClip Attacksound8;
    public AudioClip Attacksound9;
    public AudioClip Attacksound10;
    public AudioClip Attacksound11;
    public AudioClip Attacksound12;
    public AudioClip Attacksound13;
    public AudioClip Attacksound14;
    public AudioClip Attacksound15;
    public AudioClip Attacksound16;
    public AudioClip Attacksound17;

    public AudioClip Killedsound; // ここにやられたときの音声ファイル（AudioClip）をドラッグ＆ドロップ
    public AudioClip Damagesound; // ここにダメージを受けたときの音声ファイル（AudioClip）をドラッグ＆ドロップ

    /// <summary>
    /// Cached in Start and shared by the damage, death and attack sounds. PlayOneShot lets these
    /// overlap instead of cutting each other off.
    /// </summary>
    private AudioSource audioSource;

    /// <summary>
    /// Components are fetched once here. Rigidbody2D and AudioSource must be on the same
    /// GameObject, or later calls on these fields will fail.
    /// </summary>
    void Start()
    {
        rbody = GetComponent<Rigidbody2D>();
        // 敵に付けたAudioSourceをとってくる
        audioSource = GetComponent<AudioSource>();
    }

    void Update()
    {
        // The player is looked up by tag every frame rather than cached, so a player that is
        // destroyed or respawned is picked up on the next frame.
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // Only an already-awake enemy steers. A dormant one falls to the else branch and only
            // tests the wake-up distance.
            if (isActive == true)
            {
                // Atan2 of the offset from this enemy to the player gives the heading in radians,
                // from -π to π. The same angle drives both the facing and the velocity.
                float angle = Mathf.Atan2(player.transform.position.y - transform.position.y, player.transform.position.x - transform.position.x);

                // The heading in degrees is sorted into four quadrants. For example, an offset of
                // (3, 3) gives 45° and hits the first branch (right). Exactly -45° fails d > -45
                // and lands on down. Exactly 135° is up, exactly -135° is down, and ±180° falls
                // through to left.
                float d = angle * Mathf.Rad2Deg;
                if (d > -45 && d <= 45)
                {
                    nowAnimation = rightAnime;
                }
                else if (d > 45 && d <= 135)
                {
                    nowAnimation = upAnime;
                }
                else if (d >= -135 && d <= -45)
                {
                    nowAnimation = downAnime;
                }
                else
                {
                    nowAnimation = leftAnime;
                }

                // Cos and sin give a unit direction, so the velocity magnitude equals speed. With
                // speed 0.5 and a 45° heading, each component is about 0.354.
                axisH = Mathf.Cos(angle) * speed;
                axisV = Mathf.Sin(angle) * speed;
                
            }
            else
            {
                // Wake-up test, run only while dormant. Waking takes effect on the next frame,
                // when the heading is first computed.
                if (Vector2.Distance(transform.position, player.transform.position) < reactionDistance)
                {
                    isActive = true;
                }
            }
        }
        else
        {
            // With no player present, an active enemy goes dormant and its velocity is zeroed
            // here. FixedUpdate stops writing velocity once isActive is false, so without this
            // reset the body would keep its last velocity.
            if (isActive == true)
            {
                isActive = false;
                // Note that axisH and axisV are not cleared. A later wake-up recomputes them
                // before FixedUpdate uses them.
                rbody.velocity = new Vector2(0, 0);
            }
        }
        
    }

    /// <summary>
    /// Physics step that turns the values Update stored into motion. Velocity is set directly each
    /// step, so speed stays constant whatever collisions happen.
    /// </summary>
    void FixedUpdate()
    {
        // The hp check keeps a dead enemy still and stops the chase animation from replacing the
        // death clip during its half-second before destruction.
        if (isActive == true && hp > 0)
        {
            rbody.velocity = new Vector2(axisH, axisV);
            // Play is called only when the chosen clip differs from the last one played. Otherwise
            // the clip would restart from its first frame every physics step.
            if (nowAnimation != oldAnimation)
            {
                oldAnimation = nowAnimation;
                GetComponent<Animator>().Play(nowAnimation);
            }
        }
    }

    /// <summary>
    /// Damage comes only from collision contacts (not triggers) with objects tagged Arrow. It
    /// applies whether or not the enemy is active.
    /// </summary>
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Arrow")
        {
            hp--;
            // The damage sound plays on every hit, including the killing one, where it overlaps
            // with the death sound.
            audioSource.PlayOneShot(Damagesound);
            // With hp 3, the third hit brings it to 0 and enters this block.
            if (hp <= 0)
            {
                audioSource.PlayOneShot(Killedsound);
                // Disabling the circle collider stops further arrow contacts through it, so hp is
                // not decremented again and the death sequence does not repeat.
                GetComponent<CircleCollider2D>().enabled = false;
                rbody.velocity = new Vector2(0, 0);
                // The death clip is started directly on the Animator. FixedUpdate's hp check keeps
                // it from being replaced by a movement clip.
                GetComponent<Animator>().Play(deadAnime);
                // The half-second delay leaves the death clip and sounds time to run before the
                // GameObject is removed.
                Destroy(this.gameObject, 0.5f);
                
            }
        }


    }

    /// <summary>
    /// Fires one bullet from child gate1 toward the player's current position. Nothing happens if
    /// no Player-tagged object exists.
    /// </summary>
    private void Attack1()
    {
        // transform.Find searches this object's children by name and returns null when the child
        // is absent, so the .gameObject access throws if gate1 is missing.
        GameObject gate = transform.Find("gate1").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // 発射時にプレイヤーへの方向を計算して、弾の向きを決める
            float targetX = player.transform.position.x - gate.transform.position.x;
            float targetY = player.transform.position.y - gate.transform.position.y;
            // The aim is measured from the gate, not from the enemy's centre, so an offset gate
            // still fires straight at the player.
            float angle = Mathf.Atan2(targetY, targetX);
            float rotationAngle = angle * Mathf.Rad2Deg;
            // A rotation about z by the heading turns the bullet's local +x axis toward the
            // player. A bullet sprite drawn pointing right therefore faces its direction of
            // travel.
            Quaternion rot = Quaternion.Euler(0, 0, rotationAngle);
            // 弾を出現
            GameObject bullet = Instantiate(bullet1Prefab, gate.transform.position, rot);
            // 発射時にプレイヤーへの方向を計算し、弾の大きさ（方向）×弾の速さのベクトルを作って、弾を飛ばす
            float dirX = Mathf.Cos(angle);
            float dirY = Mathf.Sin(angle);
            // The unit direction is scaled by shootSpeed1. With the default of 5 aimed straight
            // up, the vector is (0, 5).
            Vector3 vector = new Vector3(dirX, dirY) * shootSpeed1;
            // An impulse changes velocity by force divided by mass, so a bullet of mass 1 leaves
            // at 5 units per second. A heavier prefab moves proportionally slower.
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound3);
        }
    }
    /// <summary>
    /// Same aimed shot as Attack1, using gate2, bullet2Prefab and shootSpeed2, whose default is 15.
    /// It plays Attacksound2 after the bullet is launched.
    /// </summary>
    private void Attack2()
    {
        GameObject gate = transform.Find("gate2").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // 発射時にプレイヤーへの方向を計算して、弾の向きを決める
            float targetX = player.transform.position.x - gate.transform.position.x;
            float targetY = player.transform.position.y - gate.transform.position.y;
            float angle = Mathf.Atan2(targetY, targetX);
            float rotationAngle = angle * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, rotationAngle);
            // 弾を出現
            GameObject bullet = Instantiate(bullet2Prefab, gate.transform.position, rot);
            // 発射時にプレイヤーへの方向を計算し、弾の大きさ（方向）×弾の速さのベクトルを作って、弾を飛ばす
            float dirX = Mathf.Cos(angle);
            float dirY = Mathf.Sin(angle);
            Vector3 vector = new Vector3(dirX, dirY) * shootSpeed2;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
            // PlayOneShot runs only inside the player check, so no sound plays when there is no
            // target.
            audioSource.PlayOneShot(Attacksound2);
        }
    }
    /// <summary>
    /// Aimed shot from gate3 with bullet3Prefab at shootSpeed3. Unlike Attack1 and Attack2, it
    /// plays no sound.
    /// </summary>
    private void Attack3()
    {
        GameObject gate = transform.Find("gate3").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // 発射時にプレイヤーへの方向を計算して、弾の向きを決める
            float targetX = player.transform.position.x - gate.transform.position.x;
            float targetY = player.transform.position.y - gate.transform.position.y;
            float angle = Mathf.Atan2(targetY, targetX);
            float rotationAngle = angle * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, rotationAngle);
            // 弾を出現
            GameObject bullet = Instantiate(bullet3Prefab, gate.transform.position, rot);
            // 発射時にプレイヤーへの方向を計算し、弾の大きさ（方向）×弾の速さのベクトルを作って、弾を飛ばす
            float dirX = Mathf.Cos(angle);
            float dirY = Mathf.Sin(angle);
            Vector3 vector = new Vector3(dirX, dirY) * shootSpeed3;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
        }
    }
    /// <summary>
    /// Aimed shot from gate4 with bullet4Prefab at shootSpeed4. Each gate is found by name on every
    /// call, so renaming a child breaks only its own attack.
    /// </summary>
    private void Attack4()
    {
        GameObject gate = transform.Find("gate4").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // 発射時にプレイヤーへの方向を計算して、弾の向きを決める
            float targetX = player.transform.position.x - gate.transform.position.x;
            float targetY = player.transform.position.y - gate.transform.position.y;
            float angle = Mathf.Atan2(targetY, targetX);
            float rotationAngle = angle * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, rotationAngle);
            // 弾を出現
            GameObject bullet = Instantiate(bullet4Prefab, gate.transform.position, rot);
            // 発射時にプレイヤーへの方向を計算し、弾の大きさ（方向）×弾の速さのベクトルを作って、弾を飛ばす
            float dirX = Mathf.Cos(angle);
            float dirY = Mathf.Sin(angle);
            Vector3 vector = new Vector3(dirX, dirY) * shootSpeed4;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
        }
    }
    /// <summary>
    /// Aimed shot from gate5 with bullet5Prefab at shootSpeed5. With the default of 15 and a 90°
    /// heading, the impulse is (0, 15).
    /// </summary>
    private void Attack5()
    {
        GameObject gate = transform.Find("gate5").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // 発射時にプレイヤーへの方向を計算して、弾の向きを決める
            float targetX = player.transform.position.x - gate.transform.position.x;
            float targetY = player.transform.position.y - gate.transform.position.y;
            float angle = Mathf.Atan2(targetY, targetX);
            float rotationAngle = angle * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, rotationAngle);
            // 弾を出現
            GameObject bullet = Instantiate(bullet5Prefab, gate.transform.position, rot);
            // 発射時にプレイヤーへの方向を計算し、弾の大きさ（方向）×弾の速さのベクトルを作って、弾を飛ばす
            float dirX = Mathf.Cos(angle);
            float dirY = Mathf.Sin(angle);
            Vector3 vector = new Vector3(dirX, dirY) * shootSpeed5;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
        }
    }
    /// <summary>
    /// Aimed shot from gate6 with bullet6Prefab at shootSpeed6. Aim and spawn position both come
    /// from gate6, so moving the child changes the firing point.
    /// </summary>
    private void Attack6()
    {
        GameObject gate = transform.Find("gate6").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // 発射時にプレイヤーへの方向を計算して、弾の向きを決める
            float targetX = player.transform.position.x - gate.transform.position.x;
            float targetY = player.transform.position.y - gate.transform.position.y;
            float angle = Mathf.Atan2(targetY, targetX);
            float rotationAngle = angle * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, rotationAngle);
            // 弾を出現
            GameObject bullet = Instantiate(bullet6Prefab, gate.transform.position, rot);
            // 発射時にプレイヤーへの方向を計算し、弾の大きさ（方向）×弾の速さのベクトルを作って、弾を飛ばす
            float dirX = Mathf.Cos(angle);
            float dirY = Mathf.Sin(angle);
            Vector3 vector = new Vector3(dirX, dirY) * shootSpeed6;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
        }
    }
    /// <summary>
    /// Aimed shot from gate7 with bullet7Prefab at shootSpeed7. The target is sampled once at
    /// firing time, so the bullet does not home afterwards.
    /// </summary>
    private void Attack7()
    {
        GameObject gate = transform.Find("gate7").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // 発射時にプレイヤーへの方向を計算して、弾の向きを決める
            float targetX = player.transform.position.x - gate.transform.position.x;
            float targetY = player.transform.position.y - gate.transform.position.y;
            float angle = Mathf.Atan2(targetY, targetX);
            float rotationAngle = angle * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, rotationAngle);
            // 弾を出現
            GameObject bullet = Instantiate(bullet7Prefab, gate.transform.position, rot);
            // 発射時にプレイヤーへの方向を計算し、弾の大きさ（方向）×弾の速さのベクトルを作って、弾を飛ばす
            float dirX = Mathf.Cos(angle);
            float dirY = Mathf.Sin(angle);
            Vector3 vector = new Vector3(dirX, dirY) * shootSpeed7;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
        }
    }
    /// <summary>
    /// Aimed shot from gate8 with bullet8Prefab at shootSpeed8, default 15, which is three times
    /// the 5 used by its neighbours.
    /// </summary>
    private void Attack8()
    {
        GameObject gate = transform.Find("gate8").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // 発射時にプレイヤーへの方向を計算して、弾の向きを決める
            float targetX = player.transform.position.x - gate.transform.position.x;
            float targetY = player.transform.position.y - gate.transform.position.y;
            float angle = Mathf.Atan2(targetY, targetX);
            float rotationAngle = angle * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, rotationAngle);
            // 弾を出現
            GameObject bullet = Instantiate(bullet8Prefab, gate.transform.position, rot);
            // 発射時にプレイヤーへの方向を計算し、弾の大きさ（方向）×弾の速さのベクトルを作って、弾を飛ばす
            float dirX = Mathf.Cos(angle);
            float dirY = Mathf.Sin(angle);
            Vector3 vector = new Vector3(dirX, dirY) * shootSpeed8;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
        }
    }
    /// <summary>
    /// Aimed shot from gate9 with bullet9Prefab at shootSpeed9. If the player sits exactly on the
    /// gate, Atan2(0, 0) returns 0 and the bullet flies along +x.
    /// </summary>
    private void Attack9()
    {
        GameObject gate = transform.Find("gate9").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // 発射時にプレイヤーへの方向を計算して、弾の向きを決める
            float targetX = player.transform.position.x - gate.transform.position.x;
            float targetY = player.transform.position.y - gate.transform.position.y;
            float angle = Mathf.Atan2(targetY, targetX);
            float rotationAngle = angle * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, rotationAngle);
            // 弾を出現
            GameObject bullet = Instantiate(bullet9Prefab, gate.transform.position, rot);
            // 発射時にプレイヤーへの方向を計算し、弾の大きさ（方向）×弾の速さのベクトルを作って、弾を飛ばす
            float dirX = Mathf.Cos(angle);
            float dirY = Mathf.Sin(angle);
            Vector3 vector = new Vector3(dirX, dirY) * shootSpeed9;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
        }
    }
    /// <summary>
    /// Aimed shot from gate10 with bullet10Prefab at shootSpeed10. A shootSpeed of zero still
    /// spawns the bullet but gives it no push.
    /// </summary>
    private void Attack10()
    {
        GameObject gate = transform.Find("gate10").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // 発射時にプレイヤーへの方向を計算して、弾の向きを決める
            float targetX = player.transform.position.x - gate.transform.position.x;
            float targetY = player.transform.position.y - gate.transform.position.y;
            float angle = Mathf.Atan2(targetY, targetX);
            float rotationAngle = angle * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, rotationAngle);
            // 弾を出現
            GameObject bullet = Instantiate(bullet10Prefab, gate.transform.position, rot);
            // 発射時にプレイヤーへの方向を計算し、弾の大きさ（方向）×弾の速さのベクトルを作って、弾を飛ばす
            float dirX = Mathf.Cos(angle);
            float dirY = Mathf.Sin(angle);
            Vector3 vector = new Vector3(dirX, dirY) * shootSpeed10;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
        }
    }
    /// <summary>
    /// Aimed shot from gate11 with bullet11Prefab at shootSpeed11, default 15.
    /// </summary>
    private void Attack11()
    {
        GameObject gate = transform.Find("gate11").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // 発射時にプレイヤーへの方向を計算して、弾の向きを決める
            float targetX = player.transform.position.x - gate.transform.position.x;
            float targetY = player.transform.position.y - gate.transform.position.y;
            float angle = Mathf.Atan2(targetY, targetX);
            float rotationAngle = angle * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, rotationAngle);
            // 弾を出現
            GameObject bullet = Instantiate(bullet11Prefab, gate.transform.position, rot);
            // 発射時にプレイヤーへの方向を計算し、弾の大きさ（方向）×弾の速さのベクトルを作って、弾を飛ばす
            float dirX = Mathf.Cos(angle);
            float dirY = Mathf.Sin(angle);
            Vector3 vector = new Vector3(dirX, dirY) * shootSpeed11;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
        }
    }
    /// <summary>
    /// Aimed shot from gate12 with bullet12Prefab at shootSpeed12. A negative speed would send the
    /// bullet away from the player while its rotation still faces toward the player.
    /// </summary>
    private void Attack12()
    {
        GameObject gate = transform.Find("gate12").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // 発射時にプレイヤーへの方向を計算して、弾の向きを決める
            float targetX = player.transform.position.x - gate.transform.position.x;
            float targetY = player.transform.position.y - gate.transform.position.y;
            float angle = Mathf.Atan2(targetY, targetX);
            float rotationAngle = angle * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, rotationAngle);
            // 弾を出現
            GameObject bullet = Instantiate(bullet12Prefab, gate.transform.position, rot);
            // 発射時にプレイヤーへの方向を計算し、弾の大きさ（方向）×弾の速さのベクトルを作って、弾を飛ばす
            float dirX = Mathf.Cos(angle);
            float dirY = Mathf.Sin(angle);
            Vector3 vector = new Vector3(dirX, dirY) * shootSpeed12;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
        }
    }
    /// <summary>
    /// Aimed shot from gate13 with bullet13Prefab at shootSpeed13. The prefab must carry a
    /// Rigidbody2D, or the AddForce call fails after the bullet is already spawned.
    /// </summary>
    private void Attack13()
    {
        GameObject gate = transform.Find("gate13").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // 発射時にプレイヤーへの方向を計算して、弾の向きを決める
            float targetX = player.transform.position.x - gate.transform.position.x;
            float targetY = player.transform.position.y - gate.transform.position.y;
            float angle = Mathf.Atan2(targetY, targetX);
            float rotationAngle = angle * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, rotationAngle);
            // 弾を出現
            GameObject bullet = Instantiate(bullet13Prefab, gate.transform.position, rot);
            // 発射時にプレイヤーへの方向を計算し、弾の大きさ（方向）×弾の速さのベクトルを作って、弾を飛ばす
            float dirX = Mathf.Cos(angle);
            float dirY = Mathf.Sin(angle);
            Vector3 vector = new Vector3(dirX, dirY) * shootSpeed13;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
        }
    }
    /// <summary>
    /// Aimed shot from gate14 with bullet14Prefab at shootSpeed14, default 15. Aimed at 180°, the
    /// impulse is (-15, 0).
    /// </summary>
    private void Attack14()
    {
        GameObject gate = transform.Find("gate14").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // 発射時にプレイヤーへの方向を計算して、弾の向きを決める
            float targetX = player.transform.position.x - gate.transform.position.x;
            float targetY = player.transform.position.y - gate.transform.position.y;
            float angle = Mathf.Atan2(targetY, targetX);
            float rotationAngle = angle * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, rotationAngle);
            // 弾を出現
            GameObject bullet = Instantiate(bullet14Prefab, gate.transform.position, rot);
            // 発射時にプレイヤーへの方向を計算し、弾の大きさ（方向）×弾の速さのベクトルを作って、弾を飛ばす
            float dirX = Mathf.Cos(angle);
            float dirY = Mathf.Sin(angle);
            Vector3 vector = new Vector3(dirX, dirY) * shootSpeed14;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
        }
    }
    /// <summary>
    /// Aimed shot from gate15 with bullet15Prefab at shootSpeed15. Spawned bullets are not parented
    /// to the enemy, so they stay in the scene after it is destroyed.
    /// </summary>
    private void Attack15()
    {
        GameObject gate = transform.Find("gate15").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // 発射時にプレイヤーへの方向を計算して、弾の向きを決める
            float targetX = player.transform.position.x - gate.transform.position.x;
            float targetY = player.transform.position.y - gate.transform.position.y;
            float angle = Mathf.Atan2(targetY, targetX);
            float rotationAngle = angle * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, rotationAngle);
            // 弾を出現
            GameObject bullet = Instantiate(bullet15Prefab, gate.transform.position, rot);
            // 発射時にプレイヤーへの方向を計算し、弾の大きさ（方向）×弾の速さのベクトルを作って、弾を飛ばす
            float dirX = Mathf.Cos(angle);
            float dirY = Mathf.Sin(angle);
            Vector3 vector = new Vector3(dirX, dirY) * shootSpeed15;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
        }
    }
    /// <summary>
    /// Aimed shot from gate16 with bullet16Prefab at shootSpeed16, following the same player check,
    /// aim and impulse steps as Attack1.
    /// </summary>
    private void Attack16()
    {
        GameObject gate = transform.Find("gate16").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // 発射時にプレイヤーへの方向を計算して、弾の向きを決める
            float targetX = player.transform.position.x - gate.transform.position.x;
            float targetY = player.transform.position.y - gate.transform.position.y;
            float angle = Mathf.Atan2(targetY, targetX);
            float rotationAngle = angle * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, rotationAngle);
            // 弾を出現
            GameObject bullet = Instantiate(bullet16Prefab, gate.transform.position, rot);
            // 発射時にプレイヤーへの方向を計算し、弾の大きさ（方向）×弾の速さのベクトルを作って、弾を飛ばす
            float dirX = Mathf.Cos(angle);
            float dirY = Mathf.Sin(angle);
            Vector3 vector = new Vector3(dirX, dirY) * shootSpeed16;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
        }
    }

    /// <summary>
    /// Last of the aimed shots: gate17, bullet17Prefab and shootSpeed17, default 15. Like Attack3
    /// through Attack16, it plays no sound.
    /// </summary>
    private void Attack17()
    {
        GameObject gate = transform.Find("gate17").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // 発射時にプレイヤーへの方向を計算して、弾の向きを決める
            float targetX = player.transform.position.x - gate.transform.position.x;
            float targetY = player.transform.position.y - gate.transform.position.y;
            float angle = Mathf.Atan2(targetY, targetX);
            float rotationAngle = angle * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, rotationAngle);
            // 弾を出現
            GameObject bullet = Instantiate(bullet17Prefab, gate.transform.position, rot);
            // 発射時にプレイヤーへの方向を計算し、弾の大きさ（方向）×弾の速さのベクトルを作って、弾を飛ばす
            float dirX = Mathf.Cos(angle);
            float dirY = Mathf.Sin(angle);
            Vector3 vector = new Vector3(dirX, dirY) * shootSpeed17;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
        }
    }
}
