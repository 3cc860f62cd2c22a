/*
 * Drives a 2D enemy that wakes when a Player-tagged object comes within reactionDistance, then
 * chases it and faces it with one of four directional animations. It loses HP on Arrow collisions
 * and can spawn bullets aimed at the player. Update finds the player every frame and writes the
 * shared fields isActive, axisH, axisV and nowAnimation; FixedUpdate reads them to set the
 * Rigidbody2D velocity and to switch animation only when the name changes. OnCollisionEnter2D
 * lowers hp, and once hp reaches zero FixedUpdate stops driving the body, so the zero velocity and
 * dead animation set on death stay in place until the object is destroyed.
 */
using UnityEngine;

public class YumigirlController : MonoBehaviour
{
    // 移動入力
    private float axisH = 0.0f;
    /// <summary>
    /// Written in Update and applied in FixedUpdate; together they form a vector of length speed
    /// that points at the player.
    /// </summary>
    private float axisV = 0.0f;


    //Rigidbodyコンポーネント
    Rigidbody2D rbody;

    //移動速度
    public float speed = 0.5f;

    //Playerとの距離
    public float reactionDistance = 4.0f;

    //HP
    public int hp = 3;

    /// <summary>
    /// Names passed straight to Animator.Play, so each must match a state name in the attached
    /// Animator.
    /// </summary>
    public string idleAnime = "YumiDown";
    public string upAnime = "YumiUp";
    public string downAnime = "YumiDown";
    public string rightAnime = "YumiRight";
    public string leftAnime = "YumiLeft";
    public string deadAnime = "YumiDead";

    /// <summary>
    /// nowAnimation is chosen in Update, and oldAnimation holds what FixedUpdate last played.
    /// Because oldAnimation starts empty, the first active physics step always calls Play.
    /// </summary>
    string nowAnimation = "";
    string oldAnimation = "";

    // アクティブ状態
    private bool isActive = false;

    //砲台のarrangeId
    public int arrangeId;

    //弾のプレハブ
    public GameObject bullet1Prefab;
    /// <summary>
    /// Prefab N is spawned only by AttackN. Each prefab needs a Rigidbody2D, because the attack
    /// method adds force to it right after Instantiate.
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

    //弾の速度
    public float shootSpeed1 = 5.0f;
    /// <summary>
    /// Size of the impulse given to the matching bullet. With ForceMode2D.Impulse the launch speed
    /// is this value divided by the bullet's mass, so 15 on a mass of 1 gives 15 units per second.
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

    // 攻撃中フラグ
    private bool inAttack = false;

    //音声
    public AudioClip Attacksound1;
    /// <summary>
    /// Of the twelve attack clips, only Attacksound1 is played, by Attack2. Damagesound and
    /// Killedsound are played from the collision handler.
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
    public AudioClip Damagesound;
    public AudioClip Killedsound;
    /// <summary>
    /// Taken from this object in Start; PlayOneShot lets the damage and kill clips overlap on the
    /// same hit.
    /// </summary>
    AudioSource audioSource;


    /// <summary>
    /// Caches the Rigidbody2D and AudioSource once. Later methods use them without a null check, so
    /// both components must be on this object.
    /// </summary>
    void Start()
    {
        // Rigidbodyコンポーネント取得
        this.rbody = GetComponent<Rigidbody2D>();

        audioSource = GetComponent<AudioSource>();
    }

