/*
 * Drives a 2D enemy that reacts when a Player-tagged object comes within reactionDistance, loses
 * one hp per Arrow-tagged collision, and fires aimed projectiles. Update switches between the
 * MobMeiAttack and MobMeiIdle animation states and uses inAttack so each state starts once per
 * crossing of the range. OnCollisionEnter2D counts hp down and, at zero, disables the circle
 * collider, plays MobMeiDead and destroys the object one second later. Update does nothing once hp
 * reaches zero. The seventeen AttackN methods share one recipe: aim from child gateN at the
 * player, spawn bulletNPrefab there, push it with shootSpeedN and play AttacksoundN.
 */
using UnityEngine;

public class MobMeiController : MonoBehaviour
{



    /// <summary>
    /// Records which animation state Update last started, so Play is called only when the player
    /// crosses the reaction range and not on every frame spent inside or outside it.
    /// </summary>
    private bool inAttack = false;

    //攻撃　弾　Prefab
    public GameObject bullet1Prefab;
    /// <summary>
    /// The number in each prefab name, from bullet1Prefab to bullet17Prefab, pairs it with the gate
    /// child, shootSpeed and Attacksound of the same number, and AttackN uses only its own set.
    /// Each prefab needs a Rigidbody2D on its root, because AttackN uses
    /// GetComponent&lt;Rigidbody2D&gt;() on the spawned copy directly.
    /// </summary>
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
    /// Lowered by one on each Arrow-tagged collision, and the object dies at zero or below. With
    /// the default of 10, the tenth arrow hit triggers death.
    /// </summary>
    public int hp = 10;//体力

    /// <summary>
    /// Compared with &lt;= against the 2D distance to the player, so with the default of 7 a player
    /// exactly 7 units away still counts as in range.
    /// </summary>
    public float reactionDistance = 7f;//反応する範囲

    /// <summary>
    /// Multiplies a unit direction in AttackN, so this value is the size of the impulse. A bullet
    /// with Rigidbody2D mass 1 that starts at rest leaves at 5 units per second with the default.
    /// </summary>
    public float shootSpeed1 = 5f;//発射する弾の速さ
    public float shootSpeed2 = 5f;//発射する弾の速さ
    public float shootSpeed3 = 5f;//発射する弾の速さ
    public float shootSpeed4 = 5f;//発射する弾の速さ
    public float shootSpeed5 = 5f;//発射する弾の速さ
    public float shootSpeed6 = 5f;//発射する弾の速さ
    public float shootSpeed7 = 5f;//発射する弾の速さ
    public float shootSpeed8 = 5f;//発射する弾の速さ
    public float shootSpeed9 = 5f;//発射する弾の速さ
    public float shootSpeed10 = 5f;//発射する弾の速さ
    public float shootSpeed11 = 5f;//発射する弾の速さ
    public float shootSpeed12 = 5f;//発射する弾の速さ
    public float shootSpeed13 = 5f;//発射する弾の速さ
    public float shootSpeed14 = 5f;//発射する弾の速さ
    public float shootSpeed15 = 5f;//発射する弾の速さ
    public float shootSpeed16 = 5f;//発射する弾の速さ
    public float shootSpeed17 = 5f;//発射する弾の速さ

    //サウンドファイル　の格納場所
    public AudioClip Attacksound1;
    /// <summary>
    /// Each clip, Attacksound1 to Attacksound17, is played once through PlayOneShot by the AttackN
    /// of the same number, right after that attack's bullet is pushed.
    /// </summary>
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
    /// Played on the hit that brings hp to zero or below, on top of Damagesound, which the same hit
    /// also starts.
    /// </summary>
    public AudioClip Killedsound;
    /// <summary>
    /// Played on every Arrow hit, including the final one.
    /// </summary>
    public AudioClip Damagesound;

