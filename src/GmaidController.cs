/*
 * Drives one enemy in a 2D Unity scene. It stays idle until the object tagged Player comes within
 * reactionDistance. After that, Update works out the angle to the player each frame, picks one of
 * four directional animation names and stores a constant-speed velocity in axisH and axisV.
 * FixedUpdate then applies that velocity and plays the animation only when the name has changed.
 * Arrow collisions lower hp, and at zero the enemy stops, plays its death animation and is
 * destroyed after 0.5 seconds. Seventeen AttackN methods each launch one bullet from a child
 * object named gateN, aimed at the player's current position.
 */
using UnityEngine;


public class GmaidController : MonoBehaviour {
  //////////////////////////////
  // 変数

  // 向きによるアニメ変更 (nowAnimationとoldAnimationへの代入文を書き忘れないように注意すること)
  private string nowAnimation = ""; // 今の動きのアニメ名
  /// <summary>
  /// oldAnimation holds the last name passed to Animator.Play. Both fields start empty, so nothing
  /// is played until Update first sets nowAnimation.
  /// </summary>
  private string oldAnimation = ""; // 前の動きのアニメ名
  

  // 弾ごとの速度
  public float shootSpeed1 = 5f;
  /// <summary>
  /// Each shootSpeedN is the magnitude of the impulse that AttackN gives its bullet. With the
  /// defaults, a 15 bullet gets three times the push of a 5 bullet, and the speed that results also
  /// depends on the bullet's Rigidbody2D mass.
  /// </summary>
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
  /// <summary>
  /// Lowered by one on each Arrow collision. At 0 or below, the death sequence runs and FixedUpdate
  /// no longer moves the body.
  /// </summary>
  public int hp = 3;                             // 自分のＨＰ
  /// <summary>
  /// Used as the length of the velocity vector that FixedUpdate sets directly, so it is distance
  /// per second in every direction, diagonals included.
  /// </summary>
  public float speed = 0.5f;                     // 移動速度
  /// <summary>
  /// Compared with the distance between the two transform positions, and only while inactive. Once
  /// the enemy wakes, it chases at any distance.
  /// </summary>
  public float reactionDistance = 4f;            // 反応する距離
  /// <summary>
  /// These names are passed straight to Animator.Play, so they must match state names in this
  /// object's Animator.
  /// </summary>
  public string idleAnime = "GmaidIdle";            // 待機モーション
  public string upAnime = "GmaidUp";                // 走り上のモーション
  public string downAnime = "GmaidDown";            // 走り下のモーション
  public string rightAnime = "GmaidRight";          // 走り右のモーション
  public string leftAnime = "GmaidLeft";            // 走り左のモーション
  public string deadAnime = "GmaidDead";            // 走り死のモーション

  /// <summary>
  /// Despite the comments on these two fields, they hold the x and y velocity components computed
  /// in Update, not distances. FixedUpdate copies them into the Rigidbody2D.
  /// </summary>
  private float axisH;                           // プレイヤーへの水平距離
  private float axisV;                           // プレイヤーへの垂直距離
  private Rigidbody2D rbody;
  /// <summary>
  /// Starts false. It becomes true when the player comes within reactionDistance, and false again
  /// when no Player-tagged object can be found, so the player must come near again to wake the
  /// enemy.
  /// </summary>
  private bool isActive;                         // 動作するか否か

  
  public int arrangeId;                          // ボス生成位置のキーになるアレンジUD

