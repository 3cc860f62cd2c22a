/*
 * Controls a 2D enemy with hit points that switches between an attack and an idle animation
 * depending on how far the player is, loses hit points to arrows, and fires aimed bullets from
 * child gate objects. Update looks up the object tagged Player every frame. It uses inAttack so
 * the Animator state changes only when the player crosses reactionDistance, and it does nothing
 * once hp reaches zero. OnCollisionEnter2D lowers hp on each Arrow hit and starts the death
 * sequence at zero. The seventeen AttackN methods share one aiming routine, and each reads its own
 * gate child, bullet prefab, speed and sound by the same index. All of them rely on the
 * AudioSource cached in Start.
 */
using UnityEngine;

public class PlantDController : MonoBehaviour
{
    /// <summary>
    /// Lowered by one per Arrow collision; with the default 10, the tenth arrow hit is the lethal
    /// one.
    /// </summary>
    public int hp = 10;
    /// <summary>
    /// Measured in the XY plane only; a player at exactly this distance counts as in range and
    /// starts the attack.
    /// </summary>
    public float reactionDistance = 7;
    /// <summary>
    /// Each shootSpeedN is the impulse size used only by AttackN, paired with bulletNPrefab,
    /// AttacksoundN and the child named gateN; changing one index leaves the other sixteen shots
    /// untouched.
    /// </summary>
    public float shootSpeed1 = 5;
    public float shootSpeed2 = 5;
    public float shootSpeed3 = 5;
    public float shootSpeed4 = 5;
    public float shootSpeed5 = 5;
    public float shootSpeed6 = 5;
    public float shootSpeed7 = 5;
    public float shootSpeed8 = 5;
    public float shootSpeed9 = 5;
    public float shootSpeed10 = 5;
    public float shootSpeed11 = 5;
    public float shootSpeed12 = 5;
    public float shootSpeed13 = 5;
    public float shootSpeed14 = 5;
    public float shootSpeed15 = 5;
    public float shootSpeed16 = 5;
    public float shootSpeed17 = 5;
    /// <summary>
    /// AttackN instantiates bulletNPrefab and then reads its Rigidbody2D, so a prefab without that
    /// component makes the AddForce call throw.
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
    /// True once the attack animation has been requested; Update compares it with the range test so
    /// Animator.Play runs once when the player enters or leaves range instead of every frame.
    /// </summary>
    private bool inAttack;
    /// <summary>
    /// Played through the shared audioSource by the matching AttackN; PlayOneShot lets several shot
    /// sounds overlap on that one source.
    /// </summary>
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
    /// On the lethal hit both Damagesound and Killedsound are played, the damage clip first.
    /// </summary>
    public AudioClip Killedsound;
    public AudioClip Damagesound;
    /// <summary>
    /// Cached once in Start and shared by every sound in the class; without an AudioSource on this
    /// object it stays null and the first PlayOneShot throws.
    /// </summary>
    private AudioSource audioSource;

    private void Start()
    {
        // AudioSourceを取得
        audioSource = GetComponent<AudioSource>();
    }

    /// <summary>
    /// Searches for the player every frame instead of caching it, so a player that appears or
    /// disappears later is picked up.
    /// </summary>
    void Update()
    {
        // Once hp is zero or below, this whole block is skipped, which leaves inAttack frozen and
        // keeps PlantDDead from being replaced by Idle or Attack during the delay before Destroy.
        if (hp > 0)
        {
            // "Player"タグが付いたオブジェクトを探す
            GameObject player = GameObject.FindGameObjectWithTag("Player");

            // "Player"オブジェクトが存在している場合
            if (player != null)
            {
                // Playerの位置情報を取得
                Vector3 playerPos = player.transform.position;

                // Playerとの距離を計算
                float distance = Vector2.Distance(transform.position, playerPos);

                // 距離が条件内かつ、攻撃中でない場合：攻撃アニメーションを開始
                if (distance <= reactionDistance && !inAttack)
                {
                    // 攻撃
                    inAttack = true;
                    // Example: plant at (0,0,0), player at (4,5,-10), reactionDistance 7:
                    // Vector2.Distance drops z and gives sqrt(41) ≈ 6.40, so this branch starts
                    // the attack if inAttack was false.
                    GetComponent<Animator>().Play("PlantDAttack");
                }

                // 距離が条件外かつ、攻撃中の場合：停止アニメーションを開始
                else if (distance > reactionDistance && inAttack)
                {
                    // 攻撃止め
                    inAttack = false;
                    // Only reached after the player had been in range, so leaving range is logged
                    // once per exit rather than every frame.
                    GetComponent<Animator>().Play("PlantDIdle");
                    Debug.Log("攻撃止め！");
                }
            }
            else
            {
                // プレイヤーがいない場合は常に停止アニメーション
                inAttack = false;
                // Runs every frame while no Player-tagged object exists; clearing inAttack lets
                // the attack start again once a player reappears within range.
                GetComponent<Animator>().Play("PlantDIdle");
            }
        }
    }

