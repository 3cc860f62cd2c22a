/*
 * Drives a chasing enemy that wakes when an object tagged Player comes within reactionDistance,
 * then runs straight at it using one of four directional animations until that object is gone.
 * Update reads positions and stores the wanted velocity and clip in axisH, axisV and nowAnimation;
 * FixedUpdate applies them to the Rigidbody2D and switches the Animator only when the clip
 * changes. Each collision with an object tagged Arrow costs one hp, and the hit that brings hp to
 * zero stops the body, disables its CircleCollider2D, plays the death clip and destroys the object
 * half a second later. Seventeen AttackN methods each fire one projectile from a child gate toward
 * the player; none of them is called within this class.
 */
using UnityEngine;

public class KnightController : MonoBehaviour
{
    /// <summary>
    /// Each Arrow collision removes one point, so with the default of 3 the third hit is fatal.
    /// </summary>
    public int hp = 3;
    /// <summary>
    /// Length of the chase velocity in units per second, because Update scales a unit direction
    /// vector by this value.
    /// </summary>
    public float speed = 0.5f;
    /// <summary>
    /// The knight activates only when the player is strictly closer than this; once active,
    /// distance is never checked again.
    /// </summary>
    public float reactionDistance = 4f;
    /// <summary>
    /// Animator state names passed to Animator.Play; they are looked up by name, so each must match
    /// a state in the attached Animator.
    /// </summary>
    public string idleAnime = "KnightIdle";
    public string upAnime = "KnightUp";
    public string downAnime = "KnightDown";
    public string rightAnime = "KnightRight";
    public string leftAnime = "KnightLeft";
    public string deadAnime = "KnightDead";
    /// <summary>
    /// Both start empty, so the first active FixedUpdate sees a difference and plays the chosen
    /// clip; oldAnimation holds the last clip sent to the Animator.
    /// </summary>
    private string nowAnimation = "";
    private string oldAnimation = "";
    /// <summary>
    /// Written by Update each frame and read by FixedUpdate; they keep their last values while
    /// inactive but are applied only while active.
    /// </summary>
    private float axisH = 0.0f;
    private float axisV = 0.0f;

    private Rigidbody2D rbody;

    /// <summary>
    /// Set once the player comes within reactionDistance and cleared only when no Player-tagged
    /// object can be found.
    /// </summary>
    private bool isActive = false;
    public int arrangeId = 0;

    /// <summary>
    /// Prefabs, speeds and sounds share one numbering with the child gates: AttackN uses
    /// bulletNPrefab, shootSpeedN, AttacksoundN and the child named gateN. Each prefab needs a
    /// Rigidbody2D, because the attack pushes the spawned copy through it.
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
    /// Impulse magnitude for each attack; by default every third one (2, 5, 8, 11, 14, 17) is 15
    /// and the rest are 5.
    /// </summary>
    public float shootSpeed1 = 5f;
    public float shootSpeed2 = 15f;
    public float shootSpeed3 = 5f;
    public float shootSpeed4 = 5f;
    public float shootSpeed5 = 15f;
    public float shootSpeed6 = 5f;
    public float shootSpeed7 = 5f;
    public float shootSpeed8 = 15f;
    public float shootSpeed9 = 5f;
    public float shootSpeed10 = 5f;
    public float shootSpeed11 = 15f;
    public float shootSpeed12 = 5f;
    public float shootSpeed13 = 5f;
    public float shootSpeed14 = 15f;
    public float shootSpeed15 = 5f;
    public float shootSpeed16 = 5f;
    public float shootSpeed17 = 15f;

    private bool inAttack = false;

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
    /// Killedsound plays on the fatal hit together with Damagesound, which plays on every Arrow
    /// hit, including that one.
    /// </summary>
    public AudioClip Killedsound;
    public AudioClip Damagesound;
    /// <summary>
    /// All sounds go through this source as one-shots, so overlapping sounds do not cut each other
    /// off.
    /// </summary>
    private AudioSource audioSource;

    void Start()
    {
        // Both components are looked up once; Update, FixedUpdate, the collision handler and every
        // attack rely on them being present on this GameObject.
        rbody = this.GetComponent<Rigidbody2D>();
        audioSource = GetComponent<AudioSource>();
    }