  /// <summary>
  /// Every bullet prefab needs a Rigidbody2D, because AttackN calls AddForce on the instance's
  /// Rigidbody2D.
  /// </summary>
  public GameObject bullet1Prefab;   // 弾１のプレハブ
  public GameObject bullet2Prefab;   // 弾２のプレハブ
  public GameObject bullet3Prefab;   // 弾３のプレハブ
  public GameObject bullet4Prefab;   // 弾４のプレハブ
  public GameObject bullet5Prefab;   // 弾５のプレハブ
  public GameObject bullet6Prefab;   // 弾６のプレハブ
  public GameObject bullet7Prefab;   // 弾７のプレハブ
  public GameObject bullet8Prefab;   // 弾８のプレハブ
  public GameObject bullet9Prefab;   // 弾９のプレハブ
  public GameObject bullet10Prefab;   // 弾１０のプレハブ
  public GameObject bullet11Prefab;   // 弾１１のプレハブ
  public GameObject bullet12Prefab;   // 弾１２のプレハブ
  public GameObject bullet13Prefab;   // 弾１３のプレハブ
  public GameObject bullet14Prefab;   // 弾１４のプレハブ
  public GameObject bullet15Prefab;   // 弾１５のプレハブ
  public GameObject bullet16Prefab;   // 弾１６のプレハブ
  public GameObject bullet17Prefab;   // 弾１７のプレハブ

  private bool inAttack = false;

  // 音声ファイルの登録
  public AudioClip Attacksound1;            // 攻撃音１
  public AudioClip Attacksound2;            // 攻撃音２
  public AudioClip Attacksound3;            // 攻撃音３
  public AudioClip Attacksound4;            // 攻撃音４
  public AudioClip Attacksound5;            // 攻撃音５
  public AudioClip Attacksound6;            // 攻撃音６
  public AudioClip Attacksound7;            // 攻撃音７
  public AudioClip Attacksound8;            // 攻撃音８
  public AudioClip Attacksound9;            // 攻撃音９
  public AudioClip Attacksound10;            // 攻撃音１０
  public AudioClip Attacksound11;            // 攻撃音１１
  public AudioClip Attacksound12;            // 攻撃音１２
  public AudioClip Attacksound13;            // 攻撃音１３
  public AudioClip Attacksound14;            // 攻撃音１４
  public AudioClip Attacksound15;            // 攻撃音１５
  public AudioClip Attacksound16;            // 攻撃音１６
  public AudioClip Attacksound17;            // 攻撃音１７
  public AudioClip Killedsound;             // やられた時の音
  public AudioClip Damagesound;             // ダメージを受けた時の音
  /// <summary>
  /// Fetched in Start from this GameObject. Every sound uses PlayOneShot, so a damage sound and a
  /// kill sound can overlap instead of replacing each other.
  /// </summary>
  AudioSource audioSource;


  void Start () {
    // Caches the components that Update, FixedUpdate and OnCollisionEnter2D use. The Rigidbody2D
    // and the AudioSource must be on this same GameObject.
    rbody = GetComponent<Rigidbody2D> ();
    audioSource = GetComponent<AudioSource>();
  }

  void Update () {
    // Looked up by tag every frame, and null whenever no object tagged Player exists, for example
    // after the player has been destroyed.
    GameObject player = GameObject.FindGameObjectWithTag ("Player");
    if (player != null) {
      if (isActive) {
        float h = player.transform.position.x - transform.position.x;
        // Atan2 takes (dy, dx) and returns radians from -π to π, measured from the +x axis. For
        // example, a player straight above gives π/2, which is 90 degrees.
        float delta = Mathf.Atan2(player.transform.position.y - transform.position.y, h);
        float degree = delta * Mathf.Rad2Deg;
        
        // The ranges split the circle into four quarters. For example, 45 gives right, 90 and 135
        // give up, -45 and -135 give down, and 180 or anything below -135 gives left.
        if (degree > -45 && degree <=  45) {
          nowAnimation = rightAnime;
        } else if (degree >  45 && degree <= 135) {
          nowAnimation = upAnime;
        } else if (degree >= -135 && degree <= -45) {
          nowAnimation = downAnime;
        } else {
          nowAnimation = leftAnime;
        }

        // 動きの計算。ベクトルで与えられたスピードを斜めでも同じにする。Animatorは移動方向で変えないと違和感が出る
        axisH = Mathf.Cos(delta) * speed;
        axisV = Mathf.Sin(delta) * speed;
      } else {
        // 一度のみ実行
        if (Vector2.Distance (transform.position, player.transform.position) < reactionDistance) {
          isActive = true;
        }
      }
    // プレイヤーがいない   
    } else {
      // Velocity must be cleared here, because FixedUpdate stops writing it once isActive is
      // false, and the body would otherwise keep its last velocity.
      if (isActive) {
        isActive = false;
        rbody.velocity = Vector2.zero;
      }
    }
	}