    /// <summary>
    /// Only the other object's tag is checked; collisions with anything else leave hp unchanged.
    /// Each contact that begins counts once, so an arrow resting against the collider costs one
    /// point, not one per frame.
    /// </summary>
    void OnCollisionEnter2D(Collision2D collision)
    {
        // "Arrow"タグが付いたオブジェクトに衝突した場合
        if (collision.gameObject.tag == "Arrow")
        {
            hp--;
            // The damage sound plays on every arrow hit, including the lethal one.
            audioSource.PlayOneShot(Damagesound);

            // HPが0の場合：死亡アニメーションを開始
            if (hp <= 0)
            {
                audioSource.PlayOneShot(Killedsound);
                // Disabling this CircleCollider2D keeps arrows from registering hits on it
                // afterwards; the object must have one, or GetComponent returns null and this line
                // throws.
                GetComponent<CircleCollider2D>().enabled = false;
                // Update stops touching the Animator once hp is zero, so this state stays until
                // the object is gone.
                GetComponent<Animator>().Play("PlantDDead");
                // Destruction waits one second so the death animation and both sounds can start
                // before the object, and its AudioSource with it, is removed.
                Destroy(this.gameObject, 1.0f);
            }
        }
    }

    /// <summary>
    /// Fires one bullet from child gate1 toward the player's current position. transform.Find with
    /// a plain name checks direct children only; if gate1 is missing, Find returns null and reading
    /// .gameObject throws even before the player check.
    /// </summary>
    void Attack1()
    {
        // このオブジェクトの子オブジェクト（gate1）を取得
        GameObject gateObject = transform.Find("gate1").gameObject;

        // "Player"タグが付いたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // "Player"が存在している場合
        if (player != null)
        {
            // Offsets are measured from the gate, not the plant's centre, so the aim matches the
            // line the bullet actually travels from its spawn point.
            float dx = player.transform.position.x - gateObject.transform.position.x;
            float dy = player.transform.position.y - gateObject.transform.position.y;
            // Atan2 covers all four quadrants and returns radians in (-π, π]; for dx=3, dy=4 it
            // gives about 0.927, which is about 53.13 degrees.
            float rad = Mathf.Atan2(dy, dx);
            float deg = rad * Mathf.Rad2Deg;
            // Rotating about z by that angle turns the bullet's local x axis toward the player.
            Quaternion bulletRotation = Quaternion.Euler(0, 0, deg);

            // 弾を生成
            GameObject bullet = Instantiate(bullet1Prefab, gateObject.transform.position, bulletRotation);

            // 速度ベクトルを作る
            float vx = Mathf.Cos(rad);
            // (cos, sin) of the same angle is a unit vector, so the speed alone sets the impulse
            // size.
            float vy = Mathf.Sin(rad);
            // With shootSpeed1 = 5 and the 3,4 example, velocity is (0.6, 0.8) × 5 = (3, 4).
            Vector3 velocity = new Vector3(vx, vy) * shootSpeed1;
            // An impulse changes the bullet's velocity once by the force divided by its
            // Rigidbody2D mass, so a mass-1 bullet leaves at 5 units per second and a heavier
            // prefab leaves slower.
            bullet.GetComponent<Rigidbody2D>().AddForce(velocity, ForceMode2D.Impulse);
            // Only reached when a bullet was spawned; with no player the method ends without sound
            // or bullet.
            audioSource.PlayOneShot(Attacksound1);
        }
    }

