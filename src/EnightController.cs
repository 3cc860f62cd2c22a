/*
 * Drives one enemy that switches between an attack and an idle animation depending on how near the
 * object tagged Player is, loses one hp per collision with an Arrow-tagged object, and fires aimed
 * projectiles. Update runs the distance check every frame while hp is above zero. The inAttack
 * flag makes sure each animation is requested only when the player crosses the reactionDistance
 * boundary. The collision handler lowers hp and, at zero or below, plays the death animation and
 * schedules removal, which also stops the Update logic. Each of the seventeen AttackN methods
 * combines child gateN with bulletNPrefab, shootSpeedN and AttacksoundN to launch one shot from
 * that gate toward the player's current position.
 */
using UnityEngine;

public class EnightController : MonoBehaviour
{
    /// <summary>
    /// Drops by one per Arrow hit. With the default 10, the tenth hit brings it to 0 and starts the
    /// death sequence. Any value at or below 0 makes Update do nothing.
    /// </summary>
    public int hp = 10; //敵の体力
    /// <summary>
    /// Compared inclusively in Update, so a player at exactly 7 units starts the attack. The
    /// distance is measured in the XY plane only, so a depth difference never counts.
    /// </summary>
    public float reactionDistance = 7f; // リアクションを起こす距離を指定
    /// <summary>
    /// Magnitude of the impulse given to bullet 1. Launch speed is this value divided by the
    /// bullet's Rigidbody2D mass, so 5 with mass 1 gives 5 units per second.
    /// </summary>
    public float shootSpeed1 = 5f; // 弾を発射する速さを指定
    /// <summary>
    /// Each shootSpeedN is read only by AttackN, so changing one value affects only the shot from
    /// its matching gate.
    /// </summary>
    public float shootSpeed2 = 5f; // 弾を発射する速さを指定
    public float shootSpeed3 = 5f; // 弾を発射する速さを指定
    public float shootSpeed4 = 5f; // 弾を発射する速さを指定
    public float shootSpeed5 = 5f; // 弾を発射する速さを指定
    public float shootSpeed6 = 5f; // 弾を発射する速さを指定
    public float shootSpeed7 = 5f; // 弾を発射する速さを指定
    public float shootSpeed8 = 5f; // 弾を発射する速さを指定
    public float shootSpeed9 = 5f; // 弾を発射する速さを指定
    public float shootSpeed10 = 5f; // 弾を発射する速さを指定
    public float shootSpeed11 = 5f; // 弾を発射する速さを指定
    public float shootSpeed12 = 5f; // 弾を発射する速さを指定
    public float shootSpeed13 = 5f; // 弾を発射する速さを指定
    public float shootSpeed14 = 5f; // 弾を発射する速さを指定
    public float shootSpeed15 = 5f; // 弾を発射する速さを指定
    public float shootSpeed16 = 5f; // 弾を発射する速さを指定
    public float shootSpeed17 = 5f; // 弾を発射する速さを指定
    //弾のプレハブ（これをインスペクターの欄に入れる）
    public GameObject bullet1Prefab;
    /// <summary>
    /// Every bulletNPrefab needs a Rigidbody2D. AttackN reads that component right after
    /// Instantiate, and a NullReferenceException is thrown before the sound if it is absent.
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
    /// Latch for the animation state: true once EnightAttack has been requested, false once
    /// EnightIdle has. It keeps Update from calling Animator.Play on every frame while the player
    /// stays on one side of the boundary.
    /// </summary>
    private bool inAttack; // リアクション中かどうか

    // 以下、効果音のオーディオクリップを格納
    public AudioClip Attacksound1;
    /// <summary>
    /// Each AttacksoundN plays through the single shared AudioSource when AttackN fires.
    /// PlayOneShot lets several shots' sounds overlap instead of cutting each other off.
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
    /// On the fatal hit this plays on top of Damagesound, because both are started in the same
    /// collision call.
    /// </summary>
    public AudioClip Killedsound;
    public AudioClip Damagesound;

    // 以下、効果音をならすAudioSource
    private AudioSource audioSource;