    void Update()
    {

        // Looked up every frame, so the knight reacts as soon as the player object appears or is
        // removed.
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            if (isActive)
            {
                //行動オンなら目標に向かって突進する
                float target_x = player.transform.position.x - transform.position.x;
                float target_y = player.transform.position.y - transform.position.y;
                // After conversion the angle runs from -180 to 180 degrees, with 0 pointing right
                // and positive angles counterclockwise. Example: a player 2 units above the knight
                // gives 90 degrees and the up clip; a player 3 units to the left gives 180 and the
                // left clip.
                float rad = Mathf.Atan2(target_y, target_x);
                float angle = rad * Mathf.Rad2Deg;
                // The ranges split the circle into quarters centred on the axes: (-45, 45] is
                // right, (45, 135] is up, [-135, -45] is down, and anything beyond 135 or below
                // -135 is left. An angle of exactly -45 fails the first test and lands in down.
                if (angle > -45.0f && angle <= 45)
                {
                    nowAnimation = rightAnime;
                }
                else if (angle > 45.0f && angle <= 135)
                {
                    nowAnimation = upAnime;
                }
                else if (angle >= -135 && angle <= -45)
                {
                    nowAnimation = downAnime;
                }
                else
                {
                    nowAnimation = leftAnime;
                }

                // Cosine and sine of the angle form a unit vector, so the knight moves at the same
                // speed in every direction. Example: a player at 90 degrees with speed 0.5 gives
                // axisH of about 0 and axisV of 0.5. If the knight sits exactly on the player,
                // Atan2(0, 0) is 0 and it moves right at full speed.
                axisH = Mathf.Cos(rad) * speed;
                axisV = Mathf.Sin(rad) * speed;

            }
            else
            {
                //行動オフなら、目標までの距離を確認して、オンにするか判定する。
                if (Vector2.Distance(transform.position, player.transform.position) < reactionDistance)
                {
                    // The knight does not move on this frame; it starts on the next frame, when
                    // the active branch computes axisH and axisV.
                    isActive = true;
                }
            }
        }
        else
        {
            if (isActive)
            {
                // FixedUpdate stops writing velocity once the knight is inactive, so without
                // zeroing it here the body would keep sliding at its last chase velocity.
                isActive = false;
                this.rbody.velocity = Vector2.zero;

            }
        }
    }

    void FixedUpdate()
    {
        // Update keeps choosing clips after death. The hp check stops the chase velocity from
        // overwriting the stop applied on death, and stops the directional clips from replacing
        // the death clip.
        if (isActive && hp > 0)
        {
            //行動オンなら目標に向かって突進する
            Vector2 direction = new Vector2(this.axisH, this.axisV);
            // Velocity is set directly every physics step, so while the knight is active any push
            // from a collision is replaced on the next step.
            this.rbody.velocity = direction;

            // アニメーション
            if(nowAnimation != oldAnimation)
            {
                // Playing only on a change keeps the Animator from restarting the same clip on
                // every physics step.
                oldAnimation = nowAnimation;
                GetComponent<Animator>().Play(nowAnimation);
            }

        }
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        // Only collisions with objects tagged Arrow do damage; contacts with anything else are
        // ignored.
        if (collision.gameObject.tag == "Arrow")
        {
            // Every Arrow contact costs exactly one point, whatever the arrow's speed or mass.
            hp--;
            audioSource.PlayOneShot(Damagesound);

            // On death the collider is disabled so later Arrow contacts are not counted, the
            // velocity is zeroed, and the hp > 0 check in FixedUpdate keeps it at zero. Destroy
            // waits 0.5 seconds, which gives deadAnime that long on screen.
            if (hp <= 0)
            {
                //撃破されたら

                audioSource.PlayOneShot(Killedsound);

                //コライダを無効化
                GetComponent<CircleCollider2D>().enabled = false;

                //動きを止める
                this.rbody.velocity = new Vector2(0, 0);

                //消滅アニメ開始
                GetComponent<Animator>().Play(deadAnime);

                //アニメが終わったら消す
                Destroy(gameObject, 0.5f);
            }
        }
    }

    /// <summary>
    /// Fires one bullet1Prefab copy from child gate1 toward the player's current position. A child
    /// named gate1 must exist: Find returns null otherwise, and reading .gameObject then throws. If
    /// no player is found, nothing is spawned and no sound plays. This method checks neither
    /// isActive nor hp.
    /// </summary>
    void Attack1()
    {
        GameObject gate = transform.Find("gate1").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            // Aim is measured from the gate rather than the knight's centre, so the shot points at
            // the player from wherever the gate sits.
            float target_x = player.transform.position.x - gate.transform.position.x;
            float target_y = player.transform.position.y - gate.transform.position.y;
            float rad = Mathf.Atan2(target_y, target_x);
            float angle = rad * Mathf.Rad2Deg;

            // Rotating about Z by the aim angle turns the spawned bullet so its local right axis
            // points at the player.
            Quaternion q = Quaternion.Euler( 0f, 0f, angle );

            GameObject bullet = Instantiate(bullet1Prefab, gate.transform.position, q);

            float shootX = Mathf.Cos(rad);
            float shootY = Mathf.Sin(rad);

            // Example: a player 3 right and 4 up of the gate gives about 53.13 degrees, shootX 0.6
            // and shootY 0.8; with shootSpeed1 at 5 the vector is (3, 4).
            Vector3 shootVector = new Vector3(shootX, shootY) * shootSpeed1; ;//射撃ベクトル

            // An impulse changes the bullet's velocity by this vector divided by its mass, so with
            // a mass of 1 the shot leaves at shootSpeed1 units per second.
            bullet.GetComponent<Rigidbody2D>().AddForce(shootVector, ForceMode2D.Impulse);

            // The sound plays only on the path where a bullet was spawned.
            audioSource.PlayOneShot(Attacksound1);
        }
    }

    /// <summary>
    /// Same steps as Attack1 with gate2, bullet2Prefab, shootSpeed2 and Attacksound2. Example: a
    /// player straight below gate2 gives -90 degrees, so the bullet is rotated -90 and pushed with
    /// (0, -15) at the default speed of 15.
    /// </summary>
    void Attack2()
    {
        GameObject gate = transform.Find("gate2").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float target_x = player.transform.position.x - gate.transform.position.x;
            float target_y = player.transform.position.y - gate.transform.position.y;
            float rad = Mathf.Atan2(target_y, target_x);
            float angle = rad * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0f, 0f, angle);

            GameObject bullet = Instantiate(bullet2Prefab, gate.transform.position, q);

            float shootX = Mathf.Cos(rad);
            float shootY = Mathf.Sin(rad);

            Vector3 shootVector = new Vector3(shootX, shootY) * shootSpeed2; ;//射撃ベクトル

            bullet.GetComponent<Rigidbody2D>().AddForce(shootVector, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound2);
        }
    }

    /// <summary>
    /// Uses gate3 and its matching prefab, speed and sound. Example: a player directly to the left
    /// gives Atan2(0, negative), which is 180 degrees, and an impulse of (-5, 0) at the default
    /// speed of 5.
    /// </summary>
    void Attack3()
    {
        GameObject gate = transform.Find("gate3").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float target_x = player.transform.position.x - gate.transform.position.x;
            float target_y = player.transform.position.y - gate.transform.position.y;
            float rad = Mathf.Atan2(target_y, target_x);
            float angle = rad * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0f, 0f, angle);

            GameObject bullet = Instantiate(bullet3Prefab, gate.transform.position, q);

            float shootX = Mathf.Cos(rad);
            float shootY = Mathf.Sin(rad);

            Vector3 shootVector = new Vector3(shootX, shootY) * shootSpeed3; ;//射撃ベクトル

            bullet.GetComponent<Rigidbody2D>().AddForce(shootVector, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound3);
        }
    }

    /// <summary>
    /// Uses gate4. Example: a player straight above the gate gives 90 degrees and an impulse of (0,
    /// 5).
    /// </summary>
    void Attack4()
    {
        GameObject gate = transform.Find("gate4").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float target_x = player.transform.position.x - gate.transform.position.x;
            float target_y = player.transform.position.y - gate.transform.position.y;
            float rad = Mathf.Atan2(target_y, target_x);
            float angle = rad * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0f, 0f, angle);

            GameObject bullet = Instantiate(bullet4Prefab, gate.transform.position, q);

            float shootX = Mathf.Cos(rad);
            float shootY = Mathf.Sin(rad);

            Vector3 shootVector = new Vector3(shootX, shootY) * shootSpeed4; ;//射撃ベクトル

            bullet.GetComponent<Rigidbody2D>().AddForce(shootVector, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound4);
        }
    }

    /// <summary>
    /// Uses gate5. Example: a player 4 right and 3 down gives about -36.87 degrees, cosine 0.8 and
    /// sine -0.6; times 15 this is (12, -9).
    /// </summary>
    void Attack5()
    {
        GameObject gate = transform.Find("gate5").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float target_x = player.transform.position.x - gate.transform.position.x;
            float target_y = player.transform.position.y - gate.transform.position.y;
            float rad = Mathf.Atan2(target_y, target_x);
            float angle = rad * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0f, 0f, angle);

            GameObject bullet = Instantiate(bullet5Prefab, gate.transform.position, q);

            float shootX = Mathf.Cos(rad);
            float shootY = Mathf.Sin(rad);

            Vector3 shootVector = new Vector3(shootX, shootY) * shootSpeed5; ;//射撃ベクトル

            bullet.GetComponent<Rigidbody2D>().AddForce(shootVector, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound5);
        }
    }

    /// <summary>
    /// Uses gate6. Example: a player equally far right and up gives 45 degrees; cosine and sine are
    /// both about 0.707, so the impulse is about (3.54, 3.54), whose length is still 5.
    /// </summary>
    void Attack6()
    {
        GameObject gate = transform.Find("gate6").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float target_x = player.transform.position.x - gate.transform.position.x;
            float target_y = player.transform.position.y - gate.transform.position.y;
            float rad = Mathf.Atan2(target_y, target_x);
            float angle = rad * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0f, 0f, angle);

            GameObject bullet = Instantiate(bullet6Prefab, gate.transform.position, q);

            float shootX = Mathf.Cos(rad);
            float shootY = Mathf.Sin(rad);

            Vector3 shootVector = new Vector3(shootX, shootY) * shootSpeed6; ;//射撃ベクトル

            bullet.GetComponent<Rigidbody2D>().AddForce(shootVector, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound6);
        }
    }

    /// <summary>
    /// Uses gate7. Example: a player 1 left and 1 down gives -135 degrees and an impulse of about
    /// (-3.54, -3.54).
    /// </summary>
    void Attack7()
    {
        GameObject gate = transform.Find("gate7").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float target_x = player.transform.position.x - gate.transform.position.x;
            float target_y = player.transform.position.y - gate.transform.position.y;
            float rad = Mathf.Atan2(target_y, target_x);
            float angle = rad * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0f, 0f, angle);

            GameObject bullet = Instantiate(bullet7Prefab, gate.transform.position, q);

            float shootX = Mathf.Cos(rad);
            float shootY = Mathf.Sin(rad);

            Vector3 shootVector = new Vector3(shootX, shootY) * shootSpeed7; ;//射撃ベクトル

            bullet.GetComponent<Rigidbody2D>().AddForce(shootVector, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound7);
        }
    }

    /// <summary>
    /// Uses gate8. Example: a player directly to the right gives 0 degrees, so the bullet keeps its
    /// unrotated orientation and is pushed with (15, 0).
    /// </summary>
    void Attack8()
    {
        GameObject gate = transform.Find("gate8").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float target_x = player.transform.position.x - gate.transform.position.x;
            float target_y = player.transform.position.y - gate.transform.position.y;
            float rad = Mathf.Atan2(target_y, target_x);
            float angle = rad * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0f, 0f, angle);

            GameObject bullet = Instantiate(bullet8Prefab, gate.transform.position, q);

            float shootX = Mathf.Cos(rad);
            float shootY = Mathf.Sin(rad);

            Vector3 shootVector = new Vector3(shootX, shootY) * shootSpeed8; ;//射撃ベクトル

            bullet.GetComponent<Rigidbody2D>().AddForce(shootVector, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound8);
        }
    }

    /// <summary>
    /// Uses gate9. Example: if the player stands exactly on the gate, Atan2(0, 0) is 0, so the
    /// bullet still fires to the right with (5, 0).
    /// </summary>
    void Attack9()
    {
        GameObject gate = transform.Find("gate9").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float target_x = player.transform.position.x - gate.transform.position.x;
            float target_y = player.transform.position.y - gate.transform.position.y;
            float rad = Mathf.Atan2(target_y, target_x);
            float angle = rad * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0f, 0f, angle);

            GameObject bullet = Instantiate(bullet9Prefab, gate.transform.position, q);

            float shootX = Mathf.Cos(rad);
            float shootY = Mathf.Sin(rad);

            Vector3 shootVector = new Vector3(shootX, shootY) * shootSpeed9; ;//射撃ベクトル

            bullet.GetComponent<Rigidbody2D>().AddForce(shootVector, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound9);
        }
    }

    /// <summary>
    /// Uses gate10. Example: a player 3 left and 4 up gives about 126.87 degrees, cosine -0.6 and
    /// sine 0.8, and an impulse of (-3, 4).
    /// </summary>
    void Attack10()
    {
        GameObject gate = transform.Find("gate10").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float target_x = player.transform.position.x - gate.transform.position.x;
            float target_y = player.transform.position.y - gate.transform.position.y;
            float rad = Mathf.Atan2(target_y, target_x);
            float angle = rad * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0f, 0f, angle);

            GameObject bullet = Instantiate(bullet10Prefab, gate.transform.position, q);

            float shootX = Mathf.Cos(rad);
            float shootY = Mathf.Sin(rad);

            Vector3 shootVector = new Vector3(shootX, shootY) * shootSpeed10; ;//射撃ベクトル

            bullet.GetComponent<Rigidbody2D>().AddForce(shootVector, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound10);
        }
    }

    /// <summary>
    /// Uses gate11. Example: a player 3 left and 4 down gives about -126.87 degrees; at the default
    /// speed of 15 the impulse is (-9, -12).
    /// </summary>
    void Attack11()
    {
        GameObject gate = transform.Find("gate11").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float target_x = player.transform.position.x - gate.transform.position.x;
            float target_y = player.transform.position.y - gate.transform.position.y;
            float rad = Mathf.Atan2(target_y, target_x);
            float angle = rad * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0f, 0f, angle);

            GameObject bullet = Instantiate(bullet11Prefab, gate.transform.position, q);

            float shootX = Mathf.Cos(rad);
            float shootY = Mathf.Sin(rad);

            Vector3 shootVector = new Vector3(shootX, shootY) * shootSpeed11; ;//射撃ベクトル

            bullet.GetComponent<Rigidbody2D>().AddForce(shootVector, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound11);
        }
    }

    /// <summary>
    /// Uses gate12; the spawn point and the aim origin both come from this gate, so moving it
    /// changes both together. Example: a player 4 left and 3 up gives about 143.13 degrees and an
    /// impulse of (-4, 3).
    /// </summary>
    void Attack12()
    {
        GameObject gate = transform.Find("gate12").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float target_x = player.transform.position.x - gate.transform.position.x;
            float target_y = player.transform.position.y - gate.transform.position.y;
            float rad = Mathf.Atan2(target_y, target_x);
            float angle = rad * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0f, 0f, angle);

            GameObject bullet = Instantiate(bullet12Prefab, gate.transform.position, q);

            float shootX = Mathf.Cos(rad);
            float shootY = Mathf.Sin(rad);

            Vector3 shootVector = new Vector3(shootX, shootY) * shootSpeed12; ;//射撃ベクトル

            bullet.GetComponent<Rigidbody2D>().AddForce(shootVector, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound12);
        }
    }

    /// <summary>
    /// Uses gate13. Example: a player 4 right and 3 up gives about 36.87 degrees and an impulse of
    /// (4, 3).
    /// </summary>
    void Attack13()
    {
        GameObject gate = transform.Find("gate13").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float target_x = player.transform.position.x - gate.transform.position.x;
            float target_y = player.transform.position.y - gate.transform.position.y;
            float rad = Mathf.Atan2(target_y, target_x);
            float angle = rad * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0f, 0f, angle);

            GameObject bullet = Instantiate(bullet13Prefab, gate.transform.position, q);

            float shootX = Mathf.Cos(rad);
            float shootY = Mathf.Sin(rad);

            Vector3 shootVector = new Vector3(shootX, shootY) * shootSpeed13; ;//射撃ベクトル

            bullet.GetComponent<Rigidbody2D>().AddForce(shootVector, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound13);
        }
    }

    /// <summary>
    /// Uses gate14. Example: a player 3 right and 4 down gives about -53.13 degrees, cosine 0.6 and
    /// sine -0.8; at 15 the impulse is (9, -12).
    /// </summary>
    void Attack14()
    {
        GameObject gate = transform.Find("gate14").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float target_x = player.transform.position.x - gate.transform.position.x;
            float target_y = player.transform.position.y - gate.transform.position.y;
            float rad = Mathf.Atan2(target_y, target_x);
            float angle = rad * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0f, 0f, angle);

            GameObject bullet = Instantiate(bullet14Prefab, gate.transform.position, q);

            float shootX = Mathf.Cos(rad);
            float shootY = Mathf.Sin(rad);

            Vector3 shootVector = new Vector3(shootX, shootY) * shootSpeed14; ;//射撃ベクトル

            bullet.GetComponent<Rigidbody2D>().AddForce(shootVector, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound14);
        }
    }

    /// <summary>
    /// Uses gate15. Example: a player 4 left and 3 down gives about -143.13 degrees and an impulse
    /// of (-4, -3).
    /// </summary>
    void Attack15()
    {
        GameObject gate = transform.Find("gate15").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float target_x = player.transform.position.x - gate.transform.position.x;
            float target_y = player.transform.position.y - gate.transform.position.y;
            float rad = Mathf.Atan2(target_y, target_x);
            float angle = rad * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0f, 0f, angle);

            GameObject bullet = Instantiate(bullet15Prefab, gate.transform.position, q);

            float shootX = Mathf.Cos(rad);
            float shootY = Mathf.Sin(rad);

            Vector3 shootVector = new Vector3(shootX, shootY) * shootSpeed15; ;//射撃ベクトル

            bullet.GetComponent<Rigidbody2D>().AddForce(shootVector, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound15);
        }
    }

    /// <summary>
    /// Uses gate16. Example: a player 1 right and about 1.732 up gives 60 degrees, cosine 0.5 and
    /// sine about 0.866, and an impulse of about (2.5, 4.33).
    /// </summary>
    void Attack16()
    {
        GameObject gate = transform.Find("gate16").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float target_x = player.transform.position.x - gate.transform.position.x;
            float target_y = player.transform.position.y - gate.transform.position.y;
            float rad = Mathf.Atan2(target_y, target_x);
            float angle = rad * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0f, 0f, angle);

            GameObject bullet = Instantiate(bullet16Prefab, gate.transform.position, q);

            float shootX = Mathf.Cos(rad);
            float shootY = Mathf.Sin(rad);

            Vector3 shootVector = new Vector3(shootX, shootY) * shootSpeed16; ;//射撃ベクトル

            bullet.GetComponent<Rigidbody2D>().AddForce(shootVector, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound16);
        }
    }

    /// <summary>
    /// Uses gate17. Example: a player 2 left of the gate gives 180 degrees and an impulse of (-15,
    /// 0) at the default speed. Each call spawns a new bullet, and this class never removes the
    /// bullets it spawns.
    /// </summary>
    void Attack17()
    {
        GameObject gate = transform.Find("gate17").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float target_x = player.transform.position.x - gate.transform.position.x;
            float target_y = player.transform.position.y - gate.transform.position.y;
            float rad = Mathf.Atan2(target_y, target_x);
            float angle = rad * Mathf.Rad2Deg;

            Quaternion q = Quaternion.Euler(0f, 0f, angle);

            GameObject bullet = Instantiate(bullet17Prefab, gate.transform.position, q);

            float shootX = Mathf.Cos(rad);
            float shootY = Mathf.Sin(rad);

            Vector3 shootVector = new Vector3(shootX, shootY) * shootSpeed17; ;//射撃ベクトル

            bullet.GetComponent<Rigidbody2D>().AddForce(shootVector, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound17);
        }
    }
}