    /// <summary>
    /// Same aiming as Attack1 but with gate2, bullet2Prefab, shootSpeed2 and Attacksound2; the
    /// angle is computed from gate2's own position, so gates at different spots fire at different
    /// angles toward the same player.
    /// </summary>
    void Attack2()
    {
        // このオブジェクトの子オブジェクト（gate2）を取得
        GameObject gateObject = transform.Find("gate2").gameObject;

        // "Player"タグが付いたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // "Player"が存在している場合
        if (player != null)
        {
            // If the player sits exactly on gate2, dx and dy are both 0; Atan2(0, 0) returns 0, so
            // the bullet faces and flies along +x.
            float dx = player.transform.position.x - gateObject.transform.position.x;
            float dy = player.transform.position.y - gateObject.transform.position.y;
            float rad = Mathf.Atan2(dy, dx);
            float deg = rad * Mathf.Rad2Deg;
            Quaternion bulletRotation = Quaternion.Euler(0, 0, deg);

            // 弾を生成
            GameObject bullet = Instantiate(bullet2Prefab, gateObject.transform.position, bulletRotation);

            // 速度ベクトルを作る
            float vx = Mathf.Cos(rad);
            float vy = Mathf.Sin(rad);
            Vector3 velocity = new Vector3(vx, vy) * shootSpeed2;
            // Applied in the same call as Instantiate, so the bullet gets its launch speed before
            // it is simulated.
            bullet.GetComponent<Rigidbody2D>().AddForce(velocity, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound2);
        }
    }

    /// <summary>
    /// Fires from gate3 with bullet3Prefab, shootSpeed3 and Attacksound3; each call spawns exactly
    /// one new bullet and plays one sound when a player exists.
    /// </summary>
    void Attack3()
    {
        // このオブジェクトの子オブジェクト（gate3）を取得
        GameObject gateObject = transform.Find("gate3").gameObject;

        // "Player"タグが付いたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // "Player"が存在している場合
        if (player != null)
        {
            float dx = player.transform.position.x - gateObject.transform.position.x;
            float dy = player.transform.position.y - gateObject.transform.position.y;
            // Example: dx=-2, dy=0 gives π radians, 180 degrees, so the bullet is turned to face
            // and move along -x.
            float rad = Mathf.Atan2(dy, dx);
            float deg = rad * Mathf.Rad2Deg;
            Quaternion bulletRotation = Quaternion.Euler(0, 0, deg);

            // 弾を生成
            GameObject bullet = Instantiate(bullet3Prefab, gateObject.transform.position, bulletRotation);

            // 速度ベクトルを作る
            float vx = Mathf.Cos(rad);
            float vy = Mathf.Sin(rad);
            Vector3 velocity = new Vector3(vx, vy) * shootSpeed3;
            bullet.GetComponent<Rigidbody2D>().AddForce(velocity, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound3);
        }
    }

    /// <summary>
    /// Fires from gate4 with bullet4Prefab, shootSpeed4 and Attacksound4; a shootSpeed4 of 0 still
    /// spawns a bullet facing the player, but this method gives it no impulse.
    /// </summary>
    void Attack4()
    {
        // このオブジェクトの子オブジェクト（gate4）を取得
        GameObject gateObject = transform.Find("gate4").gameObject;

        // "Player"タグが付いたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // "Player"が存在している場合
        if (player != null)
        {
            float dx = player.transform.position.x - gateObject.transform.position.x;
            float dy = player.transform.position.y - gateObject.transform.position.y;
            float rad = Mathf.Atan2(dy, dx);
            float deg = rad * Mathf.Rad2Deg;
            Quaternion bulletRotation = Quaternion.Euler(0, 0, deg);

            // 弾を生成
            GameObject bullet = Instantiate(bullet4Prefab, gateObject.transform.position, bulletRotation);

            // 速度ベクトルを作る
            float vx = Mathf.Cos(rad);
            float vy = Mathf.Sin(rad);
            Vector3 velocity = new Vector3(vx, vy) * shootSpeed4;
            bullet.GetComponent<Rigidbody2D>().AddForce(velocity, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound4);
        }
    }