    /// <summary>
    /// Every sound in the class goes through this source. PlayOneShot layers clips, so several
    /// attacks or hits in quick succession do not cut each other off.
    /// </summary>
    private AudioSource audioSource;
    // Start is called before the first frame update
    void Start()
    {
        // GetComponent returns null when no AudioSource is attached, and the later PlayOneShot
        // calls would then throw.
        audioSource = GetComponent<AudioSource>();

    }

    // Update is called once per frame
    void Update()
    {
        // Once hp is at or below zero the whole body is skipped, so the MobMeiDead state started
        // on the killing hit is not replaced by Attack or Idle during the second before
        // destruction.
        if (hp > 0)
        {
            // The player is looked up by tag on every frame rather than cached, so a destroyed or
            // replaced player is picked up again. When none exists, the else branch below runs.
            GameObject player = GameObject.FindGameObjectWithTag("Player");
            if (player != null)
            {
                // Only x and y count: Vector2.Distance gets both positions converted to Vector2,
                // so a difference in z does not affect the range check.
                Vector3 posiPlayer = player.transform.position;

                //プレイヤーとの距離を測る
                float dis = Vector2.Distance(transform.position, posiPlayer);
                // Example with reactionDistance 7 and inAttack false: at 6.5 units this branch
                // plays MobMeiAttack and sets the flag, and later frames at 6.5 match neither
                // branch, so nothing is called. At 7.2 units the next branch plays MobMeiIdle once
                // and clears the flag.
                if (dis <= reactionDistance && !inAttack)
                {
                    inAttack = true;
                    GetComponent<Animator>().Play("MobMeiAttack");
                }
                else if (dis > reactionDistance && inAttack)
                {
                    inAttack = false;
                    GetComponent<Animator>().Play("MobMeiIdle");
                    Debug.Log("攻撃止め！");

                }
            }
            else
            {
                // This branch does not check inAttack, so while no player exists MobMeiIdle is
                // played on every frame, not only once.
                inAttack = false;
                GetComponent<Animator>().Play("MobMeiIdle");
            }


        }




    }





    //自分の体力が０になると　消える
    private void OnCollisionEnter2D(Collision2D collision)
    {


        // Only objects tagged Arrow do damage, and any other collision is ignored. The check
        // compares the tag string exactly, so the spelling must match the tag set in the project.
        if (collision.gameObject.tag == "Arrow")
        {

            // Damagesound plays on every hit before the death check, so the killing hit plays it
            // together with Killedsound.
            hp--;
            audioSource.PlayOneShot(Damagesound);
            if (hp <= 0)
            {
                audioSource.PlayOneShot(Killedsound);

                // Turning off the CircleCollider2D stops further collisions from reaching this
                // method during the one-second delay, so hp is not lowered again and the death
                // sounds do not repeat. The object must have a CircleCollider2D, or this line
                // throws.
                GetComponent<CircleCollider2D>().enabled = false;
                GetComponent<Animator>().Play("MobMeiDead");
                //消える
                Destroy(this.gameObject, 1f);
            }


        }

    }


    //プレイヤーに向けて弾を発射する

    private void Attack1()
    {
        // transform.Find looks for a child named gate1 under this object. If it is missing, Find
        // returns null and reading .gameObject throws before anything is fired.
        GameObject gate1 = transform.Find("gate1").gameObject;//ゲートの位置から

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            //プレイヤーとゲートの位置差
            float dx = player.transform.position.x - gate1.transform.position.x;
            float dy = player.transform.position.y - gate1.transform.position.y;
            // Atan2 gives the angle from the +x axis in radians, from -π to π, and covers all four
            // quadrants. If the player stands exactly on the gate, both differences are zero, the
            // angle is 0 and the bullet goes along +x.
            float radian = Mathf.Atan2(dy, dx);
            float degree = radian * Mathf.Rad2Deg;
            // The rotation is only about z and turns the bullet so its local +x axis points at the
            // player. Example: dx 3 and dy 4 give about 0.927 radians, which is about 53.13
            // degrees.
            Quaternion rot = Quaternion.Euler(0.0f, 0.0f, degree);

            //弾の生成
            GameObject bullet = Instantiate(bullet1Prefab, gate1.transform.position, rot);

            // Cos and sin of the same angle rebuild the unit direction to the player. For dx 3 and
            // dy 4 they give 0.6 and 0.8, so with shootSpeed1 at 5 the force is (3, 4).
            float bx = Mathf.Cos(radian);
            float by = Mathf.Sin(radian);
            //弾の方向　＊　速さ
            Vector3 force = new Vector3(bx, by) * shootSpeed1;
            // ForceMode2D.Impulse applies the whole push at once instead of over time, so the
            // bullet's velocity changes by force divided by its mass in a single step.
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);


