/*
 * Drives a 2D enemy that waits until the object tagged "Player" comes within reactionDistance,
 * then walks straight at it and fires aimed bullets. Update works out the heading and one of four
 * facing animations from the angle to the player and stores them in axisH, axisV and nowAnimation.
 * FixedUpdate then copies these into the Rigidbody2D velocity and plays the animation only when it
 * has changed. Arrow collisions lower hp; at zero the enemy stops, plays its death state and is
 * destroyed half a second later. Each AttackN method shoots bullet N from a child named gateN
 * toward the player's current position, with its own speed and sound.
 */
using UnityEngine;

/// <summary>
/// Expects a Rigidbody2D, AudioSource, Animator and CircleCollider2D on the same object, all
/// fetched with GetComponent: the first two in Start, the Animator on each animation change, the
/// collider on death.
/// </summary>
public class MoveAttackEnemy : MonoBehaviour
{
    /// <summary>
    /// axisH and axisV are the velocity parts that Update writes and FixedUpdate reads. Together
    /// they always have length speed, so the angle sets the direction and speed alone sets the
    /// magnitude.
    /// </summary>
    private float axisH;//水平方向
    private float axisV;//垂直方向
    private Rigidbody2D rbody;
    /// <summary>
    /// Set once the player comes within reactionDistance and cleared when no player exists. While
    /// it is false, FixedUpdate no longer writes the velocity.
    /// </summary>
    private bool isActive;//activeがtrueのときスタートする
    public int arrangeId;

    /// <summary>
    /// Each Arrow collision removes one point, so with the default 3 the third arrow kills. A value
    /// of 0 or less dies on the first arrow, because the check is hp &lt;= 0.
    /// </summary>
    public int hp = 3;// 体力
    public float speed = 0.5f;// 速度
    /// <summary>
    /// Straight-line distance in world units, checked only while inactive. Once active, the enemy
    /// keeps chasing at any distance.
    /// </summary>
    public float reactionDistance = 4f; // どのくらい近づいたら動くのか決める

    // アニメーション
    public string idleAnime = "EnemyIdle";
    public string upAnime = "EnemyUp";
    public string downAnime = "EnemyDown";
    public string rightAnime = "EnemyRight";
    public string leftAnime = "EnemyLeft";
    public string deadAnime = "EnemyDead";
    /// <summary>
    /// nowAnimation is the state Update chose, and oldAnimation is the last one actually played.
    /// Comparing them means Animator.Play runs only on a change, not on every physics step.
    /// </summary>
    string nowAnimation = "";
    string oldAnimation = "";

    // 攻撃

    public float shootSpeed1 = 5.0f;
    /// <summary>
    /// shootSpeed1 to shootSpeed17 pair by number with AttackN and set the impulse size. The
    /// defaults are 15 for 2, 5, 8, 11, 14 and 17, and 5 for the rest.
    /// </summary>
    public float shootSpeed2 = 15.0f;
    public float shootSpeed3 = 5.0f;
    public float shootSpeed4 = 5.0f;
    public float shootSpeed5 = 15.0f;

    public float shootSpeed6 = 5.0f;
    public float shootSpeed7 = 5.0f;
    public float shootSpeed8 = 15.0f;
    public float shootSpeed9 = 5.0f;
    public float shootSpeed10 = 5.0f;

    public float shootSpeed11 = 15.0f;
    public float shootSpeed12 = 5.0f;
    public float shootSpeed13 = 5.0f;
    public float shootSpeed14 = 15.0f;
    public float shootSpeed15 = 5.0f;

    public float shootSpeed16 = 5.0f;
    public float shootSpeed17 = 15.0f;

    /// <summary>
    /// Each bulletNPrefab needs a Rigidbody2D, because AttackN calls
    /// GetComponent&lt;Rigidbody2D&gt;() on the new instance and pushes it.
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
    bool inAttack = false;

    // SE