    /// <summary>
    /// Fires from gate5 with bullet5Prefab, shootSpeed5 and Attacksound5; a negative shootSpeed5
    /// flips the velocity, so the bullet faces the player but travels away from it.
    /// </summary>
    void Attack5()
    {
        // このオブジェクトの子オブジェクト（gate5）を取得
        GameObject gateObject = transform.Find("gate5").gameObject;

        // "Player"タグが付いたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // "Player"が存在している場合
        if (player != null)
        {
            float dx = player.transform.position.x - gateObject.transform.position.x;
            float dy = player.transform.position.y - gateObject.transform.position.y;
            float rad = Mathf.Atan2(dy, dx);
            float deg = rad * Mathf.Rad2Deg;
            Quaternion bulletRotation = Quaternion.Euler(0, 0, deg);

            // 弾を生成
            GameObject bullet = Instantiate(bullet5Prefab, gateObject.transform.position, bulletRotation);

            // 速度ベクトルを作る
            float vx = Mathf.Cos(rad);
            float vy = Mathf.Sin(rad);
            Vector3 velocity = new Vector3(vx, vy) * shootSpeed5;
            bullet.GetComponent<Rigidbody2D>().AddForce(velocity, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound5);
        }
    }

    /// <summary>
    /// Fires from gate6 with bullet6Prefab, shootSpeed6 and Attacksound6; the player's z never
    /// enters the angle, since only the x and y offsets are used.
    /// </summary>
    void Attack6()
    {
        // このオブジェクトの子オブジェクト（gate6）を取得
        GameObject gateObject = transform.Find("gate6").gameObject;

        // "Player"タグが付いたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // "Player"が存在している場合
        if (player != null)
        {
            float dx = player.transform.position.x - gateObject.transform.position.x;
            float dy = player.transform.position.y - gateObject.transform.position.y;
            float rad = Mathf.Atan2(dy, dx);
            float deg = rad * Mathf.Rad2Deg;
            Quaternion bulletRotation = Quaternion.Euler(0, 0, deg);

            // 弾を生成
            GameObject bullet = Instantiate(bullet6Prefab, gateObject.transform.position, bulletRotation);

            // 速度ベクトルを作る
            float vx = Mathf.Cos(rad);
            float vy = Mathf.Sin(rad);
            Vector3 velocity = new Vector3(vx, vy) * shootSpeed6;
            bullet.GetComponent<Rigidbody2D>().AddForce(velocity, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound6);
        }
    }

    /// <summary>
    /// Fires from gate7 with bullet7Prefab, shootSpeed7 and Attacksound7; the player is looked up
    /// again here instead of reusing Update's result, so a call made while no player exists does
    /// nothing.
    /// </summary>
    void Attack7()
    {
        // このオブジェクトの子オブジェクト（gate7）を取得
        GameObject gateObject = transform.Find("gate7").gameObject;

        // "Player"タグが付いたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // "Player"が存在している場合
        if (player != null)
        {
            float dx = player.transform.position.x - gateObject.transform.position.x;
            float dy = player.transform.position.y - gateObject.transform.position.y;
            float rad = Mathf.Atan2(dy, dx);
            float deg = rad * Mathf.Rad2Deg;
            Quaternion bulletRotation = Quaternion.Euler(0, 0, deg);

            // 弾を生成
            GameObject bullet = Instantiate(bullet7Prefab, gateObject.transform.position, bulletRotation);

            // 速度ベクトルを作る
            float vx = Mathf.Cos(rad);
            float vy = Mathf.Sin(rad);
            Vector3 velocity = new Vector3(vx, vy) * shootSpeed7;
            bullet.GetComponent<Rigidbody2D>().AddForce(velocity, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound7);
        }
    }