    //セットアップ処理
    void Start()
    {
        //自身のAudioSourceコンポーネントを取得してくる
        audioSource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {        

        // Once hp reaches 0, this whole block is skipped. This keeps the distance check from
        // replacing the EnightDead animation with attack or idle while the object waits to be
        // destroyed.
        if (hp > 0)  // 敵の体力が残っている場合
        {
            // Playerタグがついたオブジェクトを探す
            GameObject player = GameObject.FindGameObjectWithTag("Player");
            // FindGameObjectWithTag returns null when no active object carries the tag, for
            // example after the player object has been destroyed.
            if (player != null)
            {
                // 敵とプレイヤーの距離を取得する
                Vector3 targetPosition = player.transform.position;
                // The Vector3 positions convert implicitly to Vector2, which drops z. Example:
                // enemy at (0,0) and player at (4,3) gives 5, inside the default 7.
                float distance = Vector2.Distance(transform.position, targetPosition);

                // 敵とプレイヤーの距離が指定した値の場合、攻撃のアニメーションを再生
                if (distance <= reactionDistance && !inAttack)
                {
                    // Set before Play so that later frames take neither branch while the player
                    // stays in range.
                    inAttack = true;
                    // The Animator is looked up again on each call, and the object needs one with
                    // a state named EnightAttack.
                    GetComponent<Animator>().Play("EnightAttack");
                }
                // 敵とプレイヤーの距離が指定した値よりも長い場合、攻撃を止め、待機のアニメーションを再生
                else if (distance > reactionDistance && inAttack)
                {
                    // Cleared so that the next approach inside reactionDistance starts the attack
                    // again.
                    inAttack = false;
                    GetComponent<Animator>().Play("EnightIdle");
                    // Logs once per exit from range, not once per frame, because the latch has
                    // just been cleared.
                    Debug.Log("攻撃止め！");
                }
            }
            else
            {
                // With no player, the flag is reset and EnightIdle is requested on every frame.
                // The branches above, by contrast, act only on a change of state.
                inAttack = false;
                GetComponent<Animator>().Play("EnightIdle");
            }
        }
    }

    // 当たり判定
    private void OnCollisionEnter2D(Collision2D collision)
    {        
        // OnCollisionEnter2D fires once per contact start. An arrow that stays touching therefore
        // costs 1 hp, and a second hit needs a new contact.
        if(collision.gameObject.tag == "Arrow")
        {
            //敵の体力を減らす
            hp--;
            //被弾音を再生！
            audioSource.PlayOneShot(Damagesound);
            // もし敵の体力が0以下になったら、破壊のアニメーションを再生＆Destroy
            if (hp <= 0)
            {                
                // PlayOneShot does not stop the Damagesound started just above, so the two sounds
                // overlap.
                audioSource.PlayOneShot(Killedsound);
                // Disabling the collider stops new arrow contacts on it. Without this, hp would
                // keep dropping and the death steps would run again during the one-second delay.
                GetComponent<CircleCollider2D>().enabled = false;
                GetComponent<Animator>().Play("EnightDead");
                // The one-second delay gives the death animation and sounds that long to play
                // before the whole object, including its AudioSource, is removed.
                Destroy(gameObject, 1f);
            }
        }
    }

    // 1つ目の弾を生成させる処理
    private void Attack1()
    {
        // 発射口のゲームオブジェクトを取得
        GameObject gate = transform.Find("gate1").gameObject;
        // Playerタグがついたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        // With no Player, nothing spawns and no sound plays. The gate lookup above still runs
        // first: Transform.Find returns null for a missing child, and reading .gameObject from it
        // would throw.
        if (player != null)
        {
            // プレイヤーと発射口の位置の差を取得して、発射する方向と角度を決める
            float deltaX = player.transform.position.x - gate.transform.position.x;
            // Atan2(dy, dx) returns radians in -π..π and handles every quadrant. Example: a player
            // 3 right of and 3 above the gate gives π/4 ≈ 0.785.
            float angle = Mathf.Atan2(player.transform.position.y - gate.transform.position.y, deltaX);
            // 0.785 rad × 57.3 ≈ 45°, the unit Quaternion.Euler expects.
            float angleDeg = angle * Mathf.Rad2Deg;
            // 銃口オブジェクトの位置・角度で、弾を発射する
            Quaternion bulletRotation = Quaternion.Euler(0f, 0f, angleDeg);
            // The copy appears at the gate's world position, rotated 45° about z in the example so
            // that its local +x axis points at the player.
            GameObject bullet = Instantiate(bullet1Prefab, gate.transform.position, bulletRotation);
            // 弾にプレイヤーと発射口の方向へ力を与える
            float cosX = Mathf.Cos(angle);
            // Cos and sin of the same angle form a unit vector toward the player: (0.707, 0.707)
            // in the example. If player and gate coincide, Atan2(0,0) is 0 and the shot goes along
            // +x.
            float sinX = Mathf.Sin(angle);
            // Because the vector has length 1, shootSpeed1 becomes the exact impulse magnitude:
            // (3.54, 3.54) for a speed of 5.
            Vector3 vector = new Vector3(cosX, sinX) * shootSpeed1;
            // An impulse changes velocity at once by vector divided by mass, so a mass-1 bullet
            // leaves at 5 units per second. The zero z is dropped in the Vector2 conversion.
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
            // 効果音を再生！
            audioSource.PlayOneShot(Attacksound1);
        }
    }

    // 2つ目の弾を生成させる処理
    private void Attack2()
    {
        // 発射口のゲームオブジェクトを取得
        GameObject gate = transform.Find("gate2").gameObject;
        // Playerタグがついたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        // Same steps as Attack1, using child gate2 and the index-2 prefab, speed and sound. The
        // direction is set only once, from the player's position at the moment of the call.
        if (player != null)
        {
            // プレイヤーと発射口の位置の差を取得して、発射する方向と角度を決める
            float deltaX = player.transform.position.x - gate.transform.position.x;
            // Example: player 4 directly left of the gate gives dy 0 and dx -4, so Atan2 returns
            // π, which is 180°, and the direction is (-1, 0).
            float angle = Mathf.Atan2(player.transform.position.y - gate.transform.position.y, deltaX);
            float angleDeg = angle * Mathf.Rad2Deg;
            // 銃口オブジェクトの位置・角度で、弾を発射する
            Quaternion bulletRotation = Quaternion.Euler(0f, 0f, angleDeg);
            GameObject bullet = Instantiate(bullet2Prefab, gate.transform.position, bulletRotation);
            // 弾にプレイヤーと発射口の方向へ力を与える
            float cosX = Mathf.Cos(angle);
            float sinX = Mathf.Sin(angle);
            Vector3 vector = new Vector3(cosX, sinX) * shootSpeed2;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
            // 効果音を再生！
            audioSource.PlayOneShot(Attacksound2);
        }
    }

    // 3つ目の弾を生成させる処理
    private void Attack3()
    {
        // 発射口のゲームオブジェクトを取得
        GameObject gate = transform.Find("gate3").gameObject;
        // Playerタグがついたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // プレイヤーと発射口の位置の差を取得して、発射する方向と角度を決める
            float deltaX = player.transform.position.x - gate.transform.position.x;
            // Example: player 2 straight below the gate gives dx 0 and dy -2, so the angle is -π/2
            // (-90°) and the direction is close to (0, -1).
            float angle = Mathf.Atan2(player.transform.position.y - gate.transform.position.y, deltaX);
            float angleDeg = angle * Mathf.Rad2Deg;
            // 銃口オブジェクトの位置・角度で、弾を発射する
            Quaternion bulletRotation = Quaternion.Euler(0f, 0f, angleDeg);
            GameObject bullet = Instantiate(bullet3Prefab, gate.transform.position, bulletRotation);
            // 弾にプレイヤーと発射口の方向へ力を与える
            float cosX = Mathf.Cos(angle);
            float sinX = Mathf.Sin(angle);
            Vector3 vector = new Vector3(cosX, sinX) * shootSpeed3;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
            // 効果音を再生！
            audioSource.PlayOneShot(Attacksound3);
        }
    }