  void FixedUpdate() {
    // The hp check keeps a dead enemy still. It also stops a directional animation from replacing
    // deadAnime during the 0.5 seconds before destruction.
    if (isActive && hp > 0) {
      // 自分の移動
      rbody.velocity = new Vector2(axisH, axisV);

      // アニメ再生
      if (nowAnimation != oldAnimation) {
        oldAnimation = nowAnimation;
        GetComponent<Animator> ().Play (nowAnimation);
      }
    }
  }

  // 武器に衝突したらダメージを受ける
  void OnCollisionEnter2D(Collision2D collision) {
    // Each new contact with an Arrow-tagged object costs one hp. Damagesound plays even on the
    // killing hit, with Killedsound layered over it.
    if (collision.gameObject.tag == "Arrow") {
      hp--;
      audioSource.PlayOneShot( Damagesound );
      if (hp <= 0) {
        audioSource.PlayOneShot( Killedsound );
        // Disabling the collider stops any further Arrow contacts during the death delay, so hp is
        // not lowered again.
        GetComponent <CircleCollider2D> ().enabled = false;
        rbody.velocity = new Vector2(0, 0);
        GetComponent<Animator> ().Play (deadAnime);
        // The 0.5 second delay leaves the object in the scene while deadAnime plays.
        Destroy (this.gameObject, 0.5f);
      }
    }
  }

  /// <summary>
  /// Fires bullet1Prefab once from the child gate1 toward the player's current position, then plays
  /// Attacksound1. It does nothing if there is no player. Transform.Find with a plain name searches
  /// direct children only, so gate1 must be a direct child, or the .gameObject access fails.
  /// </summary>
  void Attack1() {
    GameObject GateAttack = transform.Find("gate1").gameObject;
    GameObject player = GameObject.FindGameObjectWithTag("Player");
    if(player != null){
      // The aim is taken from the gate's position, not the enemy's centre, so the bullet heads
      // straight at the player from where it spawns.
      float h = player.transform.position.x - GateAttack.transform.position.x;
      float delta = Mathf.Atan2(player.transform.position.y - GateAttack.transform.position.y, h);
      float degree = delta * Mathf.Rad2Deg;
      // Rotating by the aim angle about z turns the bullet's local +x axis toward the player.
      Quaternion angle = Quaternion.Euler(0, 0, degree);
      GameObject bullet = Instantiate(bullet1Prefab, GateAttack.transform.position, angle);
      float dx = Mathf.Cos(delta);
      float dy = Mathf.Sin(delta);
      // The unit direction is scaled by shootSpeed1. As an impulse, this changes velocity by
      // impulse divided by mass, so a mass-1 bullet with the default 5 moves at 5 units per
      // second.
      Vector3 v = new Vector3(dx, dy) * shootSpeed1;
      bullet.GetComponent<Rigidbody2D>().AddForce(v, ForceMode2D.Impulse);
      audioSource.PlayOneShot(Attacksound1);
    }
  }

  /// <summary>
  /// Same steps as Attack1, but with child gate2, bullet2Prefab, shootSpeed2 (default 15) and
  /// Attacksound2.
  /// </summary>
  void Attack2() {
    GameObject GateAttack = transform.Find("gate2").gameObject;
    GameObject player = GameObject.FindGameObjectWithTag("Player");
    if(player != null){
      float h = player.transform.position.x - GateAttack.transform.position.x;
      float delta = Mathf.Atan2(player.transform.position.y - GateAttack.transform.position.y, h);
      float degree = delta * Mathf.Rad2Deg;
      Quaternion angle = Quaternion.Euler(0, 0, degree);
      GameObject bullet = Instantiate(bullet2Prefab, GateAttack.transform.position, angle);
      float dx = Mathf.Cos(delta);
      float dy = Mathf.Sin(delta);
      Vector3 v = new Vector3(dx, dy) * shootSpeed2;
      bullet.GetComponent<Rigidbody2D>().AddForce(v, ForceMode2D.Impulse);
      audioSource.PlayOneShot(Attacksound2);
    }
  }