    /// <summary>
    /// Fires from gate8 with bullet8Prefab, shootSpeed8 and Attacksound8; hp is not read here, so
    /// the shot works the same whether the plant is alive or in its final second.
    /// </summary>
    void Attack8()
    {
        // このオブジェクトの子オブジェクト（gate8）を取得
        GameObject gateObject = transform.Find("gate8").gameObject;

        // "Player"タグが付いたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // "Player"が存在している場合
        if (player != null)
        {
            float dx = player.transform.position.x - gateObject.transform.position.x;
            float dy = player.transform.position.y - gateObject.transform.position.y;
            float rad = Mathf.Atan2(dy, dx);
            float deg = rad * Mathf.Rad2Deg;
            Quaternion bulletRotation = Quaternion.Euler(0, 0, deg);

            // 弾を生成
            GameObject bullet = Instantiate(bullet8Prefab, gateObject.transform.position, bulletRotation);

            // 速度ベクトルを作る
            float vx = Mathf.Cos(rad);
            float vy = Mathf.Sin(rad);
            Vector3 velocity = new Vector3(vx, vy) * shootSpeed8;
            bullet.GetComponent<Rigidbody2D>().AddForce(velocity, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound8);
        }
    }

    /// <summary>
    /// Fires from gate9 with bullet9Prefab, shootSpeed9 and Attacksound9; example: dx=0, dy=-3
    /// gives -π/2, or -90 degrees, so the bullet points and moves straight down.
    /// </summary>
    void Attack9()
    {
        // このオブジェクトの子オブジェクト（gate9）を取得
        GameObject gateObject = transform.Find("gate9").gameObject;

        // "Player"タグが付いたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // "Player"が存在している場合
        if (player != null)
        {
            float dx = player.transform.position.x - gateObject.transform.position.x;
            float dy = player.transform.position.y - gateObject.transform.position.y;
            float rad = Mathf.Atan2(dy, dx);
            float deg = rad * Mathf.Rad2Deg;
            Quaternion bulletRotation = Quaternion.Euler(0, 0, deg);

            // 弾を生成
            GameObject bullet = Instantiate(bullet9Prefab, gateObject.transform.position, bulletRotation);

            // 速度ベクトルを作る
            float vx = Mathf.Cos(rad);
            float vy = Mathf.Sin(rad);
            Vector3 velocity = new Vector3(vx, vy) * shootSpeed9;
            bullet.GetComponent<Rigidbody2D>().AddForce(velocity, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound9);
        }
    }

    /// <summary>
    /// Fires from gate10 with bullet10Prefab, shootSpeed10 and Attacksound10; Find matches the
    /// whole name "gate10" and not "gate1", so each gate needs its exact numbered name.
    /// </summary>
    void Attack10()
    {
        // このオブジェクトの子オブジェクト（gate10）を取得
        GameObject gateObject = transform.Find("gate10").gameObject;

        // "Player"タグが付いたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // "Player"が存在している場合
        if (player != null)
        {
            float dx = player.transform.position.x - gateObject.transform.position.x;
            float dy = player.transform.position.y - gateObject.transform.position.y;
            float rad = Mathf.Atan2(dy, dx);
            float deg = rad * Mathf.Rad2Deg;
            Quaternion bulletRotation = Quaternion.Euler(0, 0, deg);

            // 弾を生成
            GameObject bullet = Instantiate(bullet10Prefab, gateObject.transform.position, bulletRotation);

            // 速度ベクトルを作る
            float vx = Mathf.Cos(rad);
            float vy = Mathf.Sin(rad);
            Vector3 velocity = new Vector3(vx, vy) * shootSpeed10;
            bullet.GetComponent<Rigidbody2D>().AddForce(velocity, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound10);
        }
    }

    /// <summary>
    /// Fires from gate11 with bullet11Prefab, shootSpeed11 and Attacksound11; inAttack and
    /// reactionDistance are not checked, so the shot fires whenever this runs, in range or not.
    /// </summary>
    void Attack11()
    {
        // このオブジェクトの子オブジェクト（gate11）を取得
        GameObject gateObject = transform.Find("gate11").gameObject;

        // "Player"タグが付いたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // "Player"が存在している場合
        if (player != null)
        {
            float dx = player.transform.position.x - gateObject.transform.position.x;
            float dy = player.transform.position.y - gateObject.transform.position.y;
            float rad = Mathf.Atan2(dy, dx);
            float deg = rad * Mathf.Rad2Deg;
            Quaternion bulletRotation = Quaternion.Euler(0, 0, deg);

            // 弾を生成
            GameObject bullet = Instantiate(bullet11Prefab, gateObject.transform.position, bulletRotation);

            // 速度ベクトルを作る
            float vx = Mathf.Cos(rad);
            float vy = Mathf.Sin(rad);
            Vector3 velocity = new Vector3(vx, vy) * shootSpeed11;
            bullet.GetComponent<Rigidbody2D>().AddForce(velocity, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound11);
        }
    }