    /// <summary>
    /// Looks the player up by tag on every frame, so a player that is destroyed or loses its tag is
    /// noticed on the next frame.
    /// </summary>
    void Update()
    {
        // プレイヤーを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // プレイヤーが見つかっているなら…
        if (player != null)
        {
            // アクティブ状態なら…
            if (this.isActive)
            {
                // プレイヤーを差す方向を計算
                float dx = player.transform.position.x - this.transform.position.x;
                // The offset is taken from this body's own position; the attack methods measure
                // from their gate child instead.
                float dy = player.transform.position.y - this.transform.position.y;
                // Atan2 returns radians from -π to π, counted counterclockwise from +x. A player
                // straight below, with dx=0 and dy=-2, gives -π/2, which is -90 degrees.
                float rad = Mathf.Atan2(dy, dx);
                // Degrees are only used to pick the facing sector; movement below keeps using rad.
                float degree = rad * Mathf.Rad2Deg;


                // Splits the circle into four 90-degree sectors: (-45,45] right, (45,135] up,
                // [-135,-45] down, and left for anything above 135 or below -135.
                if (degree > -45 && degree <= 45)
                {
                    // A player level with the enemy and to its right gives 0 degrees and ends
                    // here.
                    nowAnimation = rightAnime;
                }
                else if (degree > 45 && degree <= 135)
                {
                    // Exactly 45 is taken by the first branch, so this sector starts just above 45
                    // and includes 135.
                    nowAnimation = upAnime;
                }
                else if (degree >= -135 && degree <= -45)
                {
                    // Exactly -45 lands here, not on the right, because the first test excludes
                    // it.
                    nowAnimation = downAnime;
                }
                else
                {
                    // Covers both ends of the Atan2 range, for example 180 for a player directly
                    // to the left, or -170.
                    nowAnimation = leftAnime;
                }

                // 移動用の変数に値を代入
                this.axisH = Mathf.Cos(rad) * this.speed;
                // Cos and sin of one angle form a unit direction, so the chase speed equals speed
                // in every direction; rad = 0 with the default speed gives (0.5, 0).
                this.axisV = Mathf.Sin(rad) * this.speed;
            }
            // 非アクティブ状態なら…
            else
            {
                // プレイヤーとの距離が反応可能距離未満なら…
                float distance = Vector2.Distance(this.transform.position, player.transform.position);
                // Uses a strict less-than, so at exactly reactionDistance the enemy stays asleep.
                // Direction and axis values are only computed on the active branch, so chasing
                // starts on the next frame. Once active, it stays active while a player exists,
                // even out of range.
                if (distance < this.reactionDistance)
                {
                    // アクティブにする
                    this.isActive = true;
                }
            }
        }
        // プレイヤーが見つからなかった場合は…
        else
        {
            // Stops the body only if it was active. axisH and axisV keep their last values, but
            // FixedUpdate ignores them until the enemy wakes again.
            if (this.isActive)
            {
                // 非アクティブ状態にする
                this.isActive = false;

                // 慣性を無視して即座に停止する
                this.rbody.velocity = Vector2.zero;
            }
        }
    }

    /// <summary>
    /// Applies Update's results on the physics step, so movement does not depend on frame rate.
    /// </summary>
    void FixedUpdate()
    {
        // The hp check keeps a dying enemy from being moved again or from having its dead
        // animation replaced by a walk animation during the 0.5 s before it is destroyed.
        if (this.isActive && hp > 0)
        {
            // Velocity is overwritten rather than added to, so collision pushes are cancelled on
            // the next step while the enemy chases.
            this.rbody.velocity = new Vector2(this.axisH, this.axisV);

            // Calls Play only when the facing sector changes, rather than on every physics step.
            if (nowAnimation != oldAnimation)
            {
                // Recorded before Play so that the next step compares against the state just
                // requested.
                oldAnimation = nowAnimation;
                // The Animator is looked up on each change rather than cached in Start.
                GetComponent<Animator>().Play(nowAnimation);
            }
        }
    }

    // Arrowに接触時
    void OnCollisionEnter2D(Collision2D collision)
    {
        // Arrowに触れた場合、HPを減らし、0になったら死滅
        if (collision.gameObject.tag == "Arrow")
        {
            // Every Arrow-tagged contact removes one point; with the default hp of 3, the third
            // hit kills.
            this.hp--;
            // Also plays on the killing hit, followed right after by Killedsound.
            this.audioSource.PlayOneShot(Damagesound);

            // HPはゼロ以下になると、、、
            if (this.hp <= 0)
            {
                // 倒したSE
                this.audioSource.PlayOneShot(Killedsound);

                // 当たり判定を消す
                GetComponent<CircleCollider2D>().enabled = false;

                // 移動を止める
                this.rbody.velocity = new Vector2(0, 0);

                // アニメーションを再生
                GetComponent<Animator>().Play(deadAnime);

                // 倒したら、0.5秒後に自分を消去
                Destroy(this.gameObject, 0.5f);
            }
        }
    }

