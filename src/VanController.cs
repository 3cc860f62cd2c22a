/*
 * Runs a boss enemy in a 2D Unity scene that fires aimed projectiles at the object tagged
 * "Player", takes damage from arrows, and ends the fight with a death animation, a victory
 * background and an optional scene change. Update decides from distance whether the Animator plays
 * "VanAttack" or "VanIdle". Attack1 to Attack17 are not called inside this class. Each one, when
 * run, launches one bullet from its own child gate, and its hp and Rimit checks pick the phase it
 * belongs to. OnCollisionEnter2D lowers hp, which all of these methods share: it moves the boss
 * through the phases, hides MagicPotal at 5 or below, and at 0 starts the death sequence, which
 * may lead to ChangeScene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Needs an AudioSource, an Animator and a CircleCollider2D on the same GameObject, plus direct
/// children named gate1 to gate17. A missing component or gate throws a NullReferenceException when
/// it is first used.
/// </summary>
public class VanController : MonoBehaviour
{
    /// <summary>
    /// Hit points. Each arrow hit removes one. The boundaries 5 and 20 in the Attack methods split
    /// the fight into phases, and 0 starts the death sequence.
    /// </summary>
    public int hp = 10;

    /// <summary>
    /// Compared with &lt;= in Update, so a player exactly at this distance counts as in range. Only
    /// X and Y are measured.
    /// </summary>
    public float reactionDistance = 7f; //プレイヤーを攻撃する距離

    /// <summary>
    /// When this equals 1, Attack6 to Attack17 can fire. With any other value only Attack1 to
    /// Attack5 ever shoot.
    /// </summary>
    public int Rimit; //第二フェーズ解放
    /// <summary>
    /// Prefab N pairs with child gateN, shootSpeedN and AttacksoundN in AttackN. Each prefab must
    /// carry a Rigidbody2D, because the Attack methods call AddForce on it straight after
    /// Instantiate.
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
    /// <summary>
    /// Records which animation Update last started, so Animator.Play runs only when the player
    /// crosses the range boundary and not on every frame.
    /// </summary>
    private bool inAttack; //プレイヤーを攻撃できるかどうか

    /// <summary>
    /// Used as an impulse magnitude with ForceMode2D.Impulse, so the bullet's velocity changes by
    /// this value divided by the bullet's Rigidbody2D mass. With mass 1 and 5f, the bullet leaves
    /// the gate at 5 units per second.
    /// </summary>
    public float shootSpeed1 = 5f; //弾の発射速度
    public float shootSpeed2 = 5f; //弾の発射速度
    public float shootSpeed3 = 5f; //弾の発射速度
    public float shootSpeed4 = 5f; //弾の発射速度
    public float shootSpeed5 = 5f; //弾の発射速度
    public float shootSpeed6 = 5f; //弾の発射速度
    public float shootSpeed7 = 5f; //弾の発射速度
    public float shootSpeed8 = 5f; //弾の発射速度
    public float shootSpeed9 = 5f; //弾の発射速度
    public float shootSpeed10 = 5f; //弾の発射速度
    public float shootSpeed11 = 5f; //弾の発射速度
    public float shootSpeed12 = 5f; //弾の発射速度
    public float shootSpeed13 = 5f; //弾の発射速度
    public float shootSpeed14 = 5f; //弾の発射速度
    public float shootSpeed15 = 5f; //弾の発射速度
    public float shootSpeed16 = 5f; //弾の発射速度
    public float shootSpeed17 = 5f; //弾の発射速度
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
    /// <summary>
    /// Both are played with PlayOneShot, so the final hit sounds the damage clip and the kill clip
    /// together.
    /// </summary>
    public AudioClip Killedsound;
    public AudioClip Damagesound;

    /// <summary>
    /// Cached once in Start and reused by every hit and attack, so the AudioSource must exist
    /// before the first collision or Attack call.
    /// </summary>
    private AudioSource audioSource;

    /// <summary>
    /// When this equals 1, the death sequence schedules ChangeScene. Any other value leaves the
    /// scene loaded after the boss dies.
    /// </summary>
    public int Warp;
    public string NextScene; // シーン名

    /// <summary>
    /// Hidden from Start until hp reaches 0 or below in OnCollisionEnter2D.
    /// </summary>
    public GameObject WinBack;
    /// <summary>
    /// Shown from Start until hp drops to 5 or below, after which Update hides it again every
    /// frame.
    /// </summary>
    public GameObject MagicPotal;

    private void Start()
    {
        // GetComponent is looked up here once, not on every sound.
        audioSource = GetComponent<AudioSource>();
        // Start sets both objects, so whatever they were saved as in the scene is replaced at
        // load. Both references must be assigned in the Inspector.
        WinBack.SetActive(false);
        MagicPotal.SetActive(true);
    }

    private void Update()
    {
        // Tracking the player stops once hp is 0 or below, so Update no longer calls Play with
        // "VanIdle" or "VanAttack" over the "VanDead" animation started by the killing hit.
        if (hp > 0)
        {
            // The lookup runs every frame. It returns null when no active object carries the
            // "Player" tag, which sends control to the idle branch below.
            GameObject player = GameObject.FindGameObjectWithTag("Player"); // プレイヤーキャラクターを検索して取得する
            if (player != null)
            {
                Vector3 playerPosition = player.transform.position; // プレイヤーキャラクターの位置を取得する
                // The positions are converted to Vector2, so depth is dropped. Boss at (0,0,0) and
                // player at (3,4,10) gives 5, which is inside the default range of 7.
                float distance = Vector2.Distance(transform.position, playerPosition); // プレイヤーキャラクターまでの距離を計算する

                // This branch fires only on entering range while not already attacking, so
                // "VanAttack" starts once per approach rather than restarting each frame.
                if (distance <= reactionDistance && inAttack == false)
                {
                    // プレイヤーが一定距離の範囲内にいた場合
                    inAttack = true;
                    GetComponent<Animator>().Play("VanAttack");

                }
                else if (distance > reactionDistance && inAttack == true)
                {
                    // Leaving range resets the flag, so the next approach can start the attack
                    // animation again.
                    inAttack = false;
                    GetComponent<Animator>().Play("VanIdle");
                    Debug.Log("攻撃止め！");
                }
            }
            else
            {
                // With no player found, the flag is cleared and "VanIdle" is requested on every
                // frame until a player appears.
                inAttack = false;
                GetComponent<Animator>().Play("VanIdle");
            }
        }
        // Not guarded by hp > 0, so this keeps running after death. Nothing in this class raises
        // hp, so once hidden the portal stays hidden.
        if (hp <= 5)
        {
            MagicPotal.SetActive(false);
        }
    }


    //矢に当たったらダメージ
    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Only objects tagged exactly "Arrow" do damage. Any other collision is ignored.
        if (collision.gameObject.tag == "Arrow")
        {
            // One point per collision, whatever hit. With the default hp of 10, the fifth arrow
            // brings it to 5 and the tenth to 0.
            hp--;
            // Played before the death check, so the damage sound still plays on the killing hit.
            audioSource.PlayOneShot(Damagesound);

            // Uses <= rather than == so a value pushed below zero still starts the death sequence.
            if(hp <= 0)
            {
                // The collider is disabled right after this, so no further arrow collisions arrive
                // and the death sequence cannot run twice.
                audioSource.PlayOneShot(Killedsound);
                //死亡
                this.GetComponent<CircleCollider2D>().enabled = false;
                // Plays the death animation directly. Update stops calling Play once hp is 0 or
                // below, so nothing else replaces it.
                this.GetComponent<Animator>().Play("VanDead");
                // Destroys the whole boss 10 seconds later, which also ends any pending Invoke on
                // this component.
                Destroy(this.gameObject, 10f);
                //勝利背景表示        
                WinBack.SetActive(true);

                // The 5-second delay is shorter than the 10-second Destroy above, so the scheduled
                // ChangeScene runs before the component is removed.
                if (Warp == 1)
                {
                    Invoke("ChangeScene", 5f);
                }
            }
        }
    }

    /// <summary>
    /// Called only through the Invoke string above, so renaming this method silently stops the
    /// scene change.
    /// </summary>
    private void ChangeScene()
    {
        // シーンをロード
        SceneManager.LoadScene(NextScene);
    }

    //プレイヤーへの攻撃
    private void Attack1()
    {
        // Attack1 has no hp or Rimit check, so unlike the other attacks it can fire in every
        // phase, including after death. Transform.Find searches direct children by name.
        GameObject Gate = this.gameObject.transform.Find("gate1").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player"); // プレイヤーキャラクターを検索して取得する
        if (player != null)
        {
            float dx = player.transform.position.x - Gate.transform.position.x;
            // Atan2 returns the aim angle in radians from the gate to the player. A player 3 to
            // the right of and 3 above the gate gives atan2(3,3) ≈ 0.785.
            float ang = Mathf.Atan2(player.transform.position.y - Gate.transform.position.y, dx);

            // The bullet spawns with a fixed 1-degree Z rotation that does not follow the aim. Its
            // direction comes only from the force below.
            Quaternion q = Quaternion.Euler(0, 0, 1);
            GameObject bullet = Instantiate(bullet1Prefab, Gate.transform.position, q);
            // Cos and sin of the angle give a unit direction. For 0.785 that is about (0.707,
            // 0.707).
            float vx = Mathf.Cos(ang);
            float vy = Mathf.Sin(ang);
            // With shootSpeed1 at 5, the force is about (3.54, 3.54).
            Vector3 force = new Vector3(vx, vy) * shootSpeed1;
            // A single impulse sets the bullet moving. After this the class has no further hold on
            // the bullet.
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            // Plays over any sound already playing on the shared AudioSource.
            audioSource.PlayOneShot(Attacksound1);
        }
    }

    private void Attack2()
    {
        // First phase only. Attack2 to Attack5 stop once hp falls to 5, which is also when
        // MagicPotal is hidden.
        if (hp > 5)
        {
            GameObject Gate = this.gameObject.transform.Find("gate2").gameObject;
            GameObject player = GameObject.FindGameObjectWithTag("Player"); // プレイヤーキャラクターを検索して取得する
            if (player != null)
            {
                float dx = player.transform.position.x - Gate.transform.position.x;
                float ang = Mathf.Atan2(player.transform.position.y - Gate.transform.position.y, dx);
                // Converts radians to degrees for Quaternion.Euler. 0.785 × 180 / π ≈ 45, so the
                // bullet sprite is turned to face along its flight.
                float ang2 = ang * 180 / Mathf.PI;

                // Rotating about Z points the bullet's local X axis toward the player.
                Quaternion q = Quaternion.Euler(0, 0, ang2);
                GameObject bullet = Instantiate(bullet2Prefab, Gate.transform.position, q);
                float vx = Mathf.Cos(ang);
                float vy = Mathf.Sin(ang);
                Vector3 force = new Vector3(vx, vy) * shootSpeed2;
                bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
                audioSource.PlayOneShot(Attacksound2);
            }
        }
    }

    private void Attack3()
    {
        if (hp > 5)
        {
            // Same aiming as Attack2, but from gate3 with prefab, speed and sound 3.
            GameObject Gate = this.gameObject.transform.Find("gate3").gameObject;
            GameObject player = GameObject.FindGameObjectWithTag("Player"); // プレイヤーキャラクターを検索して取得する
            if (player != null)
            {
                float dx = player.transform.position.x - Gate.transform.position.x;
                float ang = Mathf.Atan2(player.transform.position.y - Gate.transform.position.y, dx);
                float ang2 = ang * 180 / Mathf.PI;

                Quaternion q = Quaternion.Euler(0, 0, ang2);
                GameObject bullet = Instantiate(bullet3Prefab, Gate.transform.position, q);
                float vx = Mathf.Cos(ang);
                float vy = Mathf.Sin(ang);
                Vector3 force = new Vector3(vx, vy) * shootSpeed3;
                bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
                audioSource.PlayOneShot(Attacksound3);
            }
        }
    }

    private void Attack4()
    {
        if (hp > 5)
        {
            // gate4 must exist as a direct child, or .gameObject on the null result throws.
            GameObject Gate = this.gameObject.transform.Find("gate4").gameObject;
            GameObject player = GameObject.FindGameObjectWithTag("Player"); // プレイヤーキャラクターを検索して取得する
            if (player != null)
            {
                float dx = player.transform.position.x - Gate.transform.position.x;
                float ang = Mathf.Atan2(player.transform.position.y - Gate.transform.position.y, dx);
                float ang2 = ang * 180 / Mathf.PI;

                Quaternion q = Quaternion.Euler(0, 0, ang2);
                GameObject bullet = Instantiate(bullet4Prefab, Gate.transform.position, q);
                float vx = Mathf.Cos(ang);
                float vy = Mathf.Sin(ang);
                Vector3 force = new Vector3(vx, vy) * shootSpeed4;
                bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
                audioSource.PlayOneShot(Attacksound4);

            }
        }
    }

    private void Attack5()
    {
        if (hp > 5)
        {
            // Same aiming as Attack2, but from gate5 with prefab, speed and sound 5.
            GameObject Gate = this.gameObject.transform.Find("gate5").gameObject;
            GameObject player = GameObject.FindGameObjectWithTag("Player"); // プレイヤーキャラクターを検索して取得する
            if (player != null)
            {
                float dx = player.transform.position.x - Gate.transform.position.x;
                float ang = Mathf.Atan2(player.transform.position.y - Gate.transform.position.y, dx);
                float ang2 = ang * 180 / Mathf.PI;

                Quaternion q = Quaternion.Euler(0, 0, ang2);
                GameObject bullet = Instantiate(bullet5Prefab, Gate.transform.position, q);
                float vx = Mathf.Cos(ang);
                float vy = Mathf.Sin(ang);
                Vector3 force = new Vector3(vx, vy) * shootSpeed5;
                bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
                audioSource.PlayOneShot(Attacksound5);

            }
        }
    }

    private void Attack6()
    {
        // Fires only when Rimit is 1 and hp is between 6 and 20 inclusive. With hp 10 and Rimit 1,
        // Attack2 to Attack10 all pass their checks.
        if (Rimit == 1 && hp <= 20 && hp > 5)
        {
            GameObject Gate = this.gameObject.transform.Find("gate6").gameObject;
            GameObject player = GameObject.FindGameObjectWithTag("Player"); // プレイヤーキャラクターを検索して取得する
            if (player != null)
            {
                float dx = player.transform.position.x - Gate.transform.position.x;
                float ang = Mathf.Atan2(player.transform.position.y - Gate.transform.position.y, dx);

                // Like Attack1, the bullet spawns at a fixed 1-degree rotation, and only the
                // impulse aims it.
                Quaternion q = Quaternion.Euler(0, 0, 1);
                GameObject bullet = Instantiate(bullet6Prefab, Gate.transform.position, q);
                float vx = Mathf.Cos(ang);
                float vy = Mathf.Sin(ang);
                Vector3 force = new Vector3(vx, vy) * shootSpeed6;
                bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
                audioSource.PlayOneShot(Attacksound6);
            }
        }
    }

    private void Attack7()
    {
        // Same window as Attack6: Rimit 1 and 5 < hp <= 20.
        if (Rimit == 1 && hp <= 20 && hp > 5)
        {
            GameObject Gate = this.gameObject.transform.Find("gate7").gameObject;
            GameObject player = GameObject.FindGameObjectWithTag("Player"); // プレイヤーキャラクターを検索して取得する
            if (player != null)
            {
                float dx = player.transform.position.x - Gate.transform.position.x;
                float ang = Mathf.Atan2(player.transform.position.y - Gate.transform.position.y, dx);
                float ang2 = ang * 180 / Mathf.PI;

                Quaternion q = Quaternion.Euler(0, 0, ang2);
                GameObject bullet = Instantiate(bullet7Prefab, Gate.transform.position, q);
                float vx = Mathf.Cos(ang);
                float vy = Mathf.Sin(ang);
                Vector3 force = new Vector3(vx, vy) * shootSpeed7;
                bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
                audioSource.PlayOneShot(Attacksound7);

            }
        }
    }

    private void Attack8()
    {
        // Same window as Attack6, firing from gate8.
        if (Rimit == 1 && hp <= 20 && hp > 5)
        {
            GameObject Gate = this.gameObject.transform.Find("gate8").gameObject;
            GameObject player = GameObject.FindGameObjectWithTag("Player"); // プレイヤーキャラクターを検索して取得する
            if (player != null)
            {
                float dx = player.transform.position.x - Gate.transform.position.x;
                float ang = Mathf.Atan2(player.transform.position.y - Gate.transform.position.y, dx);
                float ang2 = ang * 180 / Mathf.PI;

                Quaternion q = Quaternion.Euler(0, 0, ang2);
                GameObject bullet = Instantiate(bullet8Prefab, Gate.transform.position, q);
                float vx = Mathf.Cos(ang);
                float vy = Mathf.Sin(ang);
                Vector3 force = new Vector3(vx, vy) * shootSpeed8;
                bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
                audioSource.PlayOneShot(Attacksound8);

            }
        }
    }

    private void Attack9()
    {
        // Same window as Attack6, firing from gate9.
        if (Rimit == 1 && hp <= 20 && hp > 5)
        {
            GameObject Gate = this.gameObject.transform.Find("gate9").gameObject;
            GameObject player = GameObject.FindGameObjectWithTag("Player"); // プレイヤーキャラクターを検索して取得する
            if (player != null)
            {
                float dx = player.transform.position.x - Gate.transform.position.x;
                float ang = Mathf.Atan2(player.transform.position.y - Gate.transform.position.y, dx);
                float ang2 = ang * 180 / Mathf.PI;

                Quaternion q = Quaternion.Euler(0, 0, ang2);
                GameObject bullet = Instantiate(bullet9Prefab, Gate.transform.position, q);
                float vx = Mathf.Cos(ang);
                float vy = Mathf.Sin(ang);
                Vector3 force = new Vector3(vx, vy) * shootSpeed9;
                bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
                audioSource.PlayOneShot(Attacksound9);

            }
        }
    }

    private void Attack10()
    {
        // Last of the Attack6 to Attack10 group, which covers the same hp range as Attack2 to
        // Attack5 but needs Rimit to be 1.
        if (Rimit == 1 && hp <= 20 && hp > 5)
        {
            GameObject Gate = this.gameObject.transform.Find("gate10").gameObject;
            GameObject player = GameObject.FindGameObjectWithTag("Player"); // プレイヤーキャラクターを検索して取得する
            if (player != null)
            {
                float dx = player.transform.position.x - Gate.transform.position.x;
                float ang = Mathf.Atan2(player.transform.position.y - Gate.transform.position.y, dx);
                float ang2 = ang * 180 / Mathf.PI;

                Quaternion q = Quaternion.Euler(0, 0, ang2);
                GameObject bullet = Instantiate(bullet10Prefab, Gate.transform.position, q);
                float vx = Mathf.Cos(ang);
                float vy = Mathf.Sin(ang);
                Vector3 force = new Vector3(vx, vy) * shootSpeed10;
                bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
                audioSource.PlayOneShot(Attacksound10);

            }
        }
    }

    private void Attack11()
    {
        // Final phase. It fires only when Rimit is 1 and hp is 5 or below. There is no lower
        // bound, so the check still passes after hp reaches 0.
        if (Rimit == 1 && hp <= 5)
        {
            GameObject Gate = this.gameObject.transform.Find("gate11").gameObject;
            GameObject player = GameObject.FindGameObjectWithTag("Player"); // プレイヤーキャラクターを検索して取得する
            if (player != null)
            {
                float dx = player.transform.position.x - Gate.transform.position.x;
                float ang = Mathf.Atan2(player.transform.position.y - Gate.transform.position.y, dx);
                float ang2 = ang * 180 / Mathf.PI;

                Quaternion q = Quaternion.Euler(0, 0, ang2);
                GameObject bullet = Instantiate(bullet11Prefab, Gate.transform.position, q);
                float vx = Mathf.Cos(ang);
                float vy = Mathf.Sin(ang);
                Vector3 force = new Vector3(vx, vy) * shootSpeed11;
                bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
                audioSource.PlayOneShot(Attacksound11);

            }
        }
    }

    private void Attack12()
    {
        // Same final-phase condition as Attack11, firing from gate12.
        if (Rimit == 1 && hp <= 5)
        {
            GameObject Gate = this.gameObject.transform.Find("gate12").gameObject;
            GameObject player = GameObject.FindGameObjectWithTag("Player"); // プレイヤーキャラクターを検索して取得する
            if (player != null)
            {
                float dx = player.transform.position.x - Gate.transform.position.x;
                float ang = Mathf.Atan2(player.transform.position.y - Gate.transform.position.y, dx);
                float ang2 = ang * 180 / Mathf.PI;

                Quaternion q = Quaternion.Euler(0, 0, ang2);
                GameObject bullet = Instantiate(bullet12Prefab, Gate.transform.position, q);
                float vx = Mathf.Cos(ang);
                float vy = Mathf.Sin(ang);
                Vector3 force = new Vector3(vx, vy) * shootSpeed12;
                bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
                audioSource.PlayOneShot(Attacksound12);

            }
        }
    }

    private void Attack13()
    {
        // Same final-phase condition as Attack11, firing from gate13.
        if (Rimit == 1 && hp <= 5)
        {
            GameObject Gate = this.gameObject.transform.Find("gate13").gameObject;
            GameObject player = GameObject.FindGameObjectWithTag("Player"); // プレイヤーキャラクターを検索して取得する
            if (player != null)
            {
                float dx = player.transform.position.x - Gate.transform.position.x;
                float ang = Mathf.Atan2(player.transform.position.y - Gate.transform.position.y, dx);
                float ang2 = ang * 180 / Mathf.PI;

                Quaternion q = Quaternion.Euler(0, 0, ang2);
                GameObject bullet = Instantiate(bullet13Prefab, Gate.transform.position, q);
                float vx = Mathf.Cos(ang);
                float vy = Mathf.Sin(ang);
                Vector3 force = new Vector3(vx, vy) * shootSpeed13;
                bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
                audioSource.PlayOneShot(Attacksound13);

            }
        }
    }

    private void Attack14()
    {
        // Same final-phase condition as Attack11, firing from gate14.
        if (Rimit == 1 && hp <= 5)
        {
            GameObject Gate = this.gameObject.transform.Find("gate14").gameObject;
            GameObject player = GameObject.FindGameObjectWithTag("Player"); // プレイヤーキャラクターを検索して取得する
            if (player != null)
            {
                float dx = player.transform.position.x - Gate.transform.position.x;
                float ang = Mathf.Atan2(player.transform.position.y - Gate.transform.position.y, dx);
                float ang2 = ang * 180 / Mathf.PI;

                Quaternion q = Quaternion.Euler(0, 0, ang2);
                GameObject bullet = Instantiate(bullet14Prefab, Gate.transform.position, q);
                float vx = Mathf.Cos(ang);
                float vy = Mathf.Sin(ang);
                Vector3 force = new Vector3(vx, vy) * shootSpeed14;
                bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
                audioSource.PlayOneShot(Attacksound14);

            }
        }
    }

    private void Attack15()
    {
        // Same final-phase condition as Attack11, firing from gate15.
        if (Rimit == 1 && hp <= 5)
        {
            GameObject Gate = this.gameObject.transform.Find("gate15").gameObject;
            GameObject player = GameObject.FindGameObjectWithTag("Player"); // プレイヤーキャラクターを検索して取得する
            if (player != null)
            {
                float dx = player.transform.position.x - Gate.transform.position.x;
                float ang = Mathf.Atan2(player.transform.position.y - Gate.transform.position.y, dx);
                float ang2 = ang * 180 / Mathf.PI;

                Quaternion q = Quaternion.Euler(0, 0, ang2);
                GameObject bullet = Instantiate(bullet15Prefab, Gate.transform.position, q);
                float vx = Mathf.Cos(ang);
                float vy = Mathf.Sin(ang);
                Vector3 force = new Vector3(vx, vy) * shootSpeed15;
                bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
                audioSource.PlayOneShot(Attacksound15);

            }
        }
    }

    private void Attack16()
    {
        // Same final-phase condition as Attack11, firing from gate16.
        if (Rimit == 1 && hp <= 5)
        {
            GameObject Gate = this.gameObject.transform.Find("gate16").gameObject;
            GameObject player = GameObject.FindGameObjectWithTag("Player"); // プレイヤーキャラクターを検索して取得する
            if (player != null)
            {
                float dx = player.transform.position.x - Gate.transform.position.x;
                float ang = Mathf.Atan2(player.transform.position.y - Gate.transform.position.y, dx);

                // Spawns at a fixed 1-degree rotation like Attack1 and Attack6, and is aimed only
                // by the impulse.
                Quaternion q = Quaternion.Euler(0, 0, 1);
                GameObject bullet = Instantiate(bullet16Prefab, Gate.transform.position, q);
                float vx = Mathf.Cos(ang);
                float vy = Mathf.Sin(ang);
                Vector3 force = new Vector3(vx, vy) * shootSpeed16;
                bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
                audioSource.PlayOneShot(Attacksound16);
            }
        }
    }

    private void Attack17()
    {
        if (Rimit == 1 && hp <= 5)
        {
            // Same final-phase condition as Attack11, firing from gate17.
            GameObject Gate = this.gameObject.transform.Find("gate17").gameObject;
            GameObject player = GameObject.FindGameObjectWithTag("Player"); // プレイヤーキャラクターを検索して取得する
            if (player != null)
            {
                float dx = player.transform.position.x - Gate.transform.position.x;
                float ang = Mathf.Atan2(player.transform.position.y - Gate.transform.position.y, dx);
                // Same degree conversion as Attack2. A player straight below the gate gives -π/2
                // radians, which is -90 degrees.
                float ang2 = ang * 180 / Mathf.PI;

                Quaternion q = Quaternion.Euler(0, 0, ang2);
                GameObject bullet = Instantiate(bullet17Prefab, Gate.transform.position, q);
                float vx = Mathf.Cos(ang);
                float vy = Mathf.Sin(ang);
                Vector3 force = new Vector3(vx, vy) * shootSpeed17;
                bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
                // Each call in the final phase adds one more overlapping one-shot sound on the
                // shared AudioSource.
                audioSource.PlayOneShot(Attacksound17);

            }
        }
    }
}