            // The sound plays only when a player exists, and only after the bullet has been
            // created and pushed.
            audioSource.PlayOneShot(Attacksound1);



        }



    }
    /// <summary>
    /// Same steps as Attack1, with gate2, bullet2Prefab, shootSpeed2 and Attacksound2. Any change
    /// to the aiming math has to be repeated in each AttackN, because none of them share code.
    /// </summary>
    private void Attack2()
    {
        GameObject gate2 = transform.Find("gate2").gameObject;//ゲートの位置から

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            //プレイヤーとゲートの位置差
            float dx = player.transform.position.x - gate2.transform.position.x;
            float dy = player.transform.position.y - gate2.transform.position.y;
            float radian = Mathf.Atan2(dy, dx);
            float degree = radian * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0.0f, 0.0f, degree);

            //弾の生成
            GameObject bullet = Instantiate(bullet2Prefab, gate2.transform.position, rot);

            float bx = Mathf.Cos(radian);
            float by = Mathf.Sin(radian);
            //弾の方向　＊　速さ
            Vector3 force = new Vector3(bx, by) * shootSpeed2;
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);


            audioSource.PlayOneShot(Attacksound2);


        }

    }
    /// <summary>
    /// Aims from gate3's own position, not this object's, so every gate fires along its own
    /// straight line to the player.
    /// </summary>
    private void Attack3()
    {
        GameObject gate3 = transform.Find("gate3").gameObject;//ゲートの位置から

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            //プレイヤーとゲートの位置差
            float dx = player.transform.position.x - gate3.transform.position.x;
            float dy = player.transform.position.y - gate3.transform.position.y;
            float radian = Mathf.Atan2(dy, dx);
            float degree = radian * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0.0f, 0.0f, degree);

            //弾の生成
            GameObject bullet = Instantiate(bullet3Prefab, gate3.transform.position, rot);

            float bx = Mathf.Cos(radian);
            float by = Mathf.Sin(radian);
            //弾の方向　＊　速さ
            Vector3 force = new Vector3(bx, by) * shootSpeed3;
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);


            audioSource.PlayOneShot(Attacksound3);


        }

    }
    /// <summary>
    /// Uses gate4, bullet4Prefab, shootSpeed4 and Attacksound4. If no player is found, nothing is
    /// spawned and no sound plays.
    /// </summary>
    private void Attack4()
    {
        GameObject gate4 = transform.Find("gate4").gameObject;//ゲートの位置から

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            //プレイヤーとゲートの位置差
            float dx = player.transform.position.x - gate4.transform.position.x;
            float dy = player.transform.position.y - gate4.transform.position.y;
            float radian = Mathf.Atan2(dy, dx);
            float degree = radian * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0.0f, 0.0f, degree);

            //弾の生成
            GameObject bullet = Instantiate(bullet4Prefab, gate4.transform.position, rot);

            float bx = Mathf.Cos(radian);
            float by = Mathf.Sin(radian);
            //弾の方向　＊　速さ
            Vector3 force = new Vector3(bx, by) * shootSpeed4;
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);


            audioSource.PlayOneShot(Attacksound4);


        }

    }
    /// <summary>
    /// Same recipe with set 5. The gate child is searched for again on every call, so a gate that
    /// is renamed or removed at runtime makes this call throw.
    /// </summary>
    private void Attack5()
    {
        GameObject gate5 = transform.Find("gate5").gameObject;//ゲートの位置から

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            //プレイヤーとゲートの位置差
            float dx = player.transform.position.x - gate5.transform.position.x;
            float dy = player.transform.position.y - gate5.transform.position.y;
            float radian = Mathf.Atan2(dy, dx);
            float degree = radian * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0.0f, 0.0f, degree);

            //弾の生成
            GameObject bullet = Instantiate(bullet5Prefab, gate5.transform.position, rot);

            float bx = Mathf.Cos(radian);
            float by = Mathf.Sin(radian);
            //弾の方向　＊　速さ
            Vector3 force = new Vector3(bx, by) * shootSpeed5;
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);


            audioSource.PlayOneShot(Attacksound5);


        }

    }
    /// <summary>
    /// Same recipe with set 6. A shootSpeed6 of zero still spawns the bullet but gives it no push.
    /// </summary>
    private void Attack6()
    {
        GameObject gate6 = transform.Find("gate6").gameObject;//ゲートの位置から

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            //プレイヤーとゲートの位置差
            float dx = player.transform.position.x - gate6.transform.position.x;
            float dy = player.transform.position.y - gate6.transform.position.y;
            float radian = Mathf.Atan2(dy, dx);
            float degree = radian * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0.0f, 0.0f, degree);

            //弾の生成
            GameObject bullet = Instantiate(bullet6Prefab, gate6.transform.position, rot);

            float bx = Mathf.Cos(radian);
            float by = Mathf.Sin(radian);
            //弾の方向　＊　速さ
            Vector3 force = new Vector3(bx, by) * shootSpeed6;
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);


            audioSource.PlayOneShot(Attacksound6);


        }

    }
    /// <summary>
    /// Same recipe with set 7. A negative shootSpeed7 reverses the force and sends the bullet away
    /// from the player, while its rotation still faces the player.
    /// </summary>
    private void Attack7()
    {
        GameObject gate7 = transform.Find("gate7").gameObject;//ゲートの位置から

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            //プレイヤーとゲートの位置差
            float dx = player.transform.position.x - gate7.transform.position.x;
            float dy = player.transform.position.y - gate7.transform.position.y;
            float radian = Mathf.Atan2(dy, dx);
            float degree = radian * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0.0f, 0.0f, degree);

            //弾の生成
            GameObject bullet = Instantiate(bullet7Prefab, gate7.transform.position, rot);

            float bx = Mathf.Cos(radian);
            float by = Mathf.Sin(radian);
            //弾の方向　＊　速さ
            Vector3 force = new Vector3(bx, by) * shootSpeed7;
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);


            audioSource.PlayOneShot(Attacksound7);


        }

    }
    /// <summary>
    /// Same recipe with set 8. The bullet's facing and its push come from the same angle, so a
    /// sprite drawn pointing along +x travels nose first.
    /// </summary>
    private void Attack8()
    {
        GameObject gate8 = transform.Find("gate8").gameObject;//ゲートの位置から

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            //プレイヤーとゲートの位置差
            float dx = player.transform.position.x - gate8.transform.position.x;
            float dy = player.transform.position.y - gate8.transform.position.y;
            float radian = Mathf.Atan2(dy, dx);
            float degree = radian * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0.0f, 0.0f, degree);

            //弾の生成
            GameObject bullet = Instantiate(bullet8Prefab, gate8.transform.position, rot);

            float bx = Mathf.Cos(radian);
            float by = Mathf.Sin(radian);
            //弾の方向　＊　速さ
            Vector3 force = new Vector3(bx, by) * shootSpeed8;
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);


            audioSource.PlayOneShot(Attacksound8);


        }
    }
    /// <summary>
    /// Same recipe with set 9. bullet9Prefab must be assigned, because Instantiate is given the
    /// field directly.
    /// </summary>
    private void Attack9()
    {
        GameObject gate9 = transform.Find("gate9").gameObject;//ゲートの位置から

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            //プレイヤーとゲートの位置差
            float dx = player.transform.position.x - gate9.transform.position.x;
            float dy = player.transform.position.y - gate9.transform.position.y;
            float radian = Mathf.Atan2(dy, dx);
            float degree = radian * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0.0f, 0.0f, degree);

            //弾の生成
            GameObject bullet = Instantiate(bullet9Prefab, gate9.transform.position, rot);

            float bx = Mathf.Cos(radian);
            float by = Mathf.Sin(radian);
            //弾の方向　＊　速さ
            Vector3 force = new Vector3(bx, by) * shootSpeed9;
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound9);

        }

    }
    /// <summary>
    /// Same recipe with set 10. Two-digit numbers follow the same naming, so the child must be
    /// named gate10 exactly.
    /// </summary>
    private void Attack10()
    {
        GameObject gate10 = transform.Find("gate10").gameObject;//ゲートの位置から

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            //プレイヤーとゲートの位置差
            float dx = player.transform.position.x - gate10.transform.position.x;
            float dy = player.transform.position.y - gate10.transform.position.y;
            float radian = Mathf.Atan2(dy, dx);
            float degree = radian * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0.0f, 0.0f, degree);

            //弾の生成
            GameObject bullet = Instantiate(bullet10Prefab, gate10.transform.position, rot);

            float bx = Mathf.Cos(radian);
            float by = Mathf.Sin(radian);
            //弾の方向　＊　速さ
            Vector3 force = new Vector3(bx, by) * shootSpeed10;
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);


            audioSource.PlayOneShot(Attacksound10);

        }

    }
    /// <summary>
    /// Same recipe with set 11. The spawned bullet is not parented to this object, so it keeps
    /// flying after the enemy is destroyed.
    /// </summary>
    private void Attack11()
    {
        GameObject gate11 = transform.Find("gate11").gameObject;//ゲートの位置から

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            //プレイヤーとゲートの位置差
            float dx = player.transform.position.x - gate11.transform.position.x;
            float dy = player.transform.position.y - gate11.transform.position.y;
            float radian = Mathf.Atan2(dy, dx);
            float degree = radian * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0.0f, 0.0f, degree);

            //弾の生成
            GameObject bullet = Instantiate(bullet11Prefab, gate11.transform.position, rot);

            float bx = Mathf.Cos(radian);
            float by = Mathf.Sin(radian);
            //弾の方向　＊　速さ
            Vector3 force = new Vector3(bx, by) * shootSpeed11;
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound11);

        }

    }
    /// <summary>
    /// Same recipe with set 12. Each call adds one bullet and one sound, so repeated calls layer
    /// both.
    /// </summary>
    private void Attack12()
    {
        GameObject gate12 = transform.Find("gate12").gameObject;//ゲートの位置から

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            //プレイヤーとゲートの位置差
            float dx = player.transform.position.x - gate12.transform.position.x;
            float dy = player.transform.position.y - gate12.transform.position.y;
            float radian = Mathf.Atan2(dy, dx);
            float degree = radian * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0.0f, 0.0f, degree);

            //弾の生成
            GameObject bullet = Instantiate(bullet12Prefab, gate12.transform.position, rot);

            float bx = Mathf.Cos(radian);
            float by = Mathf.Sin(radian);
            //弾の方向　＊　速さ
            Vector3 force = new Vector3(bx, by) * shootSpeed12;
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);


            audioSource.PlayOneShot(Attacksound12);


        }

    }
    /// <summary>
    /// Same recipe with set 13. Aim is fixed when the bullet is fired and is not updated if the
    /// player moves afterward.
    /// </summary>
    private void Attack13()
    {
        GameObject gate13 = transform.Find("gate13").gameObject;//ゲートの位置から

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            //プレイヤーとゲートの位置差
            float dx = player.transform.position.x - gate13.transform.position.x;
            float dy = player.transform.position.y - gate13.transform.position.y;
            float radian = Mathf.Atan2(dy, dx);
            float degree = radian * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0.0f, 0.0f, degree);

            //弾の生成
            GameObject bullet = Instantiate(bullet13Prefab, gate13.transform.position, rot);

            float bx = Mathf.Cos(radian);
            float by = Mathf.Sin(radian);
            //弾の方向　＊　速さ
            Vector3 force = new Vector3(bx, by) * shootSpeed13;
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);


            audioSource.PlayOneShot(Attacksound13);


        }

    }
    /// <summary>
    /// Same recipe with set 14. The player is found by tag on each call, so any object tagged
    /// Player can become the target.
    /// </summary>
    private void Attack14()
    {
        GameObject gate14 = transform.Find("gate14").gameObject;//ゲートの位置から

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            //プレイヤーとゲートの位置差
            float dx = player.transform.position.x - gate14.transform.position.x;
            float dy = player.transform.position.y - gate14.transform.position.y;
            float radian = Mathf.Atan2(dy, dx);
            float degree = radian * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0.0f, 0.0f, degree);

            //弾の生成
            GameObject bullet = Instantiate(bullet14Prefab, gate14.transform.position, rot);

            float bx = Mathf.Cos(radian);
            float by = Mathf.Sin(radian);
            //弾の方向　＊　速さ
            Vector3 force = new Vector3(bx, by) * shootSpeed14;
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);


            audioSource.PlayOneShot(Attacksound14);


        }

    }
    /// <summary>
    /// Same recipe with set 15. The gate lookup comes before the player check, so a missing gate15
    /// throws even when no player exists.
    /// </summary>
    private void Attack15()
    {
        GameObject gate15 = transform.Find("gate15").gameObject;//ゲートの位置から

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            //プレイヤーとゲートの位置差
            float dx = player.transform.position.x - gate15.transform.position.x;
            float dy = player.transform.position.y - gate15.transform.position.y;
            float radian = Mathf.Atan2(dy, dx);
            float degree = radian * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0.0f, 0.0f, degree);

            //弾の生成
            GameObject bullet = Instantiate(bullet15Prefab, gate15.transform.position, rot);

            float bx = Mathf.Cos(radian);
            float by = Mathf.Sin(radian);
            //弾の方向　＊　速さ
            Vector3 force = new Vector3(bx, by) * shootSpeed15;
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);


            audioSource.PlayOneShot(Attacksound15);


        }


    }
    /// <summary>
    /// Same recipe with set 16. Only x and y of both positions go into the angle, so depth does not
    /// affect the aim.
    /// </summary>
    private void Attack16()
    {
        GameObject gate16 = transform.Find("gate16").gameObject;//ゲートの位置から

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            //プレイヤーとゲートの位置差
            float dx = player.transform.position.x - gate16.transform.position.x;
            float dy = player.transform.position.y - gate16.transform.position.y;
            float radian = Mathf.Atan2(dy, dx);
            float degree = radian * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0.0f, 0.0f, degree);

            //弾の生成
            GameObject bullet = Instantiate(bullet16Prefab, gate16.transform.position, rot);

            float bx = Mathf.Cos(radian);
            float by = Mathf.Sin(radian);
            //弾の方向　＊　速さ
            Vector3 force = new Vector3(bx, by) * shootSpeed16;
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);


            audioSource.PlayOneShot(Attacksound16);


        }
    }
    /// <summary>
    /// Same recipe with set 17, the last gate. Its clip and speed come only from Attacksound17 and
    /// shootSpeed17.
    /// </summary>
    private void Attack17()
    {
        GameObject gate17 = transform.Find("gate17").gameObject;//ゲートの位置から

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            //プレイヤーとゲートの位置差
            float dx = player.transform.position.x - gate17.transform.position.x;
            float dy = player.transform.position.y - gate17.transform.position.y;
            float radian = Mathf.Atan2(dy, dx);
            float degree = radian * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0.0f, 0.0f, degree);

            //弾の生成
            GameObject bullet = Instantiate(bullet17Prefab, gate17.transform.position, rot);

            float bx = Mathf.Cos(radian);
            float by = Mathf.Sin(radian);
            //弾の方向　＊　速さ
            Vector3 force = new Vector3(bx, by) * shootSpeed17;
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound17);
        }
    }
}