  /// <summary>
  /// Same steps as Attack1, but with gate3, bullet3Prefab, shootSpeed3 and Attacksound3.
  /// </summary>
  void Attack3() {
    GameObject GateAttack = transform.Find("gate3").gameObject;
    GameObject player = GameObject.FindGameObjectWithTag("Player");
    if(player != null){
      float h = player.transform.position.x - GateAttack.transform.position.x;
      float delta = Mathf.Atan2(player.transform.position.y - GateAttack.transform.position.y, h);
      float degree = delta * Mathf.Rad2Deg;
      Quaternion angle = Quaternion.Euler(0, 0, degree);
      GameObject bullet = Instantiate(bullet3Prefab, GateAttack.transform.position, angle);
      float dx = Mathf.Cos(delta);
      float dy = Mathf.Sin(delta);
      Vector3 v = new Vector3(dx, dy) * shootSpeed3;
      bullet.GetComponent<Rigidbody2D>().AddForce(v, ForceMode2D.Impulse);
      audioSource.PlayOneShot(Attacksound3);
    }
  }

  /// <summary>
  /// Same steps as Attack1, but with gate4, bullet4Prefab, shootSpeed4 and Attacksound4.
  /// </summary>
  void Attack4() {
    GameObject GateAttack = transform.Find("gate4").gameObject;
    GameObject player = GameObject.FindGameObjectWithTag("Player");
    if(player != null){
      float h = player.transform.position.x - GateAttack.transform.position.x;
      float delta = Mathf.Atan2(player.transform.position.y - GateAttack.transform.position.y, h);
      float degree = delta * Mathf.Rad2Deg;
      Quaternion angle = Quaternion.Euler(0, 0, degree);
      GameObject bullet = Instantiate(bullet4Prefab, GateAttack.transform.position, angle);
      float dx = Mathf.Cos(delta);
      float dy = Mathf.Sin(delta);
      Vector3 v = new Vector3(dx, dy) * shootSpeed4;
      bullet.GetComponent<Rigidbody2D>().AddForce(v, ForceMode2D.Impulse);
      audioSource.PlayOneShot(Attacksound4);
    }
  }

  /// <summary>
  /// Same steps as Attack1, but with gate5, bullet5Prefab, shootSpeed5 (default 15) and
  /// Attacksound5.
  /// </summary>
  void Attack5() {
    GameObject GateAttack = transform.Find("gate5").gameObject;
    GameObject player = GameObject.FindGameObjectWithTag("Player");
    if(player != null){
      float h = player.transform.position.x - GateAttack.transform.position.x;
      float delta = Mathf.Atan2(player.transform.position.y - GateAttack.transform.position.y, h);
      float degree = delta * Mathf.Rad2Deg;
      Quaternion angle = Quaternion.Euler(0, 0, degree);
      GameObject bullet = Instantiate(bullet5Prefab, GateAttack.transform.position, angle);
      float dx = Mathf.Cos(delta);
      float dy = Mathf.Sin(delta);
      Vector3 v = new Vector3(dx, dy) * shootSpeed5;
      bullet.GetComponent<Rigidbody2D>().AddForce(v, ForceMode2D.Impulse);
      audioSource.PlayOneShot(Attacksound5);
    }
  }

  /// <summary>
  /// Same steps as Attack1, but with gate6, bullet6Prefab, shootSpeed6 and Attacksound6.
  /// </summary>
  void Attack6() {
    GameObject GateAttack = transform.Find("gate6").gameObject;
    GameObject player = GameObject.FindGameObjectWithTag("Player");
    if(player != null){
      float h = player.transform.position.x - GateAttack.transform.position.x;
      float delta = Mathf.Atan2(player.transform.position.y - GateAttack.transform.position.y, h);
      float degree = delta * Mathf.Rad2Deg;
      Quaternion angle = Quaternion.Euler(0, 0, degree);
      GameObject bullet = Instantiate(bullet6Prefab, GateAttack.transform.position, angle);
      float dx = Mathf.Cos(delta);
      float dy = Mathf.Sin(delta);
      Vector3 v = new Vector3(dx, dy) * shootSpeed6;
      bullet.GetComponent<Rigidbody2D>().AddForce(v, ForceMode2D.Impulse);
      audioSource.PlayOneShot(Attacksound6);
    }
  }

