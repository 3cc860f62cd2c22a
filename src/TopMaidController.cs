/*
 * Drives a character that chases and faces the object tagged Player, loses hp to objects tagged
 * Arrow, and fires aimed bullets from named child gate objects. Update does the per-frame logic.
 * It wakes the character when the player comes within reactionDistance, picks a facing animation
 * and a chase vector from the angle to the player, and lowers speed and raises shootSpeed1 as hp
 * drops below 9 and then below 6. FixedUpdate applies that chase vector as the Rigidbody2D
 * velocity, so axisH and axisV are the state the two loops share. On the hit that brings hp to
 * zero, OnCollisionEnter2D stops the body, plays the death animation and destroys the object after
 * five seconds; when Warp is 1 it also loads NextScene. Each Attack method spawns one bullet
 * prefab at one gate and pushes it toward the player with an impulse.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TopMaidController : MonoBehaviour
{
    //移動方向用プロパティ
    private float axisH = 0.0f;
    private float axisV = 0.0f;
    //移動速度プロパティ
    public int hp = 3; //HP
    /// <summary>
    /// Length of the chase vector. Update overwrites it with 4 below 9 hp and with 0 below 6 hp, so
    /// the Inspector value only matters while hp is 9 or more.
    /// </summary>
    public float speed = 0.5f; //移動速度

    private Rigidbody2D rbody; //Rigidbody2D型の変数
    /// <summary>
    /// Starts false. It becomes true once the player is within reactionDistance and goes back to
    /// false when no Player-tagged object is found; movement and facing are computed only while it
    /// is true.
    /// </summary>
    private bool isActive;

    public int arrangeId;
    /// <summary>
    /// Wake-up radius in world units, compared with the distance between this object's position and
    /// the player's position.
    /// </summary>
    public float reactionDistance = 4f;

    public string idleAnime = "TopMaidIdle";
    public string upAnime = "TopMaidUp";
    public string downAnime = "TopMaidDown";
    public string rightAnime = "TopMaidRight";
    public string leftAnime = "TopMaidLeft";
    public string deadAnime = "TopMaidDead";

    /// <summary>
    /// nowAnimation is the state Update wants to show, and oldAnimation is the last one FixedUpdate
    /// passed to the Animator, so FixedUpdate calls Play only when the two differ.
    /// </summary>
    private string nowAnimation = "";
    private string oldAnimation = "";

    /// <summary>
    /// Each Attack method uses the prefab with its own number and spawns it at the gate with the
    /// same number. Each prefab needs a Rigidbody2D, because the spawned instance is pushed through
    /// it.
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
    /// Impulse strengths for the matching bullets. Of these, only shootSpeed1 changes at runtime:
    /// it becomes 17 below 9 hp and 23 below 6 hp.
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
    public AudioClip Killedsound;
    public AudioClip Damagesound; //効果音
    AudioSource audioSource; //ゲームオブジェクトのAudioSourceを格納

    /// <summary>
    /// When this is 1, death also schedules a load of the scene named by NextScene; any other value
    /// leaves the current scene in place.
    /// </summary>
    public int Warp;
    public string NextScene;



    // 初期化処理
    void Start()
    {
        //移動対象のRigidbody2Dを取得
        rbody = GetComponent<Rigidbody2D>();
        //ゲームオブジェクトのAudioSourceを取得
        audioSource = GetComponent<AudioSource>();

    }

    // Update is called once per frame
    void Update()
    {
        // The player is looked up by tag every frame rather than cached, so the code notices when
        // the Player object disappears and can deactivate.
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // While active, the direction is recomputed every frame, so the character keeps
            // turning toward the player and chasing it.
            if (isActive)
            {
                float x = player.transform.position.x - transform.position.x;
                float y = player.transform.position.y - transform.position.y;
                // Atan2 gives the angle from this object to the player in radians, between -π and
                // π. Converted to degrees it runs from -180 to 180 for the facing test below.
                float r = Mathf.Atan2(y, x);
                float angle = r * Mathf.Rad2Deg;

                // Four 90-degree sectors centred on the axes pick the facing. With the player 3
                // right and 3 up, the angle is exactly 45 and falls in the right sector. At
                // exactly -45 the first test fails and the down sector takes it. Angles above 135
                // or below -135 fall through to left.
                if (angle > -45f && angle <= 45f)
                {
                    nowAnimation = rightAnime;
                }
                else if (angle > 45f && angle <= 135f)
                {
                    nowAnimation = upAnime;
                }
                else if (angle >= -135f && angle <= -45f)
                {
                    nowAnimation = downAnime;
                }
                else
                {
                    nowAnimation = leftAnime;
                }
                // Cosine and sine of the same angle form a unit vector, so the chase speed is the
                // same in every direction. With the player straight above, r is π/2, which gives
                // axisH 0 and axisV equal to speed.
                axisH = Mathf.Cos(r) * speed;
                axisV = Mathf.Sin(r) * speed;
            }
            else if (Vector2.Distance(transform.position, player.transform.position) < reactionDistance)
            {
                // Waking only sets the flag. Movement starts on the next frame, when the active
                // branch computes its first direction.
                isActive = true;
            }
        }
        else
        {
            if (isActive)
            {
                isActive = false;
                // FixedUpdate stops writing velocity once the character is inactive, so without
                // this reset the body would keep moving at its last chase velocity.
                rbody.velocity = Vector2.zero;
            }
        }

        // Both hp checks run every frame in this order, so once hp is below 6 both match and the
        // second one wins. For hp 5, speed first becomes 4 and shootSpeed1 becomes 17, then speed
        // becomes 0 and shootSpeed1 becomes 23.
        if (hp < 9)
        {
            speed = 4f;
            shootSpeed1 = 17f;

        }

        // With speed at 0 the chase vector is zero, so the character stands still, but Update
        // still turns its animation toward the player.
        if (hp < 6)
        {
            speed = 0f;
            shootSpeed1 = 23f;

        }
    }

    /// <summary>
    /// Physics step that applies the chase vector from Update to the body and starts the facing
    /// animation when it has changed. Once hp reaches 0 this body no longer runs, so the zero
    /// velocity and death animation set by the killing hit stay in place even though Update keeps
    /// choosing new facings.
    /// </summary>
    void FixedUpdate()
    {
        if (isActive && hp > 0)
        {
            rbody.velocity = new Vector2(axisH, axisV);
            // The change check keeps Play from being issued on every physics step for the same
            // state.
            if (nowAnimation != oldAnimation)
            {
                oldAnimation = nowAnimation;
                GetComponent<Animator>().Play(nowAnimation);
            }
        }
    }
    /// <summary>
    /// Only collisions with objects tagged Arrow count, and each such contact removes one hp.
    /// </summary>
    void OnCollisionEnter2D(Collision2D collision) //UnityのOnCollision2D関数を使っている
    {
        //衝突したTagがArrowの時の処理
        if (collision.gameObject.tag == "Arrow")
        {
            hp = hp - 1;
            // The damage sound plays on every hit, including the fatal one; there PlayOneShot
            // layers the killed sound on top of it.
            audioSource.PlayOneShot(Damagesound);
            // The death sequence runs on the hit that takes hp from 1 to 0, or lower if hp was
            // already at 0 or below.
            if (hp <= 0)
            {
                audioSource.PlayOneShot(Killedsound);
                // Disabling the circle collider stops it from producing further collisions after
                // death.
                GetComponent<CircleCollider2D>().enabled = false;
                rbody.velocity = new Vector2(0, 0);
                GetComponent<Animator>().Play(deadAnime);
                // The object stays in the scene for five seconds, and during that time the death
                // animation shows.
                Destroy(gameObject, 5.0f);
                if(Warp == 1)
                {
                // The 2.5-second delay is shorter than the 5-second Destroy delay, so the scene
                // change fires while this object still exists. Invoke calls do not run once the
                // MonoBehaviour has been destroyed.
                Invoke("ChangeScene", 2.5f);
                }
                
            }
        }
    }

    //新しいシーンに切り替える
    private void ChangeScene()
    {
        // NextScene must name a scene that can be loaded by name; loading it replaces the current
        // scene.
        SceneManager.LoadScene(NextScene);
    }


    //弾を撃つ位置を指定するメソッド
    void Attack1()
    {


        //弾を撃つ位置のオブジェクトを取得
        GameObject gate1 = transform.Find("gate1").gameObject;
        // The gate lookup above needs a direct child named exactly gate1. With no Player-tagged
        // object, nothing is spawned and no sound plays.
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if(player != null)
        {
        // The direction is measured from the gate rather than from the body, so a bullet leaving
        // an offset gate still heads straight for the player.
        float x = player.transform.position.x - gate1.transform.position.x;
        float y = player.transform.position.y - gate1.transform.position.y;
        float r = Mathf.Atan2(y, x);
        float angle = r * Mathf.Rad2Deg;
        // Rotating by angle about z turns the bullet's local +x axis toward the player, which
        // matches the direction of the impulse below.
        Quaternion rot = Quaternion.Euler(0, 0, angle);


        //弾のプレハブから弾のインスタンスを生成
        GameObject obj = Instantiate(bullet1Prefab, gate1.transform.position, rot);

        //弾のインスタンスに前方向に力を加えて発射する
        float forceX = Mathf.Cos(r); 
        float forceY = Mathf.Sin(r);
        // The unit direction times shootSpeed1 gives the impulse. For a player directly to the
        // right and the default of 5, it is (5, 0); Update raises shootSpeed1 to 17 and then 23 as
        // hp drops.
        Vector3 force = new Vector3(forceX, forceY) * shootSpeed1;
        // Impulse mode applies the whole force at once and changes the bullet's velocity by force
        // divided by its mass. With mass 1, the bullet leaves at shootSpeed1 units per second.
        obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
        audioSource.PlayOneShot(Attacksound1);
        }
    }

    /// <summary>
    /// Same aim-and-fire steps as Attack1, using gate2, bullet2Prefab and shootSpeed2, but only
    /// once hp is below 6; at 6 or above the call does nothing.
    /// </summary>
    void Attack2()
    {
        if (hp < 6)
        {
            //弾を撃つ位置のオブジェクトを取得
            GameObject gate2 = transform.Find("gate2").gameObject;
            GameObject player = GameObject.FindGameObjectWithTag("Player");
            if (player != null)
            {

                float x = player.transform.position.x - gate2.transform.position.x;
                float y = player.transform.position.y - gate2.transform.position.y;
                float r = Mathf.Atan2(y, x);
                float angle = r * Mathf.Rad2Deg;
                Quaternion rot = Quaternion.Euler(0, 0, angle);
                //弾のプレハブから弾のインスタンスを生成
                GameObject obj = Instantiate(bullet2Prefab, gate2.transform.position, rot);

                //弾のインスタンスに前方向に力を加えて発射する
                float forceX = Mathf.Cos(r);
                float forceY = Mathf.Sin(r);
                Vector3 force = new Vector3(forceX, forceY) * shootSpeed2;
                obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
                audioSource.PlayOneShot(Attacksound2);
            }
        }
    }

    /// <summary>
    /// Like Attack2, this fires from gate3 only while hp is below 6.
    /// </summary>
    void Attack3()
    {
        if (hp < 6)
        {
            //弾を撃つ位置のオブジェクトを取得
            GameObject gate3 = transform.Find("gate3").gameObject;
            GameObject player = GameObject.FindGameObjectWithTag("Player");
            if (player != null)
            {

                float x = player.transform.position.x - gate3.transform.position.x;
                float y = player.transform.position.y - gate3.transform.position.y;
                float r = Mathf.Atan2(y, x);
                float angle = r * Mathf.Rad2Deg;
                Quaternion rot = Quaternion.Euler(0, 0, angle);
                //弾のプレハブから弾のインスタンスを生成
                GameObject obj = Instantiate(bullet3Prefab, gate3.transform.position, rot);

                //弾のインスタンスに前方向に力を加えて発射する
                float forceX = Mathf.Cos(r);
                float forceY = Mathf.Sin(r);
                Vector3 force = new Vector3(forceX, forceY) * shootSpeed3;
                obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
                audioSource.PlayOneShot(Attacksound3);
            }
        }
    }

    /// <summary>
    /// Like Attack2, this fires from gate4 only while hp is below 6.
    /// </summary>
    void Attack4()
    {
        if (hp < 6)
        {
            //弾を撃つ位置のオブジェクトを取得
            GameObject gate4 = transform.Find("gate4").gameObject;
            GameObject player = GameObject.FindGameObjectWithTag("Player");
            if (player != null)
            {

                float x = player.transform.position.x - gate4.transform.position.x;
                float y = player.transform.position.y - gate4.transform.position.y;
                float r = Mathf.Atan2(y, x);
                float angle = r * Mathf.Rad2Deg;
                Quaternion rot = Quaternion.Euler(0, 0, angle);
                //弾のプレハブから弾のインスタンスを生成
                GameObject obj = Instantiate(bullet4Prefab, gate4.transform.position, rot);

                //弾のインスタンスに前方向に力を加えて発射する
                float forceX = Mathf.Cos(r);
                float forceY = Mathf.Sin(r);
                Vector3 force = new Vector3(forceX, forceY) * shootSpeed4;
                obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
                audioSource.PlayOneShot(Attacksound4);
            }
        }
    }

    /// <summary>
    /// Attack5 through Attack17 have no hp check. Each fires at any hp as long as a Player-tagged
    /// object exists, using its own numbered gate, prefab, speed and sound.
    /// </summary>
    void Attack5()
    {
        //弾を撃つ位置のオブジェクトを取得
        GameObject gate5 = transform.Find("gate5").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float x = player.transform.position.x - gate5.transform.position.x;
            float y = player.transform.position.y - gate5.transform.position.y;
            float r = Mathf.Atan2(y, x);
            float angle = r * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, angle);
            //弾のプレハブから弾のインスタンスを生成
            GameObject obj = Instantiate(bullet5Prefab, gate5.transform.position, rot);

            //弾のインスタンスに前方向に力を加えて発射する
            float forceX = Mathf.Cos(r);
            float forceY = Mathf.Sin(r);
            // shootSpeed5 keeps its Inspector value, because nothing here changes it, unlike
            // shootSpeed1.
            Vector3 force = new Vector3(forceX, forceY) * shootSpeed5;
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound5);
        }
    }

    void Attack6()
    {
        //弾を撃つ位置のオブジェクトを取得
        GameObject gate6 = transform.Find("gate6").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float x = player.transform.position.x - gate6.transform.position.x;
            float y = player.transform.position.y - gate6.transform.position.y;
            float r = Mathf.Atan2(y, x);
            float angle = r * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, angle);
            //弾のプレハブから弾のインスタンスを生成
            GameObject obj = Instantiate(bullet6Prefab, gate6.transform.position, rot);

            //弾のインスタンスに前方向に力を加えて発射する
            float forceX = Mathf.Cos(r);
            float forceY = Mathf.Sin(r);
            Vector3 force = new Vector3(forceX, forceY) * shootSpeed6;
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound6);
        }
    }

    void Attack7()
    {
        //弾を撃つ位置のオブジェクトを取得
        GameObject gate7 = transform.Find("gate7").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float x = player.transform.position.x - gate7.transform.position.x;
            float y = player.transform.position.y - gate7.transform.position.y;
            float r = Mathf.Atan2(y, x);
            float angle = r * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, angle);
            //弾のプレハブから弾のインスタンスを生成
            GameObject obj = Instantiate(bullet7Prefab, gate7.transform.position, rot);

            //弾のインスタンスに前方向に力を加えて発射する
            float forceX = Mathf.Cos(r);
            float forceY = Mathf.Sin(r);
            Vector3 force = new Vector3(forceX, forceY) * shootSpeed7;
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound7);
        }
    }

    /// <summary>
    /// Same steps as Attack5; the child named gate8 must exist, or the .gameObject access above
    /// fails before any bullet spawns.
    /// </summary>
    void Attack8()
    {
        //弾を撃つ位置のオブジェクトを取得
        GameObject gate8 = transform.Find("gate8").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float x = player.transform.position.x - gate8.transform.position.x;
            float y = player.transform.position.y - gate8.transform.position.y;
            float r = Mathf.Atan2(y, x);
            float angle = r * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, angle);
            //弾のプレハブから弾のインスタンスを生成
            GameObject obj = Instantiate(bullet8Prefab, gate8.transform.position, rot);

            //弾のインスタンスに前方向に力を加えて発射する
            float forceX = Mathf.Cos(r);
            float forceY = Mathf.Sin(r);
            Vector3 force = new Vector3(forceX, forceY) * shootSpeed8;
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound8);
        }
    }

    void Attack9()
    {
        //弾を撃つ位置のオブジェクトを取得
        GameObject gate9 = transform.Find("gate9").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float x = player.transform.position.x - gate9.transform.position.x;
            float y = player.transform.position.y - gate9.transform.position.y;
            float r = Mathf.Atan2(y, x);
            float angle = r * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, angle);
            //弾のプレハブから弾のインスタンスを生成
            GameObject obj = Instantiate(bullet9Prefab, gate9.transform.position, rot);

            //弾のインスタンスに前方向に力を加えて発射する
            float forceX = Mathf.Cos(r);
            float forceY = Mathf.Sin(r);
            Vector3 force = new Vector3(forceX, forceY) * shootSpeed9;
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound9);
        }
    }

    void Attack10()
    {
        //弾を撃つ位置のオブジェクトを取得
        GameObject gate10 = transform.Find("gate10").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float x = player.transform.position.x - gate10.transform.position.x;
            float y = player.transform.position.y - gate10.transform.position.y;
            float r = Mathf.Atan2(y, x);
            float angle = r * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, angle);
            //弾のプレハブから弾のインスタンスを生成
            GameObject obj = Instantiate(bullet10Prefab, gate10.transform.position, rot);

            //弾のインスタンスに前方向に力を加えて発射する
            float forceX = Mathf.Cos(r);
            float forceY = Mathf.Sin(r);
            Vector3 force = new Vector3(forceX, forceY) * shootSpeed10;
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound10);
        }
    }

    void Attack11()
    {
        //弾を撃つ位置のオブジェクトを取得
        GameObject gate11 = transform.Find("gate11").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float x = player.transform.position.x - gate11.transform.position.x;
            float y = player.transform.position.y - gate11.transform.position.y;
            float r = Mathf.Atan2(y, x);
            float angle = r * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, angle);
            //弾のプレハブから弾のインスタンスを生成
            GameObject obj = Instantiate(bullet11Prefab, gate11.transform.position, rot);

            //弾のインスタンスに前方向に力を加えて発射する
            float forceX = Mathf.Cos(r);
            float forceY = Mathf.Sin(r);
            Vector3 force = new Vector3(forceX, forceY) * shootSpeed11;
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound11);
        }
    }

    void Attack12()
    {
        //弾を撃つ位置のオブジェクトを取得
        GameObject gate12 = transform.Find("gate12").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float x = player.transform.position.x - gate12.transform.position.x;
            float y = player.transform.position.y - gate12.transform.position.y;
            float r = Mathf.Atan2(y, x);
            float angle = r * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, angle);
            //弾のプレハブから弾のインスタンスを生成
            GameObject obj = Instantiate(bullet12Prefab, gate12.transform.position, rot);

            //弾のインスタンスに前方向に力を加えて発射する
            float forceX = Mathf.Cos(r);
            float forceY = Mathf.Sin(r);
            Vector3 force = new Vector3(forceX, forceY) * shootSpeed12;
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound12);
        }
    }

    void Attack13()
    {
        //弾を撃つ位置のオブジェクトを取得
        GameObject gate13 = transform.Find("gate13").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float x = player.transform.position.x - gate13.transform.position.x;
            float y = player.transform.position.y - gate13.transform.position.y;
            float r = Mathf.Atan2(y, x);
            float angle = r * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, angle);
            //弾のプレハブから弾のインスタンスを生成
            GameObject obj = Instantiate(bullet13Prefab, gate13.transform.position, rot);

            //弾のインスタンスに前方向に力を加えて発射する
            float forceX = Mathf.Cos(r);
            float forceY = Mathf.Sin(r);
            Vector3 force = new Vector3(forceX, forceY) * shootSpeed13;
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound13);
        }
    }

    void Attack14()
    {
        //弾を撃つ位置のオブジェクトを取得
        GameObject gate14 = transform.Find("gate14").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float x = player.transform.position.x - gate14.transform.position.x;
            float y = player.transform.position.y - gate14.transform.position.y;
            float r = Mathf.Atan2(y, x);
            float angle = r * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, angle);
            //弾のプレハブから弾のインスタンスを生成
            GameObject obj = Instantiate(bullet14Prefab, gate14.transform.position, rot);

            //弾のインスタンスに前方向に力を加えて発射する
            float forceX = Mathf.Cos(r);
            float forceY = Mathf.Sin(r);
            Vector3 force = new Vector3(forceX, forceY) * shootSpeed14;
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound14);
        }
    }

    void Attack15()
    {
        //弾を撃つ位置のオブジェクトを取得
        GameObject gate15 = transform.Find("gate15").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float x = player.transform.position.x - gate15.transform.position.x;
            float y = player.transform.position.y - gate15.transform.position.y;
            float r = Mathf.Atan2(y, x);
            float angle = r * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, angle);
            //弾のプレハブから弾のインスタンスを生成
            GameObject obj = Instantiate(bullet15Prefab, gate15.transform.position, rot);

            //弾のインスタンスに前方向に力を加えて発射する
            float forceX = Mathf.Cos(r);
            float forceY = Mathf.Sin(r);
            Vector3 force = new Vector3(forceX, forceY) * shootSpeed15;
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound15);
        }
    }

    void Attack16()
    {
        //弾を撃つ位置のオブジェクトを取得
        GameObject gate16 = transform.Find("gate16").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float x = player.transform.position.x - gate16.transform.position.x;
            float y = player.transform.position.y - gate16.transform.position.y;
            float r = Mathf.Atan2(y, x);
            float angle = r * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, angle);
            //弾のプレハブから弾のインスタンスを生成
            GameObject obj = Instantiate(bullet16Prefab, gate16.transform.position, rot);

            //弾のインスタンスに前方向に力を加えて発射する
            float forceX = Mathf.Cos(r);
            float forceY = Mathf.Sin(r);
            Vector3 force = new Vector3(forceX, forceY) * shootSpeed16;
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound16);
        }
    }

    /// <summary>
    /// Same aim-and-fire steps with gate17, bullet17Prefab and shootSpeed17; the default 15 gives
    /// this bullet three times the impulse of the 5-speed shots.
    /// </summary>
    void Attack17()
    {
        //弾を撃つ位置のオブジェクトを取得
        GameObject gate17 = transform.Find("gate17").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float x = player.transform.position.x - gate17.transform.position.x;
            float y = player.transform.position.y - gate17.transform.position.y;
            float r = Mathf.Atan2(y, x);
            float angle = r * Mathf.Rad2Deg;
            Quaternion rot = Quaternion.Euler(0, 0, angle);
            //弾のプレハブから弾のインスタンスを生成
            GameObject obj = Instantiate(bullet17Prefab, gate17.transform.position, rot);

            //弾のインスタンスに前方向に力を加えて発射する
            float forceX = Mathf.Cos(r);
            float forceY = Mathf.Sin(r);
            Vector3 force = new Vector3(forceX, forceY) * shootSpeed17;
            obj.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            // Each shot plays its own clip once through the shared AudioSource, so shots fired
            // close together overlap instead of cutting each other off.
            audioSource.PlayOneShot(Attacksound17);
        }
    }
}