    //攻撃弾
    void Attack1()
    {
        //弾の発射位置を設定（1ゲート）
        GameObject gate1 = transform.Find("gate1").gameObject;

        // プレイヤーを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // プレイヤーが見つかっているなら…
        if (player != null)
        {
            // プレイヤーを差す方向を計算
            float dx = player.transform.position.x - gate1.transform.position.x;
            // Aim is measured from gate1, the spawn point, so the bullet flies straight at the
            // player from where it appears. The gate1 child is looked up before the player check,
            // so it must exist even when no player is found.
            float dy = player.transform.position.y - gate1.transform.position.y;
            // Same angle method as in Update: a player above and to the right at (3,3) from the
            // gate gives π/4, or 45 degrees.
            float rad = Mathf.Atan2(dy, dx);
            // Degrees feed Quaternion.Euler, so the bullet sprite is turned to face along its
            // path.
            float degree = rad * Mathf.Rad2Deg;

            // Z軸回転が指定された弾のプレハブの弾を作成
            Quaternion rotation = Quaternion.Euler(0, 0, degree);

            //弾の発射
            GameObject bullet = Instantiate(bullet1Prefab, gate1.transform.position, rotation);

            //砲台からプレイヤに進む方向と速さを計算
            float cos = Mathf.Cos(rad);
            // Cos and sin form a unit vector, so shootSpeed1 alone sets the impulse size.
            float sin = Mathf.Sin(rad);
            // The Vector3 has z = 0; AddForce on a Rigidbody2D takes only x and y.
            Vector3 force = new Vector3(cos, sin) * shootSpeed1;

            //進行方向のベクトルを与えて発射
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
        }
    }
    /// <summary>
    /// Same as Attack1, but uses gate2, bullet2Prefab and shootSpeed2. It is the only attack method
    /// that also plays a sound.
    /// </summary>
    void Attack2()
    {
        //弾の発射位置を設定（2ゲート）
        GameObject gate2 = transform.Find("gate2").gameObject;

        // プレイヤーを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // プレイヤーが見つかっているなら…
        if (player != null)
        {
            // プレイヤーを差す方向を計算
            float dx = player.transform.position.x - gate2.transform.position.x;
            float dy = player.transform.position.y - gate2.transform.position.y;
            float rad = Mathf.Atan2(dy, dx);
            float degree = rad * Mathf.Rad2Deg;

            // Z軸回転が指定された弾のプレハブの弾を作成
            Quaternion rotation = Quaternion.Euler(0, 0, degree);

            //弾の発射
            GameObject bullet = Instantiate(bullet2Prefab, gate2.transform.position, rotation);

            //砲台からプレイヤに進む方向と速さを計算
            float cos = Mathf.Cos(rad);
            float sin = Mathf.Sin(rad);
            // With the default shootSpeed2 of 15, this bullet gets three times the impulse of
            // Attack1's.
            Vector3 force = new Vector3(cos, sin) * shootSpeed2;

            //進行方向のベクトルを与えて発射
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);

            // 攻撃SE
            this.audioSource.PlayOneShot(Attacksound1);
        }
    }
    /// <summary>
    /// Same aimed launch from the gate3 child, using bullet3Prefab and shootSpeed3.
    /// </summary>
    void Attack3()
    {
        //弾の発射位置を設定（3ゲート）
        GameObject gate3 = transform.Find("gate3").gameObject;

        // プレイヤーを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // プレイヤーが見つかっているなら…
        if (player != null)
        {
            // プレイヤーを差す方向を計算
            float dx = player.transform.position.x - gate3.transform.position.x;
            // The offset is measured from gate3, so its angle can differ from the one Update uses
            // for facing.
            float dy = player.transform.position.y - gate3.transform.position.y;
            float rad = Mathf.Atan2(dy, dx);
            float degree = rad * Mathf.Rad2Deg;

            // Z軸回転が指定された弾のプレハブの弾を作成
            Quaternion rotation = Quaternion.Euler(0, 0, degree);

            //弾の発射
            GameObject bullet = Instantiate(bullet3Prefab, gate3.transform.position, rotation);

            //砲台からプレイヤに進む方向と速さを計算
            float cos = Mathf.Cos(rad);
            float sin = Mathf.Sin(rad);
            Vector3 force = new Vector3(cos, sin) * shootSpeed3;

            //進行方向のベクトルを与えて発射
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
        }
    }
    /// <summary>
    /// Same aimed launch from the gate4 child, using bullet4Prefab and shootSpeed4.
    /// </summary>
    void Attack4()
    {
        //弾の発射位置を設定（4ゲート）
        GameObject gate4 = transform.Find("gate4").gameObject;

        // プレイヤーを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // プレイヤーが見つかっているなら…
        if (player != null)
        {
            // プレイヤーを差す方向を計算
            float dx = player.transform.position.x - gate4.transform.position.x;
            float dy = player.transform.position.y - gate4.transform.position.y;
            float rad = Mathf.Atan2(dy, dx);
            float degree = rad * Mathf.Rad2Deg;

            // Z軸回転が指定された弾のプレハブの弾を作成
            Quaternion rotation = Quaternion.Euler(0, 0, degree);

            //弾の発射
            GameObject bullet = Instantiate(bullet4Prefab, gate4.transform.position, rotation);

            //砲台からプレイヤに進む方向と速さを計算
            float cos = Mathf.Cos(rad);
            float sin = Mathf.Sin(rad);
            Vector3 force = new Vector3(cos, sin) * shootSpeed4;

            //進行方向のベクトルを与えて発射
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
        }
    }
    /// <summary>
    /// Attack5 through Attack12 all spawn from gate4 and differ only in prefab and impulse size. By
    /// default Attack5, Attack8 and Attack11 use 15, and the rest use 5.
    /// </summary>
    void Attack5()
    {
        //弾の発射位置を設定（4ゲート）
        GameObject gate4 = transform.Find("gate4").gameObject;

        // プレイヤーを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // プレイヤーが見つかっているなら…
        if (player != null)
        {
            // プレイヤーを差す方向を計算
            float dx = player.transform.position.x - gate4.transform.position.x;
            float dy = player.transform.position.y - gate4.transform.position.y;
            float rad = Mathf.Atan2(dy, dx);
            float degree = rad * Mathf.Rad2Deg;

            // Z軸回転が指定された弾のプレハブの弾を作成
            Quaternion rotation = Quaternion.Euler(0, 0, degree);

            //弾の発射
            GameObject bullet = Instantiate(bullet5Prefab, gate4.transform.position, rotation);

            //砲台からプレイヤに進む方向と速さを計算
            float cos = Mathf.Cos(rad);
            float sin = Mathf.Sin(rad);
            // At the default of 15, this bullet launches three times faster than Attack4's bullet
            // from the same gate, if the prefab masses are equal.
            Vector3 force = new Vector3(cos, sin) * shootSpeed5;

            //進行方向のベクトルを与えて発射
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
        }
    }
    /// <summary>
    /// gate4 launch with bullet6Prefab; the default impulse is 5.
    /// </summary>
    void Attack6()
    {
        //弾の発射位置を設定（4ゲート）
        GameObject gate4 = transform.Find("gate4").gameObject;

        // プレイヤーを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // プレイヤーが見つかっているなら…
        if (player != null)
        {
            // プレイヤーを差す方向を計算
            float dx = player.transform.position.x - gate4.transform.position.x;
            float dy = player.transform.position.y - gate4.transform.position.y;
            float rad = Mathf.Atan2(dy, dx);
            float degree = rad * Mathf.Rad2Deg;

            // Z軸回転が指定された弾のプレハブの弾を作成
            Quaternion rotation = Quaternion.Euler(0, 0, degree);

            //弾の発射
            GameObject bullet = Instantiate(bullet6Prefab, gate4.transform.position, rotation);

            //砲台からプレイヤに進む方向と速さを計算
            float cos = Mathf.Cos(rad);
            float sin = Mathf.Sin(rad);
            // shootSpeed6 scales the unit direction to the impulse magnitude.
            Vector3 force = new Vector3(cos, sin) * shootSpeed6;

            //進行方向のベクトルを与えて発射
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
        }
    }
    /// <summary>
    /// gate4 launch with bullet7Prefab and shootSpeed7.
    /// </summary>
    void Attack7()
    {
        //弾の発射位置を設定（4ゲート）
        GameObject gate4 = transform.Find("gate4").gameObject;

        // プレイヤーを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // プレイヤーが見つかっているなら…
        if (player != null)
        {
            // プレイヤーを差す方向を計算
            float dx = player.transform.position.x - gate4.transform.position.x;
            float dy = player.transform.position.y - gate4.transform.position.y;
            float rad = Mathf.Atan2(dy, dx);
            float degree = rad * Mathf.Rad2Deg;

            // Z軸回転が指定された弾のプレハブの弾を作成
            Quaternion rotation = Quaternion.Euler(0, 0, degree);

            //弾の発射
            GameObject bullet = Instantiate(bullet7Prefab, gate4.transform.position, rotation);

            //砲台からプレイヤに進む方向と速さを計算
            float cos = Mathf.Cos(rad);
            float sin = Mathf.Sin(rad);
            // The direction is recomputed at call time, so each call aims at the player's current
            // position.
            Vector3 force = new Vector3(cos, sin) * shootSpeed7;

            //進行方向のベクトルを与えて発射
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
        }
    }
    /// <summary>
    /// gate4 launch with bullet8Prefab; the default shootSpeed8 is 15.
    /// </summary>
    void Attack8()
    {
        //弾の発射位置を設定（4ゲート）
        GameObject gate4 = transform.Find("gate4").gameObject;

        // プレイヤーを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // プレイヤーが見つかっているなら…
        if (player != null)
        {
            // プレイヤーを差す方向を計算
            float dx = player.transform.position.x - gate4.transform.position.x;
            float dy = player.transform.position.y - gate4.transform.position.y;
            float rad = Mathf.Atan2(dy, dx);
            float degree = rad * Mathf.Rad2Deg;

            // Z軸回転が指定された弾のプレハブの弾を作成
            Quaternion rotation = Quaternion.Euler(0, 0, degree);

            //弾の発射
            GameObject bullet = Instantiate(bullet8Prefab, gate4.transform.position, rotation);

            //砲台からプレイヤに進む方向と速さを計算
            float cos = Mathf.Cos(rad);
            float sin = Mathf.Sin(rad);
            // With mass 1, the default gives the bullet a speed of 15 units per second.
            Vector3 force = new Vector3(cos, sin) * shootSpeed8;

            //進行方向のベクトルを与えて発射
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
        }
    }
    /// <summary>
    /// gate4 launch with bullet9Prefab and shootSpeed9.
    /// </summary>
    void Attack9()
    {
        //弾の発射位置を設定（4ゲート）
        GameObject gate4 = transform.Find("gate4").gameObject;

        // プレイヤーを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // プレイヤーが見つかっているなら…
        if (player != null)
        {
            // プレイヤーを差す方向を計算
            float dx = player.transform.position.x - gate4.transform.position.x;
            float dy = player.transform.position.y - gate4.transform.position.y;
            float rad = Mathf.Atan2(dy, dx);
            float degree = rad * Mathf.Rad2Deg;

            // Z軸回転が指定された弾のプレハブの弾を作成
            Quaternion rotation = Quaternion.Euler(0, 0, degree);

            //弾の発射
            GameObject bullet = Instantiate(bullet9Prefab, gate4.transform.position, rotation);

            //砲台からプレイヤに進む方向と速さを計算
            float cos = Mathf.Cos(rad);
            float sin = Mathf.Sin(rad);
            // The impulse keeps its size at any angle, because cos² + sin² = 1.
            Vector3 force = new Vector3(cos, sin) * shootSpeed9;

            //進行方向のベクトルを与えて発射
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
        }
    }
    /// <summary>
    /// gate4 launch with bullet10Prefab and shootSpeed10.
    /// </summary>
    void Attack10()
    {
        //弾の発射位置を設定（4ゲート）
        GameObject gate4 = transform.Find("gate4").gameObject;

        // プレイヤーを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // プレイヤーが見つかっているなら…
        if (player != null)
        {
            // プレイヤーを差す方向を計算
            float dx = player.transform.position.x - gate4.transform.position.x;
            float dy = player.transform.position.y - gate4.transform.position.y;
            float rad = Mathf.Atan2(dy, dx);
            float degree = rad * Mathf.Rad2Deg;

            // Z軸回転が指定された弾のプレハブの弾を作成
            Quaternion rotation = Quaternion.Euler(0, 0, degree);

            //弾の発射
            GameObject bullet = Instantiate(bullet10Prefab, gate4.transform.position, rotation);

            //砲台からプレイヤに進む方向と速さを計算
            float cos = Mathf.Cos(rad);
            float sin = Mathf.Sin(rad);
            // shootSpeed10 sets the impulse size; its default is 5.
            Vector3 force = new Vector3(cos, sin) * shootSpeed10;

            //進行方向のベクトルを与えて発射
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
        }
    }
    /// <summary>
    /// gate4 launch with bullet11Prefab; the default shootSpeed11 is 15.
    /// </summary>
    void Attack11()
    {
        //弾の発射位置を設定（4ゲート）
        GameObject gate4 = transform.Find("gate4").gameObject;

        // プレイヤーを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // プレイヤーが見つかっているなら…
        if (player != null)
        {
            // プレイヤーを差す方向を計算
            float dx = player.transform.position.x - gate4.transform.position.x;
            float dy = player.transform.position.y - gate4.transform.position.y;
            float rad = Mathf.Atan2(dy, dx);
            float degree = rad * Mathf.Rad2Deg;

            // Z軸回転が指定された弾のプレハブの弾を作成
            Quaternion rotation = Quaternion.Euler(0, 0, degree);

            //弾の発射
            GameObject bullet = Instantiate(bullet11Prefab, gate4.transform.position, rotation);

            //砲台からプレイヤに進む方向と速さを計算
            float cos = Mathf.Cos(rad);
            float sin = Mathf.Sin(rad);
            // Matches Attack5 and Attack8 in default speed, but with its own prefab.
            Vector3 force = new Vector3(cos, sin) * shootSpeed11;

            //進行方向のベクトルを与えて発射
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
        }
    }
    /// <summary>
    /// gate4 launch with bullet12Prefab and shootSpeed12. Like every attack method, it does nothing
    /// but the child lookup when no Player-tagged object exists.
    /// </summary>
    void Attack12()
    {
        //弾の発射位置を設定（4ゲート）
        GameObject gate4 = transform.Find("gate4").gameObject;

        // プレイヤーを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // プレイヤーが見つかっているなら…
        if (player != null)
        {
            // プレイヤーを差す方向を計算
            float dx = player.transform.position.x - gate4.transform.position.x;
            float dy = player.transform.position.y - gate4.transform.position.y;
            float rad = Mathf.Atan2(dy, dx);
            float degree = rad * Mathf.Rad2Deg;

            // Z軸回転が指定された弾のプレハブの弾を作成
            Quaternion rotation = Quaternion.Euler(0, 0, degree);

            //弾の発射
            GameObject bullet = Instantiate(bullet12Prefab, gate4.transform.position, rotation);

            //砲台からプレイヤに進む方向と速さを計算
            float cos = Mathf.Cos(rad);
            float sin = Mathf.Sin(rad);
            // The impulse is applied once at spawn, after which the bullet moves under physics
            // alone.
            Vector3 force = new Vector3(cos, sin) * shootSpeed12;

            //進行方向のベクトルを与えて発射
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
        }
    }

}