  /// <summary>
  /// Same steps as Attack1, but with gate7, bullet7Prefab, shootSpeed7 and Attacksound7.
  /// </summary>
  void Attack7() {
    GameObject GateAttack = transform.Find("gate7").gameObject;
    GameObject player = GameObject.FindGameObjectWithTag("Player");
    if(player != null){
      float h = player.transform.position.x - GateAttack.transform.position.x;
      float delta = Mathf.Atan2(player.transform.position.y - GateAttack.transform.position.y, h);
      float degree = delta * Mathf.Rad2Deg;
      Quaternion angle = Quaternion.Euler(0, 0, degree);
      GameObject bullet = Instantiate(bullet7Prefab, GateAttack.transform.position, angle);
      float dx = Mathf.Cos(delta);
      float dy = Mathf.Sin(delta);
      Vector3 v = new Vector3(dx, dy) * shootSpeed7;
      bullet.GetComponent<Rigidbody2D>().AddForce(v, ForceMode2D.Impulse);
      audioSource.PlayOneShot(Attacksound7);
    }
  }

  /// <summary>
  /// Same steps as Attack1, but with gate8, bullet8Prefab, shootSpeed8 (default 15) and
  /// Attacksound8.
  /// </summary>
  void Attack8() {
    GameObject GateAttack = transform.Find("gate8").gameObject;
    GameObject player = GameObject.FindGameObjectWithTag("Player");
    if(player != null){
      float h = player.transform.position.x - GateAttack.transform.position.x;
      float delta = Mathf.Atan2(player.transform.position.y - GateAttack.transform.position.y, h);
      float degree = delta * Mathf.Rad2Deg;
      Quaternion angle = Quaternion.Euler(0, 0, degree);
      GameObject bullet = Instantiate(bullet8Prefab, GateAttack.transform.position, angle);
      float dx = Mathf.Cos(delta);
      float dy = Mathf.Sin(delta);
      Vector3 v = new Vector3(dx, dy) * shootSpeed8;
      bullet.GetComponent<Rigidbody2D>().AddForce(v, ForceMode2D.Impulse);
      audioSource.PlayOneShot(Attacksound8);
    }
  }

  /// <summary>
  /// Same steps as Attack1, but with gate9, bullet9Prefab, shootSpeed9 and Attacksound9.
  /// </summary>
  void Attack9() {
    GameObject GateAttack = transform.Find("gate9").gameObject;
    GameObject player = GameObject.FindGameObjectWithTag("Player");
    if(player != null){
      float h = player.transform.position.x - GateAttack.transform.position.x;
      float delta = Mathf.Atan2(player.transform.position.y - GateAttack.transform.position.y, h);
      float degree = delta * Mathf.Rad2Deg;
      Quaternion angle = Quaternion.Euler(0, 0, degree);
      GameObject bullet = Instantiate(bullet9Prefab, GateAttack.transform.position, angle);
      float dx = Mathf.Cos(delta);
      float dy = Mathf.Sin(delta);
      Vector3 v = new Vector3(dx, dy) * shootSpeed9;
      bullet.GetComponent<Rigidbody2D>().AddForce(v, ForceMode2D.Impulse);
      audioSource.PlayOneShot(Attacksound9);
    }
  }

