/*
 * Drives a boss that chases and shoots at the object tagged Player. Update wakes the boss once the
 * player comes within reactionDistance, then each frame turns the direction to the player into one
 * of four facing animations and a chase velocity of length speed, which FixedUpdate applies
 * through the Rigidbody2D; losing the player deactivates and stops it. Each collision with an
 * Arrow-tagged object costs one hp, and at zero the boss freezes, plays its death animation,
 * reveals DeadBack, is destroyed after 5.5 seconds and, when Warp is 1, loads NextScene after 3.5
 * seconds. Seventeen AttackN methods each fire bulletNPrefab from the child gateN toward the
 * player with impulse shootSpeedN and play AttacksoundN.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Expects a Rigidbody2D, AudioSource, Animator and CircleCollider2D on the same object, since they
/// are fetched with GetComponent, plus children named gate1 to gate17 for the attacks.
/// </summary>
public class MoveLastBossController : MonoBehaviour
{
    /// <summary>
    /// Chase velocity components written by Update and applied by FixedUpdate; only the active
    /// branch of Update rewrites them, so they keep their last values otherwise.
    /// </summary>
    private float axisH = 0.0f;
    private float axisV = 0.0f;
    private Rigidbody2D rbody;
    /// <summary>
    /// Each Arrow collision removes one, so with the default 3 the third hit kills the boss;
    /// FixedUpdate stops steering it once this reaches 0.
    /// </summary>
    public int hp = 3;
    /// <summary>
    /// Length of the chase velocity in world units per second; Update scales a unit direction by
    /// it, so distance to the player does not change the speed.
    /// </summary>
    public float speed =0.5f;
    /// <summary>
    /// Checked only while inactive, so once the chase starts, moving back out of this range does
    /// not stop it.
    /// </summary>
    public float reactionDistance = 4.0f;
    /// <summary>
    /// Animator state names handed to Animator.Play; each must name a state in the Animator on this
    /// object.
    /// </summary>
    public string idleAnime = "TopMaidIdle";
    public string upAnime = "TopMaidUp";
    public string downAnime = "TopMaidDown";
    public string rightAnime = "TopMaidRight";
    public string leftAnime = "TopMaidLeft";
    public string deadAnime = "TopMaidDead";
    /// <summary>
    /// Update picks nowAnimation and FixedUpdate remembers the last one played in oldAnimation;
    /// both start empty, so the first facing chosen after activation differs and gets played.
    /// </summary>
    private string nowAnimation = "";
    private string oldAnimation = "";
    
    

    //アクティブになっているかどうか
    private bool isActive = false;
    //配置id
    public int arrangeId;
    /// <summary>
    /// Only the value 1 schedules the scene change on death.
    /// </summary>
    public int Warp;
    /// <summary>
    /// Loaded by name, so the scene has to be included in the build settings.
    /// </summary>
    public string NextScene;

    /// <summary>
    /// Numbered to match the AttackN methods, gateN children, shootSpeedN values and AttacksoundN
    /// clips; each prefab needs a Rigidbody2D because its attack pushes it right after spawning.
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
    


    //攻撃スピード
    public float shootSpeed1 = 5.0f;
    /// <summary>
    /// The defaults give attacks 2, 5, 8, 11, 14 and 17 an impulse of 15, three times the 5 used by
    /// the others.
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

    

    [SerializeField] private bool inAttack = false;

    

    
    /// <summary>
    /// Played with PlayOneShot by the matching attack, so overlapping shots layer instead of
    /// cutting each other off.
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
    /// On the killing hit Killedsound layers over Damagesound, because the damage clip starts
    /// before the hp check.
    /// </summary>
    public AudioClip Killedsound;
    public AudioClip Damagesound;

    /// <summary>
    /// Cached in Start and shared by every attack and the hit handler.
    /// </summary>
    private AudioSource audioSource;


    /// <summary>
    /// Hidden in Start and shown on death; it must be assigned in the inspector because Start calls
    /// SetActive on it without a check.
    /// </summary>
    public GameObject DeadBack;

    // Start is called before the first frame update
    void Start()
    {
        // FixedUpdate and the player-lost branch of Update write velocities to this cached body.
        rbody = GetComponent<Rigidbody2D>();

        audioSource = GetComponent<AudioSource>();
        DeadBack.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        //プレイヤーを探す
        GameObject p = GameObject.FindGameObjectWithTag("Player");
        //プレイヤーが見つかったら
        if (p != null)
        {
            //アクティブになっている場合
            if (isActive)
            {
                //① プレイヤーの座標-自分の座標
                float dx = p.transform.position.x - this.transform.position.x;
                //② プレイヤーの座標-自分の座標
                float dy = p.transform.position.y - this.transform.position.y;

                //③ ①、②から角度を計算
                float rad = Mathf.Atan2(dy, dx);
                // The angle lies in (-180, 180] and is split into 90 degree sectors: dx 1, dy 1
                // gives 45 and faces right; dx 0, dy -1 gives -90 and faces down; exactly -45 and
                // -135 fall to down, 135 to up, and 180 to left.
                float degree = rad * Mathf.Rad2Deg;

                //直進方向に戻す
                if (degree > -45.0f && degree <= 45.0f) { nowAnimation = rightAnime; }
                else if (degree > 45.0f && degree <= 135.0f) { nowAnimation = upAnime; }
                else if (degree >= -135.0f && degree <= -45.0f) { nowAnimation = downAnime; }
                else { nowAnimation = leftAnime; }

                //④ ③から移動量を計算
                axisH = Mathf.Cos(rad) * speed;
                // Cos and Sin form a unit vector toward the player scaled by speed: dx 3, dy 4 and
                // speed 0.5 give axisH 0.6 * 0.5 = 0.3 and axisV 0.8 * 0.5 = 0.4, a velocity of
                // length 0.5.
                axisV = Mathf.Sin(rad) * speed;
            }
            //アクティブでなく、点距離が一定の範囲以内になったら移動再開
            else
            {
                //距離を測る
                if (Vector2.Distance(transform.position, p.transform.position) < reactionDistance)
                {
                    //アクティブにする
                    isActive = true;
                }
            }
        }
        //プレイヤーが見つからなかったら
        else
        {
            //今までアクティブだった場合
            if (isActive)
            {
                //アクティブを解除
                isActive = false;
                //移動停止
                rbody.velocity = Vector2.zero;
            }
        }

    }

    /// <summary>
    /// Velocity is written every physics step only while active and alive, so after death the boss
    /// is no longer steered and keeps the zero velocity set in the hit handler unless something
    /// else moves it.
    /// </summary>
    private void FixedUpdate()
    {
        if (isActive && hp > 0)
        {
            rbody.velocity = new Vector2(axisH, axisV);
            // Play runs once per facing change rather than every physics step.
            if (nowAnimation != oldAnimation)
            {
                oldAnimation = nowAnimation;
                GetComponent<Animator>().Play(nowAnimation);
            }
        }
    }

    //①コライダーじゃなくてトリガーがOFFの時に
    private void OnCollisionEnter2D(Collision2D collision)
    {
        // This runs whether or not the boss is active, so an arrow can hurt it before the player
        // comes within reactionDistance.
        if (collision.gameObject.tag == "Arrow")
        {
            hp--;
            audioSource.PlayOneShot(Damagesound);



            // With hp 3, hits leave 2, 1, then 0, and the third hit enters here; disabling the
            // CircleCollider2D below stops later collisions through it from repeating the death
            // sequence.
            if (hp <= 0)
            {
                
                audioSource.PlayOneShot(Killedsound);
                //当たり判定消去
                GetComponent<CircleCollider2D>().enabled = false;
                //動きを止める
                rbody.velocity = new Vector2(0.0f, 0.0f);
                //倒されたアニメーションに切り替え
                GetComponent<Animator>().Play(deadAnime);


                // Destroy waits 5.5 seconds while the warp waits 3.5; Invoke calls are cancelled
                // when this object is destroyed, so the warp delay must stay the shorter one.
                Destroy(gameObject, 5.5f);

                // DeadBack is shown on every death, whether or not a warp follows.
                DeadBack.SetActive(true);
                if (Warp == 1)
                {
                    // Invoke looks ChangeScene up by this string, so renaming that method would
                    // stop the warp without a compile error.
                    Invoke("ChangeScene", 3.5f);
                }
                
            }

        }

    }

    /// <summary>
    /// Runs from the delayed Invoke in the death branch.
    /// </summary>
    void ChangeScene()
    {
        // LoadScene in its default single mode closes the current scene, taking the boss and its
        // pending Destroy with it.
        SceneManager.LoadScene(NextScene);
    }

    //弾を撃つih
    private void Attack1()
    {
        //gateの位置を求める
        GameObject gate = transform.Find("gate1").gameObject;

        //プレイヤーのオブジェクトを探す
        GameObject p = GameObject.FindGameObjectWithTag("Player");

        //プレイヤーが見つかったら
        if (p != null)
        {
            //① プレイヤーの座標-自分の座標
            float dx = p.transform.position.x - gate.transform.position.x;
            //② プレイヤーの座標-自分の座標
            float dy = p.transform.position.y - gate.transform.position.y;

            //③ ①、②から角度を計算
            float rad = Mathf.Atan2(dy, dx);
            // Angles are measured from the gate rather than the boss centre; a child named gate1
            // must exist, because .gameObject is read from the Find result before the player
            // check.
            float degree = rad * Mathf.Rad2Deg;
            // A z rotation of degree turns the bullet so its local x axis points at the player; a
            // player straight above the gate gives 90.
            Quaternion rot = Quaternion.Euler(0, 0, degree);

            // Spawned at the gate's world position with no parent, so the bullet keeps flying when
            // the boss moves or is destroyed.
            GameObject obj = Instantiate(bullet1Prefab, gate.transform.position, rot);


            //④ ③から移動量を計算
            float axisH = Mathf.Cos(rad);
            // These locals shadow the chase fields, so firing never changes the boss's own
            // velocity.
            float axisV = Mathf.Sin(rad);
            
            //shootspeed增やす
            Vector3 force = new Vector3(axisH, axisV) * shootSpeed1;
            // Applied as one impulse: direction (0.6, 0.8) at the default 5 gives (3, 4), and the
            // bullet's velocity changes by that divided by its Rigidbody2D mass.
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound1);
        }
    }
    //弾を撃つh
    private void Attack2()
    {
        //gateの位置を求める
        GameObject gate = transform.Find("gate2").gameObject;

        //プレイヤーのオブジェクトを探す
        GameObject p = GameObject.FindGameObjectWithTag("Player");


        //プレイヤーが見つかったら
        if (p != null)
        {
            //① プレイヤーの座標-自分の座標
            float dx = p.transform.position.x - gate.transform.position.x;
            //② プレイヤーの座標-自分の座標
            float dy = p.transform.position.y - gate.transform.position.y;

            //③ ①、②から角度を計算
            float rad = Mathf.Atan2(dy, dx);
            float degree = rad * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, degree);

            // Same aiming as Attack1 from gate2; the default shootSpeed2 of 15 turns direction
            // (0.6, 0.8) into an impulse of (9, 12).
            GameObject obj = Instantiate(bullet2Prefab, gate.transform.position, rot);

            
            //④ ③から移動量を計算
            float axisH = Mathf.Cos(rad);
            float axisV = Mathf.Sin(rad);
            //shootspeed增やす
            Vector3 force = new Vector3(axisH, axisV) * shootSpeed2;
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound2);
        }
    }

    //弾を撃つi
    private void Attack3()
    {
        //gateの位置を求める
        GameObject gate = transform.Find("gate3").gameObject;

        //プレイヤーのオブジェクトを探す
        GameObject p = GameObject.FindGameObjectWithTag("Player");

        //プレイヤーが見つかったら
        if (p != null)
        {
            //① プレイヤーの座標-自分の座標
            float dx = p.transform.position.x - gate.transform.position.x;
            //② プレイヤーの座標-自分の座標
            float dy = p.transform.position.y - gate.transform.position.y;

            //③ ①、②から角度を計算
            float rad = Mathf.Atan2(dy, dx);
            float degree = rad * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, degree);

            // Differs from Attack1 only in gate, prefab, speed field and clip; the default impulse
            // strength is 5.
            GameObject obj = Instantiate(bullet3Prefab, gate.transform.position, rot);


            //④ ③から移動量を計算
            float axisH = Mathf.Cos(rad);
            float axisV = Mathf.Sin(rad);
            //shootspeed增やす
            Vector3 force = new Vector3(axisH, axisV) * shootSpeed3;
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound3);
        }
    }

    //弾を撃つh
    private void Attack4()
    {
        //gateの位置を求める
        GameObject gate = transform.Find("gate4").gameObject;

        //プレイヤーのオブジェクトを探す
        GameObject p = GameObject.FindGameObjectWithTag("Player");

        //プレイヤーが見つかったら
        if (p != null)
        {
            //① プレイヤーの座標-自分の座標
            float dx = p.transform.position.x - gate.transform.position.x;
            //② プレイヤーの座標-自分の座標
            float dy = p.transform.position.y - gate.transform.position.y;

            //③ ①、②から角度を計算
            float rad = Mathf.Atan2(dy, dx);
            float degree = rad * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, degree);

            // A player straight left of gate4 gives degree 180, so the bullet is turned half a
            // turn and pushed with about (-5, 0) at the default speed.
            GameObject obj = Instantiate(bullet4Prefab, gate.transform.position, rot);


            //④ ③から移動量を計算
            float axisH = Mathf.Cos(rad);
            float axisV = Mathf.Sin(rad);
            //shootspeed增やす
            Vector3 force = new Vector3(axisH, axisV) * shootSpeed4;
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound4);
        }
    }
    //弾を撃つi
    private void Attack5()
    {
        //gateの位置を求める
        GameObject gate = transform.Find("gate5").gameObject;

        //プレイヤーのオブジェクトを探す
        GameObject p = GameObject.FindGameObjectWithTag("Player");


        //プレイヤーが見つかったら
        if (p != null)
        {
            //① プレイヤーの座標-自分の座標
            float dx = p.transform.position.x - gate.transform.position.x;
            //② プレイヤーの座標-自分の座標
            float dy = p.transform.position.y - gate.transform.position.y;

            //③ ①、②から角度を計算
            float rad = Mathf.Atan2(dy, dx);
            float degree = rad * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, degree);

            GameObject obj = Instantiate(bullet5Prefab, gate.transform.position, rot);


            //④ ③から移動量を計算
            float axisH = Mathf.Cos(rad);
            float axisV = Mathf.Sin(rad);
            //shootspeed增やす
            Vector3 force = new Vector3(axisH, axisV) * shootSpeed5;
            // At the default 15, a player straight below gate5 (degree -90) gives an impulse of
            // about (0, -15).
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound5);
        }
    }
    //弾を撃つh
    private void Attack6()
    {
        //gateの位置を求める
        GameObject gate = transform.Find("gate6").gameObject;

        //プレイヤーのオブジェクトを探す
        GameObject p = GameObject.FindGameObjectWithTag("Player");

        //プレイヤーが見つかったら
        if (p != null)
        {
            //① プレイヤーの座標-自分の座標
            float dx = p.transform.position.x - gate.transform.position.x;
            //② プレイヤーの座標-自分の座標
            float dy = p.transform.position.y - gate.transform.position.y;

            //③ ①、②から角度を計算
            float rad = Mathf.Atan2(dy, dx);
            float degree = rad * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, degree);

            // gate6 must exist even when no player is present, since its lookup precedes the null
            // check.
            GameObject obj = Instantiate(bullet6Prefab, gate.transform.position, rot);


            //④ ③から移動量を計算
            float axisH = Mathf.Cos(rad);
            float axisV = Mathf.Sin(rad);
            //shootspeed增やす
            Vector3 force = new Vector3(axisH, axisV) * shootSpeed6;
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound6);
        }
    }
    //弾を撃つi
    private void Attack7()
    {
        //gateの位置を求める
        GameObject gate = transform.Find("gate7").gameObject;

        //プレイヤーのオブジェクトを探す
        GameObject p = GameObject.FindGameObjectWithTag("Player");

        //プレイヤーが見つかったら
        if (p != null)
        {
            //① プレイヤーの座標-自分の座標
            float dx = p.transform.position.x - gate.transform.position.x;
            //② プレイヤーの座標-自分の座標
            float dy = p.transform.position.y - gate.transform.position.y;

            //③ ①、②から角度を計算
            float rad = Mathf.Atan2(dy, dx);
            float degree = rad * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, degree);

            GameObject obj = Instantiate(bullet7Prefab, gate.transform.position, rot);


            //④ ③から移動量を計算
            float axisH = Mathf.Cos(rad);
            float axisV = Mathf.Sin(rad);
            //shootspeed增やす
            Vector3 force = new Vector3(axisH, axisV) * shootSpeed7;
            // The direction has length 1, so the impulse length equals shootSpeed7 whatever the
            // distance to the player.
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound7);
        }
    }

    //弾を撃つi
    private void Attack8()
    {
        //gateの位置を求める
        GameObject gate = transform.Find("gate8").gameObject;

        //プレイヤーのオブジェクトを探す
        GameObject p = GameObject.FindGameObjectWithTag("Player");

        //プレイヤーが見つかったら
        if (p != null)
        {
            //① プレイヤーの座標-自分の座標
            float dx = p.transform.position.x - gate.transform.position.x;
            //② プレイヤーの座標-自分の座標
            float dy = p.transform.position.y - gate.transform.position.y;

            //③ ①、②から角度を計算
            float rad = Mathf.Atan2(dy, dx);
            float degree = rad * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, degree);

            GameObject obj = Instantiate(bullet8Prefab, gate.transform.position, rot);


            //④ ③から移動量を計算
            float axisH = Mathf.Cos(rad);
            float axisV = Mathf.Sin(rad);
            //shootspeed增やす
            Vector3 force = new Vector3(axisH, axisV) * shootSpeed8;
            // At the default 15 with a player at 45 degrees, the impulse is about (10.6, 10.6).
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound8);
        }
    }
    //弾を撃つu
    private void Attack9()
    {
        //gateの位置を求める
        GameObject gate = transform.Find("gate9").gameObject;

        //プレイヤーのオブジェクトを探す
        GameObject p = GameObject.FindGameObjectWithTag("Player");


        //プレイヤーが見つかったら
        if (p != null)
        {
            //① プレイヤーの座標-自分の座標
            float dx = p.transform.position.x - gate.transform.position.x;
            //② プレイヤーの座標-自分の座標
            float dy = p.transform.position.y - gate.transform.position.y;

            //③ ①、②から角度を計算
            float rad = Mathf.Atan2(dy, dx);
            float degree = rad * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, degree);

            // bullet9Prefab needs a Rigidbody2D, because the GetComponent result is used right
            // after spawning from gate9.
            GameObject obj = Instantiate(bullet9Prefab, gate.transform.position, rot);


            //④ ③から移動量を計算
            float axisH = Mathf.Cos(rad);
            float axisV = Mathf.Sin(rad);
            //shootspeed增やす
            Vector3 force = new Vector3(axisH, axisV) * shootSpeed9;
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound9);
        }
    }
    //弾を撃つu
    private void Attack10()
    {
        //gateの位置を求める
        GameObject gate = transform.Find("gate10").gameObject;

        //プレイヤーのオブジェクトを探す
        GameObject p = GameObject.FindGameObjectWithTag("Player");


        //プレイヤーが見つかったら
        if (p != null)
        {
            //① プレイヤーの座標-自分の座標
            float dx = p.transform.position.x - gate.transform.position.x;
            //② プレイヤーの座標-自分の座標
            float dy = p.transform.position.y - gate.transform.position.y;

            //③ ①、②から角度を計算
            float rad = Mathf.Atan2(dy, dx);
            float degree = rad * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, degree);

            GameObject obj = Instantiate(bullet10Prefab, gate.transform.position, rot);


            //④ ③から移動量を計算
            float axisH = Mathf.Cos(rad);
            float axisV = Mathf.Sin(rad);
            //shootspeed增やす
            Vector3 force = new Vector3(axisH, axisV) * shootSpeed10;
            // Setting shootSpeed10 to 0 in the inspector leaves the gate10 bullet with no push
            // from this call.
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound10);
        }
    }
    //弾を撃つi
    private void Attack11()
    {
        //gateの位置を求める
        GameObject gate = transform.Find("gate11").gameObject;

        //プレイヤーのオブジェクトを探す
        GameObject p = GameObject.FindGameObjectWithTag("Player");

        //プレイヤーが見つかったら
        if (p != null)
        {
            //① プレイヤーの座標-自分の座標
            float dx = p.transform.position.x - gate.transform.position.x;
            //② プレイヤーの座標-自分の座標
            float dy = p.transform.position.y - gate.transform.position.y;

            //③ ①、②から角度を計算
            float rad = Mathf.Atan2(dy, dx);
            float degree = rad * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, degree);

            GameObject obj = Instantiate(bullet11Prefab, gate.transform.position, rot);


            //④ ③から移動量を計算
            float axisH = Mathf.Cos(rad);
            float axisV = Mathf.Sin(rad);
            //shootspeed增やす
            Vector3 force = new Vector3(axisH, axisV) * shootSpeed11;
            // At the default 15, a player level with and right of gate11 (degree 0) gives an
            // impulse of (15, 0).
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound11);
        }
    }

    //弾を撃つi
    private void Attack12()
    {
        //gateの位置を求める
        GameObject gate = transform.Find("gate12").gameObject;

        //プレイヤーのオブジェクトを探す
        GameObject p = GameObject.FindGameObjectWithTag("Player");


        //プレイヤーが見つかったら
        if (p != null)
        {
            //① プレイヤーの座標-自分の座標
            float dx = p.transform.position.x - gate.transform.position.x;
            //② プレイヤーの座標-自分の座標
            float dy = p.transform.position.y - gate.transform.position.y;

            //③ ①、②から角度を計算
            float rad = Mathf.Atan2(dy, dx);
            float degree = rad * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, degree);

            // Without a player nothing is spawned and Attacksound12 stays silent, since both sit
            // inside the player check.
            GameObject obj = Instantiate(bullet12Prefab, gate.transform.position, rot);


            //④ ③から移動量を計算
            float axisH = Mathf.Cos(rad);
            float axisV = Mathf.Sin(rad);
            //shootspeed增やす
            Vector3 force = new Vector3(axisH, axisV) * shootSpeed12;
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound12);
        }
    }
    //弾を撃つi
    private void Attack13()
    {
        //gateの位置を求める
        GameObject gate = transform.Find("gate13").gameObject;

        //プレイヤーのオブジェクトを探す
        GameObject p = GameObject.FindGameObjectWithTag("Player");


        //プレイヤーが見つかったら
        if (p != null)
        {
            //① プレイヤーの座標-自分の座標
            float dx = p.transform.position.x - gate.transform.position.x;
            //② プレイヤーの座標-自分の座標
            float dy = p.transform.position.y - gate.transform.position.y;

            //③ ①、②から角度を計算
            float rad = Mathf.Atan2(dy, dx);
            float degree = rad * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, degree);

            GameObject obj = Instantiate(bullet13Prefab, gate.transform.position, rot);


            //④ ③から移動量を計算
            float axisH = Mathf.Cos(rad);
            float axisV = Mathf.Sin(rad);
            //shootspeed增やす
            Vector3 force = new Vector3(axisH, axisV) * shootSpeed13;
            // At the default 5, a player at degree 30 from gate13 gives an impulse of about (4.33,
            // 2.5).
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound13);
        }
    }
    //弾を撃つh
    private void Attack14()
    {
        //gateの位置を求める
        GameObject gate = transform.Find("gate14").gameObject;

        //プレイヤーのオブジェクトを探す
        GameObject p = GameObject.FindGameObjectWithTag("Player");

        //プレイヤーが見つかったら
        if (p != null)
        {
            //① プレイヤーの座標-自分の座標
            float dx = p.transform.position.x - gate.transform.position.x;
            //② プレイヤーの座標-自分の座標
            float dy = p.transform.position.y - gate.transform.position.y;

            //③ ①、②から角度を計算
            float rad = Mathf.Atan2(dy, dx);
            float degree = rad * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, degree);

            GameObject obj = Instantiate(bullet14Prefab, gate.transform.position, rot);


            //④ ③から移動量を計算
            float axisH = Mathf.Cos(rad);
            float axisV = Mathf.Sin(rad);
            //shootspeed增やす
            Vector3 force = new Vector3(axisH, axisV) * shootSpeed14;
            // At the default 15, a player at degree 120 from gate14 gives an impulse of about
            // (-7.5, 13.0).
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound14);
        }
    }
    //弾を撃つi
    private void Attack15()
    {
        //gateの位置を求める
        GameObject gate = transform.Find("gate15").gameObject;

        //プレイヤーのオブジェクトを探す
        GameObject p = GameObject.FindGameObjectWithTag("Player");


        //プレイヤーが見つかったら
        if (p != null)
        {
            //① プレイヤーの座標-自分の座標
            float dx = p.transform.position.x - gate.transform.position.x;
            //② プレイヤーの座標-自分の座標
            float dy = p.transform.position.y - gate.transform.position.y;

            //③ ①、②から角度を計算
            float rad = Mathf.Atan2(dy, dx);
            float degree = rad * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, degree);

            GameObject obj = Instantiate(bullet15Prefab, gate.transform.position, rot);


            //④ ③から移動量を計算
            float axisH = Mathf.Cos(rad);
            float axisV = Mathf.Sin(rad);
            //shootspeed增やす
            Vector3 force = new Vector3(axisH, axisV) * shootSpeed15;
            // At the default 5, a player at degree -150 from gate15 gives an impulse of about
            // (-4.33, -2.5).
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound15);
        }
    }
    //弾を撃つh
    private void Attack16()
    {
        //gateの位置を求める
        GameObject gate = transform.Find("gate16").gameObject;

        //プレイヤーのオブジェクトを探す
        GameObject p = GameObject.FindGameObjectWithTag("Player");

        //プレイヤーが見つかったら
        if (p != null)
        {
            //① プレイヤーの座標-自分の座標
            float dx = p.transform.position.x - gate.transform.position.x;
            //② プレイヤーの座標-自分の座標
            float dy = p.transform.position.y - gate.transform.position.y;

            //③ ①、②から角度を計算
            float rad = Mathf.Atan2(dy, dx);
            float degree = rad * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, degree);

            // The bullet starts wherever gate16 is at the moment of the call, so the boss's
            // position then decides where the shot begins.
            GameObject obj = Instantiate(bullet16Prefab, gate.transform.position, rot);


            //④ ③から移動量を計算
            float axisH = Mathf.Cos(rad);
            float axisV = Mathf.Sin(rad);
            //shootspeed增やす
            Vector3 force = new Vector3(axisH, axisV) * shootSpeed16;
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound16);
        }
    }
    //弾を撃つi
    private void Attack17()
    {
        //gateの位置を求める
        GameObject gate = transform.Find("gate17").gameObject;

        //プレイヤーのオブジェクトを探す
        GameObject p = GameObject.FindGameObjectWithTag("Player");


        //プレイヤーが見つかったら
        if (p != null)
        {
            //① プレイヤーの座標-自分の座標
            float dx = p.transform.position.x - gate.transform.position.x;
            //② プレイヤーの座標-自分の座標
            float dy = p.transform.position.y - gate.transform.position.y;

            //③ ①、②から角度を計算
            float rad = Mathf.Atan2(dy, dx);
            float degree = rad * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, degree);

            GameObject obj = Instantiate(bullet17Prefab, gate.transform.position, rot);


            //④ ③から移動量を計算
            float axisH = Mathf.Cos(rad);
            float axisV = Mathf.Sin(rad);
            //shootspeed增やす
            Vector3 force = new Vector3(axisH, axisV) * shootSpeed17;
            // At the default 15, a player at degree 60 from gate17 gives an impulse of about (7.5,
            // 13.0).
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);

            // Attacksound17 plays only after the bullet has been spawned and pushed, inside the
            // same player check.
            audioSource.PlayOneShot(Attacksound17);
        }
    }

}