    // 4つ目の弾を生成させる処理
    private void Attack4()
    {
        // 発射口のゲームオブジェクトを取得
        GameObject gate = transform.Find("gate4").gameObject;
        // Playerタグがついたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // プレイヤーと発射口の位置の差を取得して、発射する方向と角度を決める
            float deltaX = player.transform.position.x - gate.transform.position.x;
            // Example: player 3 left of and 3 below the gate gives -3π/4, which is -135°, and the
            // direction is (-0.707, -0.707).
            float angle = Mathf.Atan2(player.transform.position.y - gate.transform.position.y, deltaX);
            float angleDeg = angle * Mathf.Rad2Deg;
            // 銃口オブジェクトの位置・角度で、弾を発射する
            Quaternion bulletRotation = Quaternion.Euler(0f, 0f, angleDeg);
            GameObject bullet = Instantiate(bullet4Prefab, gate.transform.position, bulletRotation);
            // 弾にプレイヤーと発射口の方向へ力を与える
            float cosX = Mathf.Cos(angle);
            float sinX = Mathf.Sin(angle);
            Vector3 vector = new Vector3(cosX, sinX) * shootSpeed4;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
            // 効果音を再生！
            audioSource.PlayOneShot(Attacksound4);
        }
    }

    // 5つ目の弾を生成させる処理
    private void Attack5()
    {
        // 発射口のゲームオブジェクトを取得
        GameObject gate = transform.Find("gate5").gameObject;
        // Playerタグがついたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // プレイヤーと発射口の位置の差を取得して、発射する方向と角度を決める
            float deltaX = player.transform.position.x - gate.transform.position.x;
            float angle = Mathf.Atan2(player.transform.position.y - gate.transform.position.y, deltaX);
            float angleDeg = angle * Mathf.Rad2Deg;
            // 銃口オブジェクトの位置・角度で、弾を発射する
            Quaternion bulletRotation = Quaternion.Euler(0f, 0f, angleDeg);
            // Each call creates a new bullet. Nothing in this method keeps a reference to it or
            // destroys it.
            GameObject bullet = Instantiate(bullet5Prefab, gate.transform.position, bulletRotation);
            // 弾にプレイヤーと発射口の方向へ力を与える
            float cosX = Mathf.Cos(angle);
            float sinX = Mathf.Sin(angle);
            Vector3 vector = new Vector3(cosX, sinX) * shootSpeed5;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
            // 効果音を再生！
            audioSource.PlayOneShot(Attacksound5);
        }
    }

    // 6つ目の弾を生成させる処理
    private void Attack6()
    {
        // 発射口のゲームオブジェクトを取得
        GameObject gate = transform.Find("gate6").gameObject;
        // Playerタグがついたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // プレイヤーと発射口の位置の差を取得して、発射する方向と角度を決める
            float deltaX = player.transform.position.x - gate.transform.position.x;
            float angle = Mathf.Atan2(player.transform.position.y - gate.transform.position.y, deltaX);
            float angleDeg = angle * Mathf.Rad2Deg;
            // 銃口オブジェクトの位置・角度で、弾を発射する
            Quaternion bulletRotation = Quaternion.Euler(0f, 0f, angleDeg);
            GameObject bullet = Instantiate(bullet6Prefab, gate.transform.position, bulletRotation);
            // 弾にプレイヤーと発射口の方向へ力を与える
            float cosX = Mathf.Cos(angle);
            float sinX = Mathf.Sin(angle);
            // Doubling shootSpeed6 doubles the launch speed for the same bullet mass, because the
            // impulse scales linearly with it.
            Vector3 vector = new Vector3(cosX, sinX) * shootSpeed6;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
            // 効果音を再生！
            audioSource.PlayOneShot(Attacksound6);
        }
    }

    // 7つ目の弾を生成させる処理
    private void Attack7()
    {
        // 発射口のゲームオブジェクトを取得
        GameObject gate = transform.Find("gate7").gameObject;
        // Playerタグがついたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // プレイヤーと発射口の位置の差を取得して、発射する方向と角度を決める
            float deltaX = player.transform.position.x - gate.transform.position.x;
            float angle = Mathf.Atan2(player.transform.position.y - gate.transform.position.y, deltaX);
            float angleDeg = angle * Mathf.Rad2Deg;
            // 銃口オブジェクトの位置・角度で、弾を発射する
            Quaternion bulletRotation = Quaternion.Euler(0f, 0f, angleDeg);
            GameObject bullet = Instantiate(bullet7Prefab, gate.transform.position, bulletRotation);
            // 弾にプレイヤーと発射口の方向へ力を与える
            float cosX = Mathf.Cos(angle);
            float sinX = Mathf.Sin(angle);
            Vector3 vector = new Vector3(cosX, sinX) * shootSpeed7;
            // Impulse mode applies the whole velocity change in this one call, rather than as a
            // force spread over the physics step.
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
            // 効果音を再生！
            audioSource.PlayOneShot(Attacksound7);
        }
    }

    // 8つ目の弾を生成させる処理
    private void Attack8()
    {
        // 発射口のゲームオブジェクトを取得
        GameObject gate = transform.Find("gate8").gameObject;
        // Playerタグがついたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // プレイヤーと発射口の位置の差を取得して、発射する方向と角度を決める
            float deltaX = player.transform.position.x - gate.transform.position.x;
            float angle = Mathf.Atan2(player.transform.position.y - gate.transform.position.y, deltaX);
            float angleDeg = angle * Mathf.Rad2Deg;
            // 銃口オブジェクトの位置・角度で、弾を発射する
            Quaternion bulletRotation = Quaternion.Euler(0f, 0f, angleDeg);
            // Only the gate's position is used. Its own rotation is ignored, because the bullet's
            // rotation comes entirely from the aim angle.
            GameObject bullet = Instantiate(bullet8Prefab, gate.transform.position, bulletRotation);
            // 弾にプレイヤーと発射口の方向へ力を与える
            float cosX = Mathf.Cos(angle);
            float sinX = Mathf.Sin(angle);
            Vector3 vector = new Vector3(cosX, sinX) * shootSpeed8;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
            // 効果音を再生！
            audioSource.PlayOneShot(Attacksound8);
        }
    }

    // 9つ目の弾を生成させる処理
    private void Attack9()
    {
        // 発射口のゲームオブジェクトを取得
        GameObject gate = transform.Find("gate9").gameObject;
        // Playerタグがついたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        // The player is looked up again on every call instead of being cached, so a newly spawned
        // object tagged Player becomes the target.
        if (player != null)
        {
            // プレイヤーと発射口の位置の差を取得して、発射する方向と角度を決める
            float deltaX = player.transform.position.x - gate.transform.position.x;
            float angle = Mathf.Atan2(player.transform.position.y - gate.transform.position.y, deltaX);
            float angleDeg = angle * Mathf.Rad2Deg;
            // 銃口オブジェクトの位置・角度で、弾を発射する
            Quaternion bulletRotation = Quaternion.Euler(0f, 0f, angleDeg);
            GameObject bullet = Instantiate(bullet9Prefab, gate.transform.position, bulletRotation);
            // 弾にプレイヤーと発射口の方向へ力を与える
            float cosX = Mathf.Cos(angle);
            float sinX = Mathf.Sin(angle);
            Vector3 vector = new Vector3(cosX, sinX) * shootSpeed9;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
            // 効果音を再生！
            audioSource.PlayOneShot(Attacksound9);
        }
    }

    // 10つ目の弾を生成させる処理
    private void Attack10()
    {
        // 発射口のゲームオブジェクトを取得
        GameObject gate = transform.Find("gate10").gameObject;
        // Playerタグがついたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // プレイヤーと発射口の位置の差を取得して、発射する方向と角度を決める
            float deltaX = player.transform.position.x - gate.transform.position.x;
            // Only the difference between player and gate positions matters. Moving the whole
            // enemy shifts the start point, but the aim still ends at the player.
            float angle = Mathf.Atan2(player.transform.position.y - gate.transform.position.y, deltaX);
            float angleDeg = angle * Mathf.Rad2Deg;
            // 銃口オブジェクトの位置・角度で、弾を発射する
            Quaternion bulletRotation = Quaternion.Euler(0f, 0f, angleDeg);
            GameObject bullet = Instantiate(bullet10Prefab, gate.transform.position, bulletRotation);
            // 弾にプレイヤーと発射口の方向へ力を与える
            float cosX = Mathf.Cos(angle);
            float sinX = Mathf.Sin(angle);
            Vector3 vector = new Vector3(cosX, sinX) * shootSpeed10;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
            // 効果音を再生！
            audioSource.PlayOneShot(Attacksound10);
        }
    }

    // 11つ目の弾を生成させる処理
    private void Attack11()
    {
        // 発射口のゲームオブジェクトを取得
        GameObject gate = transform.Find("gate11").gameObject;
        // Playerタグがついたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // プレイヤーと発射口の位置の差を取得して、発射する方向と角度を決める
            float deltaX = player.transform.position.x - gate.transform.position.x;
            // Example: player 4 straight above the gate gives π/2, which is 90°, and the direction
            // is close to (0, 1).
            float angle = Mathf.Atan2(player.transform.position.y - gate.transform.position.y, deltaX);
            float angleDeg = angle * Mathf.Rad2Deg;
            // 銃口オブジェクトの位置・角度で、弾を発射する
            Quaternion bulletRotation = Quaternion.Euler(0f, 0f, angleDeg);
            GameObject bullet = Instantiate(bullet11Prefab, gate.transform.position, bulletRotation);
            // 弾にプレイヤーと発射口の方向へ力を与える
            float cosX = Mathf.Cos(angle);
            float sinX = Mathf.Sin(angle);
            Vector3 vector = new Vector3(cosX, sinX) * shootSpeed11;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
            // 効果音を再生！
            audioSource.PlayOneShot(Attacksound11);
        }
    }

    // 12つ目の弾を生成させる処理
    private void Attack12()
    {
        // 発射口のゲームオブジェクトを取得
        GameObject gate = transform.Find("gate12").gameObject;
        // Playerタグがついたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // プレイヤーと発射口の位置の差を取得して、発射する方向と角度を決める
            float deltaX = player.transform.position.x - gate.transform.position.x;
            // Example: player 4 left of and 3 above the gate gives Atan2(3, -4) ≈ 2.498 rad ≈
            // 143.1°. The direction is (-0.8, 0.6), so a speed of 5 gives an impulse of (-4, 3).
            float angle = Mathf.Atan2(player.transform.position.y - gate.transform.position.y, deltaX);
            float angleDeg = angle * Mathf.Rad2Deg;
            // 銃口オブジェクトの位置・角度で、弾を発射する
            Quaternion bulletRotation = Quaternion.Euler(0f, 0f, angleDeg);
            GameObject bullet = Instantiate(bullet12Prefab, gate.transform.position, bulletRotation);
            // 弾にプレイヤーと発射口の方向へ力を与える
            float cosX = Mathf.Cos(angle);
            float sinX = Mathf.Sin(angle);
            Vector3 vector = new Vector3(cosX, sinX) * shootSpeed12;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
            // 効果音を再生！
            audioSource.PlayOneShot(Attacksound12);
        }
    }

    // 13つ目の弾を生成させる処理
    private void Attack13()
    {
        // 発射口のゲームオブジェクトを取得
        GameObject gate = transform.Find("gate13").gameObject;
        // Playerタグがついたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // プレイヤーと発射口の位置の差を取得して、発射する方向と角度を決める
            float deltaX = player.transform.position.x - gate.transform.position.x;
            // Example: player 4 right of and 3 below the gate gives about -0.644 rad ≈ -36.9°,
            // with direction (0.8, -0.6).
            float angle = Mathf.Atan2(player.transform.position.y - gate.transform.position.y, deltaX);
            float angleDeg = angle * Mathf.Rad2Deg;
            // 銃口オブジェクトの位置・角度で、弾を発射する
            Quaternion bulletRotation = Quaternion.Euler(0f, 0f, angleDeg);
            GameObject bullet = Instantiate(bullet13Prefab, gate.transform.position, bulletRotation);
            // 弾にプレイヤーと発射口の方向へ力を与える
            float cosX = Mathf.Cos(angle);
            float sinX = Mathf.Sin(angle);
            Vector3 vector = new Vector3(cosX, sinX) * shootSpeed13;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
            // 効果音を再生！
            audioSource.PlayOneShot(Attacksound13);
        }
    }


    // 14つ目の弾を生成させる処理
    private void Attack14()
    {
        // 発射口のゲームオブジェクトを取得
        GameObject gate = transform.Find("gate14").gameObject;
        // Playerタグがついたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // プレイヤーと発射口の位置の差を取得して、発射する方向と角度を決める
            float deltaX = player.transform.position.x - gate.transform.position.x;
            float angle = Mathf.Atan2(player.transform.position.y - gate.transform.position.y, deltaX);
            float angleDeg = angle * Mathf.Rad2Deg;
            // 銃口オブジェクトの位置・角度で、弾を発射する
            Quaternion bulletRotation = Quaternion.Euler(0f, 0f, angleDeg);
            // Quaternion.Euler(0, 0, angleDeg) turns the copy only within the XY plane and leaves
            // the x and y axes of rotation at zero.
            GameObject bullet = Instantiate(bullet14Prefab, gate.transform.position, bulletRotation);
            // 弾にプレイヤーと発射口の方向へ力を与える
            float cosX = Mathf.Cos(angle);
            float sinX = Mathf.Sin(angle);
            Vector3 vector = new Vector3(cosX, sinX) * shootSpeed14;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
            // 効果音を再生！
            audioSource.PlayOneShot(Attacksound14);
        }
    }

    // 15つ目の弾を生成させる処理
    private void Attack15()
    {
        // 発射口のゲームオブジェクトを取得
        GameObject gate = transform.Find("gate15").gameObject;
        // Playerタグがついたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // プレイヤーと発射口の位置の差を取得して、発射する方向と角度を決める
            float deltaX = player.transform.position.x - gate.transform.position.x;
            float angle = Mathf.Atan2(player.transform.position.y - gate.transform.position.y, deltaX);
            float angleDeg = angle * Mathf.Rad2Deg;
            // 銃口オブジェクトの位置・角度で、弾を発射する
            Quaternion bulletRotation = Quaternion.Euler(0f, 0f, angleDeg);
            // If bullet15Prefab is left unassigned, Instantiate throws an ArgumentException, so no
            // force is applied and no sound plays.
            GameObject bullet = Instantiate(bullet15Prefab, gate.transform.position, bulletRotation);
            // 弾にプレイヤーと発射口の方向へ力を与える
            float cosX = Mathf.Cos(angle);
            float sinX = Mathf.Sin(angle);
            Vector3 vector = new Vector3(cosX, sinX) * shootSpeed15;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
            // 効果音を再生！
            audioSource.PlayOneShot(Attacksound15);
        }
    }

    // 16つ目の弾を生成させる処理
    private void Attack16()
    {
        // 発射口のゲームオブジェクトを取得
        GameObject gate = transform.Find("gate16").gameObject;
        // Playerタグがついたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        // Transform.Find matched gate16 by exact name among direct children. Renaming or nesting
        // that child breaks the lookup, and this shot along with it.
        if (player != null)
        {
            // プレイヤーと発射口の位置の差を取得して、発射する方向と角度を決める
            float deltaX = player.transform.position.x - gate.transform.position.x;
            float angle = Mathf.Atan2(player.transform.position.y - gate.transform.position.y, deltaX);
            float angleDeg = angle * Mathf.Rad2Deg;
            // 銃口オブジェクトの位置・角度で、弾を発射する
            Quaternion bulletRotation = Quaternion.Euler(0f, 0f, angleDeg);
            GameObject bullet = Instantiate(bullet16Prefab, gate.transform.position, bulletRotation);
            // 弾にプレイヤーと発射口の方向へ力を与える
            float cosX = Mathf.Cos(angle);
            float sinX = Mathf.Sin(angle);
            Vector3 vector = new Vector3(cosX, sinX) * shootSpeed16;
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
            // 効果音を再生！
            audioSource.PlayOneShot(Attacksound16);
        }
    }

    // 17つ目の弾を生成させる処理
    private void Attack17()
    {
        // 発射口のゲームオブジェクトを取得
        GameObject gate = transform.Find("gate17").gameObject;
        // Playerタグがついたオブジェクトを探す
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // プレイヤーと発射口の位置の差を取得して、発射する方向と角度を決める
            float deltaX = player.transform.position.x - gate.transform.position.x;
            float angle = Mathf.Atan2(player.transform.position.y - gate.transform.position.y, deltaX);
            float angleDeg = angle * Mathf.Rad2Deg;
            // 銃口オブジェクトの位置・角度で、弾を発射する
            Quaternion bulletRotation = Quaternion.Euler(0f, 0f, angleDeg);
            // As with every AttackN, gate17, bullet17Prefab, shootSpeed17 and Attacksound17 must
            // all be set for this shot to fire with its sound.
            GameObject bullet = Instantiate(bullet17Prefab, gate.transform.position, bulletRotation);
            // 弾にプレイヤーと発射口の方向へ力を与える
            float cosX = Mathf.Cos(angle);
            float sinX = Mathf.Sin(angle);
            Vector3 vector = new Vector3(cosX, sinX) * shootSpeed17;
            // The sound call comes after AddForce, so if the prefab lacks a Rigidbody2D the
            // exception ends the method before any sound plays.
            bullet.GetComponent<Rigidbody2D>().AddForce(vector, ForceMode2D.Impulse);
            // 効果音を再生！
            audioSource.PlayOneShot(Attacksound17);
        }
    }
}