  /// <summary>
  /// Same steps as Attack1, but with gate10, bullet10Prefab, shootSpeed10 and Attacksound10.
  /// </summary>
  void Attack10() {
    GameObject GateAttack = transform.Find("gate10").gameObject;
    GameObject player = GameObject.FindGameObjectWithTag("Player");
    if(player != null){
      float h = player.transform.position.x - GateAttack.transform.position.x;
      float delta = Mathf.Atan2(player.transform.position.y - GateAttack.transform.position.y, h);
      float degree = delta * Mathf.Rad2Deg;
      Quaternion angle = Quaternion.Euler(0, 0, degree);
      GameObject bullet = Instantiate(bullet10Prefab, GateAttack.transform.position, angle);
      float dx = Mathf.Cos(delta);
      float dy = Mathf.Sin(delta);
      Vector3 v = new Vector3(dx, dy) * shootSpeed10;
      bullet.GetComponent<Rigidbody2D>().AddForce(v, ForceMode2D.Impulse);
      audioSource.PlayOneShot(Attacksound10);
    }
  }

  /// <summary>
  /// Same steps as Attack1, but with gate11, bullet11Prefab, shootSpeed11 (default 15) and
  /// Attacksound11.
  /// </summary>
  void Attack11() {
    GameObject GateAttack = transform.Find("gate11").gameObject;
    GameObject player = GameObject.FindGameObjectWithTag("Player");
    if(player != null){
      float h = player.transform.position.x - GateAttack.transform.position.x;
      float delta = Mathf.Atan2(player.transform.position.y - GateAttack.transform.position.y, h);
      float degree = delta * Mathf.Rad2Deg;
      Quaternion angle = Quaternion.Euler(0, 0, degree);
      GameObject bullet = Instantiate(bullet11Prefab, GateAttack.transform.position, angle);
      float dx = Mathf.Cos(delta);
      float dy = Mathf.Sin(delta);
      Vector3 v = new Vector3(dx, dy) * shootSpeed11;
      bullet.GetComponent<Rigidbody2D>().AddForce(v, ForceMode2D.Impulse);
      audioSource.PlayOneShot(Attacksound11);
    }
  }

  /// <summary>
  /// Same steps as Attack1, but with gate12, bullet12Prefab, shootSpeed12 and Attacksound12.
  /// </summary>
  void Attack12() {
    GameObject GateAttack = transform.Find("gate12").gameObject;
    GameObject player = GameObject.FindGameObjectWithTag("Player");
    if(player != null){
      float h = player.transform.position.x - GateAttack.transform.position.x;
      float delta = Mathf.Atan2(player.transform.position.y - GateAttack.transform.position.y, h);
      float degree = delta * Mathf.Rad2Deg;
      Quaternion angle = Quaternion.Euler(0, 0, degree);
      GameObject bullet = Instantiate(bullet12Prefab, GateAttack.transform.position, angle);
      float dx = Mathf.Cos(delta);
      float dy = Mathf.Sin(delta);
      Vector3 v = new Vector3(dx, dy) * shootSpeed12;
      bullet.GetComponent<Rigidbody2D>().AddForce(v, ForceMode2D.Impulse);
      audioSource.PlayOneShot(Attacksound12);
    }
  }

  /// <summary>
  /// Same steps as Attack1, but with gate13, bullet13Prefab, shootSpeed13 and Attacksound13.
  /// </summary>
  void Attack13() {
    GameObject GateAttack = transform.Find("gate13").gameObject;
    GameObject player = GameObject.FindGameObjectWithTag("Player");
    if(player != null){
      float h = player.transform.position.x - GateAttack.transform.position.x;
      float delta = Mathf.Atan2(player.transform.position.y - GateAttack.transform.position.y, h);
      float degree = delta * Mathf.Rad2Deg;
      Quaternion angle = Quaternion.Euler(0, 0, degree);
      GameObject bullet = Instantiate(bullet13Prefab, GateAttack.transform.position, angle);
      float dx = Mathf.Cos(delta);
      float dy = Mathf.Sin(delta);
      Vector3 v = new Vector3(dx, dy) * shootSpeed13;
      bullet.GetComponent<Rigidbody2D>().AddForce(v, ForceMode2D.Impulse);
      audioSource.PlayOneShot(Attacksound13);
    }
  }