    public AudioClip Attacksound1;
    /// <summary>
    /// AttacksoundN pairs with AttackN and plays after that bullet is pushed.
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
    /// On the killing hit, Killedsound plays on top of Damagesound. Both go through PlayOneShot, so
    /// they overlap.
    /// </summary>
    public AudioClip Killedsound;
    public AudioClip Damagesound;
    AudioSource audioSource;

    void Start()
    {
        // Cached once. Update, FixedUpdate and the collision handler all use it without a null
        // check.
        rbody = GetComponent<Rigidbody2D>();
        audioSource = GetComponent<AudioSource>();
    }

    void Update()
    {
        // Looked up by tag every frame rather than cached, so a destroyed or new player is noticed
        // on the next frame. It is null when no such object exists.
        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            if (isActive)
            {
                var dx = target.transform.position.x - this.transform.position.x;

                // Angle in radians from the enemy to the player, in -π..π. It is measured from the
                // enemy's centre, while the attacks measure from their gates.
                float angle = Mathf.Atan2(target.transform.position.y - this.transform.position.y, dx);//Atan2で横と縦のベクトルから角度を求める

                // Degrees in -180..180. Example: dx = 1 and dy = 2 give about 63.4°, which falls
                // in (45, 135] and picks upAnime.
                float kakudo = angle * Mathf.Rad2Deg;

                // アニメーション
                if (-45 < kakudo && kakudo <= 45)
                {
                    // Right covers (-45, 45]. A player exactly on the enemy's position gives
                    // Atan2(0, 0) = 0, so that case lands here too.
                    nowAnimation = rightAnime;
                }
                else if (45 < kakudo && kakudo <= 135)
                {
                    nowAnimation = upAnime;
                }
                else if (-135 <= kakudo && kakudo <= -45)
                {
                    nowAnimation = downAnime;
                }
                else
                {
                    // Left takes whatever is above 135 or below -135, including exactly ±180.
                    nowAnimation = leftAnime;
                }

                // Cos and sin of the same angle form a unit vector, scaled by speed. Example: with
                // 63.4° and speed 0.5, axisH ≈ 0.224 and axisV ≈ 0.447, whatever the distance.
                axisH = Mathf.Cos(angle) * speed;
                axisV = Mathf.Sin(angle) * speed;
            }
            else
            {
                // On the frame that activation happens, no heading is computed. The heading starts
                // on the next Update, so for that step FixedUpdate still uses the old axisH and
                // axisV (zero at first).
                if (Vector2.Distance(this.transform.position,target.transform.position) < reactionDistance)
                {
                    isActive = true;
                }
            }
        }
        else
        {
            if (isActive)
            {
                // After this, the chase restarts only if a player is found again within
                // reactionDistance.
                isActive = false;
                // Zeroed here because FixedUpdate stops writing velocity while inactive; without
                // this the last chase velocity would carry on.
                rbody.velocity = Vector2.zero;
            }
        }
    }

    private void FixedUpdate()
    {
        // The hp check keeps a dead enemy from moving again after the collision handler zeroed its
        // velocity. Update still computes a heading, but it goes unused.
        if (isActive && hp > 0)
        {
            // Set outright every physics step, so any push from a collision is replaced by the
            // chase velocity on the next step.
            rbody.velocity = new Vector2(axisH, axisV);

            // アニメーション
            if (nowAnimation != oldAnimation)
            {
                oldAnimation = nowAnimation;
                // The Animator is fetched here on each change. If no Animator is present, this
                // throws.
                GetComponent<Animator>().Play(nowAnimation);
            }
        }
    }
    void OnCollisionEnter2D(Collision2D collision)
    {
        // Only objects tagged "Arrow" do damage; all other collisions are ignored.
        if (collision.gameObject.tag == "Arrow")
        {
            // One point per collision event, however hard or long the contact.
            hp--;

            // Plays on every arrow hit, the killing one included.
            audioSource.PlayOneShot(Damagesound);

            if (hp <= 0)
            {
                audioSource.PlayOneShot(Killedsound);

                // With the circle collider off, later arrows no longer collide through it, so this
                // block does not run again during the 0.5-second wait.
                GetComponent<CircleCollider2D>().enabled = false;
                // Stops the body at once. FixedUpdate does not override this, because hp is now 0
                // or less.
                rbody.velocity = new Vector2(0f, 0f);
                GetComponent<Animator>().Play(deadAnime);
                // The object stays for 0.5 seconds while deadAnime plays, then it is destroyed.
                Destroy(gameObject,0.5f);
            }
        }
    }

    // let's attack!
    void Attack1()
    {
        // Fires one aimed shot. No method in this class calls any AttackN. transform.Find looks
        // only at direct children by name, so a child called "gate1" must exist, or reading
        // .gameObject throws.
        GameObject gate1 = this.transform.Find("gate1").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        // With no player present, nothing is spawned and no sound plays.
        if (target != null)
        {
            // This local axisH is the x gap from the gate to the player. It is separate from the
            // field of the same name, which this method leaves untouched.
            var axisH = target.transform.position.x - gate1.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - gate1.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            // A rotation about z by the aim angle, so the bullet's local x axis points at the
            // player.
            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject bullet = Instantiate(bullet1Prefab, gate1.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            // Example: gate at (0, 0), player at (3, 4). The angle is about 53.13°, giving the
            // unit vector (0.6, 0.8), and times shootSpeed1 = 5 that makes the impulse (3, 4).
            Vector3 dir = new Vector3(x, y) * shootSpeed1;

            // An impulse changes velocity at once by dir divided by the bullet's mass. With mass
            // 1, the bullet leaves at 5 units per second in the example.
            bullet.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound1);

        }
    }
    void Attack2()
    {
        // Same steps as Attack1, with gate2, bullet2Prefab and Attacksound2. Its default
        // shootSpeed2 of 15 gives three times Attack1's impulse.
        GameObject gate2 = this.transform.Find("gate2").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - gate2.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - gate2.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject bullet = Instantiate(bullet2Prefab, gate2.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed2;

            bullet.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound2);
        }
    }
    void Attack3()
    {
        // Same as Attack1, with gate3, bullet3Prefab, shootSpeed3 (default 5) and Attacksound3.
        GameObject gate3 = this.transform.Find("gate3").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - gate3.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - gate3.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject bullet = Instantiate(bullet3Prefab, gate3.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed3;

            bullet.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound3);

        }
    }
    void Attack4()
    {
        // Same as Attack1, with gate4, bullet4Prefab, shootSpeed4 (default 5) and Attacksound4.
        GameObject gate4 = this.transform.Find("gate4").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - gate4.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - gate4.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject bullet = Instantiate(bullet4Prefab, gate4.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed4;

            bullet.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound4);
        }
    }
    void Attack5()
    {
        // Same as Attack1, with gate5, bullet5Prefab, shootSpeed5 (default 15) and Attacksound5.
        GameObject gate5 = this.transform.Find("gate5").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - gate5.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - gate5.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject bullet = Instantiate(bullet5Prefab, gate5.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed5;

            bullet.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound5);

        }
    }
    void Attack6()
    {
        // Same as Attack1, with gate6, bullet6Prefab, shootSpeed6 (default 5) and Attacksound6.
        GameObject gate6 = this.transform.Find("gate6").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - gate6.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - gate6.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject bullet = Instantiate(bullet6Prefab, gate6.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed6;

            bullet.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound6);
        }
    }
    void Attack7()
    {
        // Same as Attack1, with gate7, bullet7Prefab, shootSpeed7 (default 5) and Attacksound7.
        GameObject gate7 = this.transform.Find("gate7").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - gate7.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - gate7.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject bullet = Instantiate(bullet7Prefab, gate7.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed7;

            bullet.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound7);

        }
    }
    void Attack8()
    {
        // Same as Attack1, with gate8, bullet8Prefab, shootSpeed8 (default 15) and Attacksound8.
        GameObject gate8 = this.transform.Find("gate8").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - gate8.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - gate8.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject bullet = Instantiate(bullet8Prefab, gate8.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed8;

            bullet.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound8);
        }
    }
    void Attack9()
    {
        // Same as Attack1, with gate9, bullet9Prefab, shootSpeed9 (default 5) and Attacksound9.
        GameObject gate9 = this.transform.Find("gate9").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - gate9.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - gate9.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject bullet = Instantiate(bullet9Prefab, gate9.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed9;

            bullet.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound9);

        }
    }
    void Attack10()
    {
        // Same as Attack1, with gate10, bullet10Prefab, shootSpeed10 (default 5) and
        // Attacksound10.
        GameObject gate10 = this.transform.Find("gate10").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - gate10.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - gate10.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject bullet = Instantiate(bullet10Prefab, gate10.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed10;

            bullet.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound10);
        }
    }
    void Attack11()
    {
        // Same as Attack1, with gate11, bullet11Prefab, shootSpeed11 (default 15) and
        // Attacksound11.
        GameObject gate11 = this.transform.Find("gate11").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - gate11.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - gate11.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject bullet = Instantiate(bullet11Prefab, gate11.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed11;

            bullet.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound11);
        }
    }
    void Attack12()
    {
        // Same as Attack1, with gate12, bullet12Prefab, shootSpeed12 (default 5) and
        // Attacksound12.
        GameObject gate12 = this.transform.Find("gate12").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - gate12.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - gate12.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject bullet = Instantiate(bullet12Prefab, gate12.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed12;

            bullet.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound12);
        }
    }
    void Attack13()
    {
        // Same as Attack1, with gate13, bullet13Prefab, shootSpeed13 (default 5) and
        // Attacksound13.
        GameObject gate13 = this.transform.Find("gate13").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - gate13.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - gate13.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject bullet = Instantiate(bullet13Prefab, gate13.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed13;

            bullet.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound13);

        }
    }
    void Attack14()
    {
        // Same as Attack1, with gate14, bullet14Prefab, shootSpeed14 (default 15) and
        // Attacksound14.
        GameObject gate14 = this.transform.Find("gate14").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - gate14.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - gate14.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject bullet = Instantiate(bullet14Prefab, gate14.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed14;

            bullet.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound14);
        }
    }
    void Attack15()
    {
        // Same as Attack1, with gate15, bullet15Prefab, shootSpeed15 (default 5) and
        // Attacksound15.
        GameObject gate15 = this.transform.Find("gate15").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - gate15.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - gate15.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject bullet = Instantiate(bullet15Prefab, gate15.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed15;

            bullet.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound15);

        }
    }
    void Attack16()
    {
        // Same as Attack1, with gate16, bullet16Prefab, shootSpeed16 (default 5) and
        // Attacksound16.
        GameObject gate16 = this.transform.Find("gate16").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - gate16.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - gate16.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject bullet = Instantiate(bullet16Prefab, gate16.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector3 dir = new Vector3(x, y) * shootSpeed16;

            bullet.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound16);
        }
    }
    void Attack17()
    {
        // Same as Attack1, with gate17, bullet17Prefab, shootSpeed17 (default 15) and
        // Attacksound17. The aim is taken from the gate's own position, so each gate gets its own
        // angle.
        GameObject gate17 = this.transform.Find("gate17").gameObject;

        var target = GameObject.FindGameObjectWithTag("Player");

        if (target != null)
        {
            var axisH = target.transform.position.x - gate17.transform.position.x;
            float angle = Mathf.Atan2(target.transform.position.y - gate17.transform.position.y, axisH);//Atan2で横と縦のベクトルから角度を求める
            float kakudo = angle * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0, 0, kakudo);

            GameObject bullet = Instantiate(bullet17Prefab, gate17.transform.position, q);

            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            // With the default 15, a gate at (0, 0) and a player at (3, 4) give the impulse (9,
            // 12).
            Vector3 dir = new Vector3(x, y) * shootSpeed17;

            bullet.GetComponent<Rigidbody2D>().AddForce(dir, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound17);

        }
    }
}
