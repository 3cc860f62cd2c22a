/*
 * Runs an enemy that plays its attack animation while the object tagged "Player" is within
 * reactionDistance in the XY plane, and its idle animation otherwise. Arrow collisions lower hp;
 * at zero the enemy stops reacting, plays its death animation and removes itself a second later.
 * Each numbered Attack method fires its own bullet prefab from a child "gate" object toward the
 * player, with its own speed and sound.
 */
using UnityEngine;

public class YmaidController : MonoBehaviour
{

    public int hp = 10;
    /// <summary>
    /// Compared against a 2D distance, so any Z gap between enemy and player is ignored.
    /// </summary>
    public float reactionDistance = 7;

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

    public float shootSpeed1 = 5f;
    public float shootSpeed2 = 5f;
    public float shootSpeed3 = 5f;
    public float shootSpeed4 = 5f;
    public float shootSpeed5 = 5f;
    public float shootSpeed6 = 5f;
    public float shootSpeed7 = 5f;
    public float shootSpeed8 = 5f;
    public float shootSpeed9 = 5f;
    public float shootSpeed10 = 5f;
    public float shootSpeed11 = 5f;
    public float shootSpeed12 = 5f;
    public float shootSpeed13 = 5f;
    public float shootSpeed14 = 5f;
    public float shootSpeed15 = 5f;
    public float shootSpeed16 = 5f;
    public float shootSpeed17 = 5f;

    /// <summary>
    /// Set when the attack animation is started, so Animator.Play runs only on a change between
    /// attack and idle rather than every frame.
    /// </summary>
    private bool inAttack;

    public AudioClip Attacksound1;             //AttackSEのAudio Clip
    public AudioClip Attacksound2;             //AttackSEのAudio Clip
    public AudioClip Attacksound3;             //AttackSEのAudio Clip
    public AudioClip Attacksound4;             //AttackSEのAudio Clip
    public AudioClip Attacksound5;             //AttackSEのAudio Clip
    public AudioClip Attacksound6;             //AttackSEのAudio Clip
    public AudioClip Attacksound7;             //AttackSEのAudio Clip
    public AudioClip Attacksound8;             //AttackSEのAudio Clip
    public AudioClip Attacksound9;             //AttackSEのAudio Clip
    public AudioClip Attacksound10;             //AttackSEのAudio Clip
    public AudioClip Attacksound11;             //AttackSEのAudio Clip
    public AudioClip Attacksound12;             //AttackSEのAudio Clip
    public AudioClip Attacksound13;             //AttackSEのAudio Clip
    public AudioClip Attacksound14;             //AttackSEのAudio Clip
    public AudioClip Attacksound15;             //AttackSEのAudio Clip
    public AudioClip Attacksound16;             //AttackSEのAudio Clip
    public AudioClip Attacksound17;             //AttackSEのAudio Clip
    public AudioClip Killedsound;             //KilledSEのAudio Clip

    public AudioClip Damagesound;             //DamageSEのAudio Clip
    AudioSource audioSource;                  //Audio Soruce

    private void Start()
    {
        // Must be a component on this same object; the damage, death and attack sounds all play
        // through it.
        audioSource = GetComponent<AudioSource>();  //Audio Source取得
    }
    // Update is called once per frame
    void Update()
    {
        // Once hp reaches zero Update does nothing, so the death animation started on the fatal
        // hit is not replaced by the attack or idle animation.
        if (hp > 0)
        {
            // プレイヤーオブジェクトを探す
            GameObject player = GameObject.FindGameObjectWithTag("Player");

            if (player != null)
            {
                Vector3 playerPosition = player.transform.position;
                // Vector3 converts to Vector2 by dropping z: enemy at (0,0,0) and player at
                // (3,4,5) give 5, which is within the default 7, so the attack starts.
                float distanceToPlayer = Vector2.Distance(transform.position, playerPosition);

                // 距離が指定した距離以下で、攻撃アニメーションが再生されていない場合、攻撃アニメーションを再生
                if (distanceToPlayer <= reactionDistance && !inAttack)
                {
                    inAttack = true;
                    GetComponent<Animator>().Play("YmaidAttack");
                }
                // 距離が指定した距離以上で、攻撃アニメーションが再生されている場合、攻撃アニメーションを止める
                else if (distanceToPlayer > reactionDistance && inAttack)
                {
                    inAttack = false;
                    GetComponent<Animator>().Play("YmaidIdle");
                    Debug.Log("攻撃止め！");
                }
            }
            else
            {
                // プレイヤーオブジェクトが見つからなかった場合、Idleアニメーションを再生する
                inAttack = false;
                GetComponent<Animator>().Play("YmaidIdle");
            }
        }
    }
    #region --Collider--
    // 何かの物体と衝突したときに呼ばれるメソッド
    private void OnCollisionEnter2D(Collision2D collision)
    {
        // 衝突した物体のタグが"Arrow"の場合、HPを減らす
        if (collision.gameObject.tag == "Arrow")
        {
            // Each Arrow contact costs exactly 1, so the default hp of 10 takes ten hits.
            hp -= 1;
            audioSource.PlayOneShot(Damagesound);//Damage SEのサウンドを再生

            if (hp <= 0)
            {
                // On the fatal hit both the damage and killed sounds play, because PlayOneShot
                // lets clips overlap.
                audioSource.PlayOneShot(Killedsound);//Killed SEのサウンドを再生
                // Disabling the collider stops further Arrow hits from lowering hp again during
                // the second before removal.
                this.GetComponent<CircleCollider2D>().enabled = false;
                GetComponent<Animator>().Play("YmaidDead");
                // The one-second delay leaves time for the death animation and killed sound before
                // the object is destroyed.
                Destroy(gameObject, 1);
            }
        }
    }
    #endregion-----------------
    #region --Attack--
    private void Attack1()
    {
        // Every Attack method has this same shape: gate N, bullet prefab N, shootSpeed N and
        // Attacksound N.
        ShootAtPlayer("gate1", bullet1Prefab, shootSpeed1, Attacksound1);
    }