  /// <summary>
  /// Same steps as Attack1, but with gate14, bullet14Prefab, shootSpeed14 (default 15) and
  /// Attacksound14.
  /// </summary>
  void Attack14() {
    GameObject GateAttack = transform.Find("gate14").gameObject;
    GameObject player = GameObject.FindGameObjectWithTag("Player");
    if(player != null){
      float h = player.transform.position.x - GateAttack.transform.position.x;
      float delta = Mathf.Atan2(player.transform.position.y - GateAttack.transform.position.y, h);
      float degree = delta * Mathf.Rad2Deg;
      Quaternion angle = Quaternion.Euler(0, 0, degree);
      GameObject bullet = Instantiate(bullet14Prefab, GateAttack.transform.position, angle);
      float dx = Mathf.Cos(delta);
      float dy = Mathf.Sin(delta);
      Vector3 v = new Vector3(dx, dy) * shootSpeed14;
      bullet.GetComponent<Rigidbody2D>().AddForce(v, ForceMode2D.Impulse);
      audioSource.PlayOneShot(Attacksound14);
    }
  }

  /// <summary>
  /// Same steps as Attack1, but with gate15, bullet15Prefab, shootSpeed15 and Attacksound15.
  /// </summary>
  void Attack15() {
    GameObject GateAttack = transform.Find("gate15").gameObject;
    GameObject player = GameObject.FindGameObjectWithTag("Player");
    if(player != null){
      float h = player.transform.position.x - GateAttack.transform.position.x;
      float delta = Mathf.Atan2(player.transform.position.y - GateAttack.transform.position.y, h);
      float degree = delta * Mathf.Rad2Deg;
      Quaternion angle = Quaternion.Euler(0, 0, degree);
      GameObject bullet = Instantiate(bullet15Prefab, GateAttack.transform.position, angle);
      float dx = Mathf.Cos(delta);
      float dy = Mathf.Sin(delta);
      Vector3 v = new Vector3(dx, dy) * shootSpeed15;
      bullet.GetComponent<Rigidbody2D>().AddForce(v, ForceMode2D.Impulse);
      audioSource.PlayOneShot(Attacksound15);
    }
  }

  /// <summary>
  /// Same steps as Attack1, but with gate16, bullet16Prefab, shootSpeed16 and Attacksound16.
  /// </summary>
  void Attack16() {
    GameObject GateAttack = transform.Find("gate16").gameObject;
    GameObject player = GameObject.FindGameObjectWithTag("Player");
    if(player != null){
      float h = player.transform.position.x - GateAttack.transform.position.x;
      float delta = Mathf.Atan2(player.transform.position.y - GateAttack.transform.position.y, h);
      float degree = delta * Mathf.Rad2Deg;
      Quaternion angle = Quaternion.Euler(0, 0, degree);
      GameObject bullet = Instantiate(bullet16Prefab, GateAttack.transform.position, angle);
      float dx = Mathf.Cos(delta);
      float dy = Mathf.Sin(delta);
      Vector3 v = new Vector3(dx, dy) * shootSpeed16;
      bullet.GetComponent<Rigidbody2D>().AddForce(v, ForceMode2D.Impulse);
      audioSource.PlayOneShot(Attacksound16);
    }
  }

  /// <summary>
  /// Same steps as Attack1, but with gate17, bullet17Prefab, shootSpeed17 (default 15) and
  /// Attacksound17. The gate is looked up on every call, so renaming or removing that child breaks
  /// only this attack.
  /// </summary>
  void Attack17() {
    GameObject GateAttack = transform.Find("gate17").gameObject;
    GameObject player = GameObject.FindGameObjectWithTag("Player");
    if(player != null){
      float h = player.transform.position.x - GateAttack.transform.position.x;
      float delta = Mathf.Atan2(player.transform.position.y - GateAttack.transform.position.y, h);
      float degree = delta * Mathf.Rad2Deg;
      Quaternion angle = Quaternion.Euler(0, 0, degree);
      GameObject bullet = Instantiate(bullet17Prefab, GateAttack.transform.position, angle);
      float dx = Mathf.Cos(delta);
      float dy = Mathf.Sin(delta);
      Vector3 v = new Vector3(dx, dy) * shootSpeed17;
      bullet.GetComponent<Rigidbody2D>().AddForce(v, ForceMode2D.Impulse);
      audioSource.PlayOneShot(Attacksound17);
    }
  }
}