    /// <summary>
    /// Fires from gate12 with bullet12Prefab, shootSpeed12 and Attacksound12; gravity and drag set
    /// on the prefab's Rigidbody2D still act after the impulse, so shootSpeed12 fixes only the
    /// launch.
    /// </summary>
    void Attack12()
    {
        // このオブジェクトの子オブジェクト（gate12）を取得
        GameObject gateObject = transform.Find("gate12").gameObject;

        // "Player"タグが付いたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // "Player"が存在している場合
        if (player != null)
        {
            float dx = player.transform.position.x - gateObject.transform.position.x;
            float dy = player.transform.position.y - gateObject.transform.position.y;
            float rad = Mathf.Atan2(dy, dx);
            float deg = rad * Mathf.Rad2Deg;
            Quaternion bulletRotation = Quaternion.Euler(0, 0, deg);

            // 弾を生成
            GameObject bullet = Instantiate(bullet12Prefab, gateObject.transform.position, bulletRotation);

            // 速度ベクトルを作る
            float vx = Mathf.Cos(rad);
            float vy = Mathf.Sin(rad);
            Vector3 velocity = new Vector3(vx, vy) * shootSpeed12;
            bullet.GetComponent<Rigidbody2D>().AddForce(velocity, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound12);
        }
    }

    /// <summary>
    /// Fires from gate13 with bullet13Prefab, shootSpeed13 and Attacksound13; example: dx=-1, dy=-1
    /// gives about -2.356 radians, or -135 degrees, and a unit direction of about (-0.707, -0.707).
    /// </summary>
    void Attack13()
    {
        // このオブジェクトの子オブジェクト（gate13）を取得
        GameObject gateObject = transform.Find("gate13").gameObject;

        // "Player"タグが付いたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // "Player"が存在している場合
        if (player != null)
        {
            float dx = player.transform.position.x - gateObject.transform.position.x;
            float dy = player.transform.position.y - gateObject.transform.position.y;
            float rad = Mathf.Atan2(dy, dx);
            float deg = rad * Mathf.Rad2Deg;
            Quaternion bulletRotation = Quaternion.Euler(0, 0, deg);

            // 弾を生成
            GameObject bullet = Instantiate(bullet13Prefab, gateObject.transform.position, bulletRotation);

            // 速度ベクトルを作る
            float vx = Mathf.Cos(rad);
            float vy = Mathf.Sin(rad);
            Vector3 velocity = new Vector3(vx, vy) * shootSpeed13;
            bullet.GetComponent<Rigidbody2D>().AddForce(velocity, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound13);
        }
    }

    /// <summary>
    /// Fires from gate14 with bullet14Prefab, shootSpeed14 and Attacksound14; of the three lookups
    /// per shot, only a missing player is handled, while a missing gate or Rigidbody2D throws.
    /// </summary>
    void Attack14()
    {
        // このオブジェクトの子オブジェクト（gate14）を取得
        GameObject gateObject = transform.Find("gate14").gameObject;

        // "Player"タグが付いたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // "Player"が存在している場合
        if (player != null)
        {
            float dx = player.transform.position.x - gateObject.transform.position.x;
            float dy = player.transform.position.y - gateObject.transform.position.y;
            float rad = Mathf.Atan2(dy, dx);
            float deg = rad * Mathf.Rad2Deg;
            Quaternion bulletRotation = Quaternion.Euler(0, 0, deg);

            // 弾を生成
            GameObject bullet = Instantiate(bullet14Prefab, gateObject.transform.position, bulletRotation);

            // 速度ベクトルを作る
            float vx = Mathf.Cos(rad);
            float vy = Mathf.Sin(rad);
            Vector3 velocity = new Vector3(vx, vy) * shootSpeed14;
            bullet.GetComponent<Rigidbody2D>().AddForce(velocity, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound14);
        }
    }