    private void Attack2()
    {
        ShootAtPlayer("gate2", bullet2Prefab, shootSpeed2, Attacksound2);
    }

    private void Attack3()
    {
        ShootAtPlayer("gate3", bullet3Prefab, shootSpeed3, Attacksound3);
    }

    private void Attack4()
    {
        ShootAtPlayer("gate4", bullet4Prefab, shootSpeed4, Attacksound4);
    }

    private void Attack5()
    {
        ShootAtPlayer("gate5", bullet5Prefab, shootSpeed5, Attacksound5);
    }

    private void Attack6()
    {
        ShootAtPlayer("gate6", bullet6Prefab, shootSpeed6, Attacksound6);
    }

    private void Attack7()
    {
        ShootAtPlayer("gate7", bullet7Prefab, shootSpeed7, Attacksound7);
    }

    private void Attack8()
    {
        ShootAtPlayer("gate8", bullet8Prefab, shootSpeed8, Attacksound8);
    }

    private void Attack9()
    {
        ShootAtPlayer("gate9", bullet9Prefab, shootSpeed9, Attacksound9);
    }

    private void Attack10()
    {
        ShootAtPlayer("gate10", bullet10Prefab, shootSpeed10, Attacksound10);
    }

    private void Attack11()
    {
        ShootAtPlayer("gate11", bullet11Prefab, shootSpeed11, Attacksound11);
    }

    private void Attack12()
    {
        ShootAtPlayer("gate12", bullet12Prefab, shootSpeed12, Attacksound12);
    }

    private void Attack13()
    {
        ShootAtPlayer("gate13", bullet13Prefab, shootSpeed13, Attacksound13);
    }

    private void Attack14()
    {
        ShootAtPlayer("gate14", bullet14Prefab, shootSpeed14, Attacksound14);
    }

    private void Attack15()
    {
        ShootAtPlayer("gate15", bullet15Prefab, shootSpeed15, Attacksound15);
    }

    private void Attack16()
    {
        ShootAtPlayer("gate16", bullet16Prefab, shootSpeed16, Attacksound16);
    }

    private void Attack17()
    {
        ShootAtPlayer("gate17", bullet17Prefab, shootSpeed17, Attacksound17);
    }

    // 指定したゲートからプレイヤーに向けて弾を発射する
    private void ShootAtPlayer(string gateName, GameObject bulletPrefab, float shootSpeed, AudioClip attackSound)
    {
        // transform.Find searches this object's children, so a child with this exact name is
        // required; if none exists, Find returns null and reading .gameObject throws.
        GameObject gate = transform.Find(gateName).gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        // With no player present, nothing is spawned and no sound plays.
        if (player != null)
        {
            float dx = player.transform.position.x - gate.transform.position.x;
            // Atan2 takes y first and returns radians in -π..π: gate at (0,0) and player at (-1,1)
            // give about 2.356 rad, which is 135°.
            float angleRad = Mathf.Atan2(player.transform.position.y - gate.transform.position.y, dx);  // プレイヤーへの角度（ラジアン）
            float angleDeg = angleRad * Mathf.Rad2Deg;
            // Rotating about Z alone turns the bullet's local +X axis toward the player, matching
            // the direction the force is applied in.
            Quaternion shootAngle = Quaternion.Euler(0f, 0f, angleDeg);

            // The bullet spawns at the gate's position, not at the enemy's center.
            GameObject bullet = Instantiate(bulletPrefab, gate.transform.position, shootAngle);

            float cos = Mathf.Cos(angleRad);
            float sin = Mathf.Sin(angleRad);
            // Cos and sin form a unit vector, so shootSpeed alone sets the size: at 135° with
            // speed 5 the force is about (-3.54, 3.54).
            Vector3 force = new Vector3(cos, sin) * shootSpeed;  // x成分、y成分から生成したベクトルにスピードを掛けて力とする
            // The prefab needs a Rigidbody2D; an Impulse changes velocity by force divided by
            // mass, so a mass of 1 leaves at shootSpeed units per second.
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);

            audioSource.PlayOneShot(attackSound);
        }
    }
    #endregion------------
}