    /// <summary>
    /// Fires from gate15 with bullet15Prefab, shootSpeed15 and Attacksound15; Instantiate is given
    /// no parent, so the bullet is a root object that keeps existing after the plant is destroyed.
    /// </summary>
    void Attack15()
    {
        // このオブジェクトの子オブジェクト（gate15）を取得
        GameObject gateObject = transform.Find("gate15").gameObject;

        // "Player"タグが付いたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // "Player"が存在している場合
        if (player != null)
        {
            float dx = player.transform.position.x - gateObject.transform.position.x;
            float dy = player.transform.position.y - gateObject.transform.position.y;
            float rad = Mathf.Atan2(dy, dx);
            float deg = rad * Mathf.Rad2Deg;
            Quaternion bulletRotation = Quaternion.Euler(0, 0, deg);

            // 弾を生成
            GameObject bullet = Instantiate(bullet15Prefab, gateObject.transform.position, bulletRotation);

            // 速度ベクトルを作る
            float vx = Mathf.Cos(rad);
            float vy = Mathf.Sin(rad);
            Vector3 velocity = new Vector3(vx, vy) * shootSpeed15;
            bullet.GetComponent<Rigidbody2D>().AddForce(velocity, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound15);
        }
    }

    /// <summary>
    /// Fires from gate16 with bullet16Prefab, shootSpeed16 and Attacksound16; deg only sets the
    /// rotation while the velocity uses rad directly, so facing and travel direction always agree.
    /// </summary>
    void Attack16()
    {
        // このオブジェクトの子オブジェクト（gate16）を取得
        GameObject gateObject = transform.Find("gate16").gameObject;

        // "Player"タグが付いたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // "Player"が存在している場合
        if (player != null)
        {
            float dx = player.transform.position.x - gateObject.transform.position.x;
            float dy = player.transform.position.y - gateObject.transform.position.y;
            float rad = Mathf.Atan2(dy, dx);
            float deg = rad * Mathf.Rad2Deg;
            Quaternion bulletRotation = Quaternion.Euler(0, 0, deg);

            // 弾を生成
            GameObject bullet = Instantiate(bullet16Prefab, gateObject.transform.position, bulletRotation);

            // 速度ベクトルを作る
            float vx = Mathf.Cos(rad);
            float vy = Mathf.Sin(rad);
            Vector3 velocity = new Vector3(vx, vy) * shootSpeed16;
            bullet.GetComponent<Rigidbody2D>().AddForce(velocity, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound16);
        }
    }

    /// <summary>
    /// Fires from gate17 with bullet17Prefab, shootSpeed17 and Attacksound17, the last indexed
    /// shot; another shot needs a new speed, prefab and sound field, a matching gate child and its
    /// own method.
    /// </summary>
    void Attack17()
    {
        // このオブジェクトの子オブジェクト（gate17）を取得
        GameObject gateObject = transform.Find("gate17").gameObject;

        // "Player"タグが付いたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // "Player"が存在している場合
        if (player != null)
        {
            float dx = player.transform.position.x - gateObject.transform.position.x;
            float dy = player.transform.position.y - gateObject.transform.position.y;
            float rad = Mathf.Atan2(dy, dx);
            float deg = rad * Mathf.Rad2Deg;
            Quaternion bulletRotation = Quaternion.Euler(0, 0, deg);

            // 弾を生成
            GameObject bullet = Instantiate(bullet17Prefab, gateObject.transform.position, bulletRotation);

            // 速度ベクトルを作る
            float vx = Mathf.Cos(rad);
            float vy = Mathf.Sin(rad);
            Vector3 velocity = new Vector3(vx, vy) * shootSpeed17;
            // ForceMode2D.Impulse applies the whole change at once rather than spreading it over
            // time, so the launch speed does not depend on frame or physics step length.
            bullet.GetComponent<Rigidbody2D>().AddForce(velocity, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound17);
        }
    }
}
