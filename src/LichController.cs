/*
 * Drives a stationary enemy that watches the object tagged Player, switches its Animator between
 * idle and attack states by 2D distance, loses one hp per Arrow collision, and fires projectiles
 * from child gate transforms. Update only toggles the animation state, while the twelve AttackN
 * methods do the firing, each aiming from its own gate at the player's current position and
 * launching with an impulse. All sounds go through the one AudioSource found in Start. Once hp
 * reaches zero, Update stops changing animations so the death state stays, and the object is
 * destroyed one second later.
 */
using UnityEngine;

public class LichController : MonoBehaviour
{
    /// <summary>
    /// Remaining hits: each Arrow collision removes one, so with the default of 10 the tenth arrow
    /// kills.
    /// </summary>
    public int hp = 10;
    /// <summary>
    /// Range in world units, measured in the XY plane. At or inside it the attack animation starts,
    /// and beyond it the lich returns to idle.
    /// </summary>
    public float reactionDistance = 7f;
    /// <summary>
    /// Projectile prefab spawned by Attack1, Attack2 and Attack4. It needs a Rigidbody2D, because
    /// the launch impulse is applied through GetComponent on the spawned copy.
    /// </summary>
    public GameObject bullet1Prefab;
    /// <summary>
    /// Projectile prefab spawned by Attack3 and Attack5 through Attack12, with the same Rigidbody2D
    /// requirement.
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
    /// <summary>
    /// Impulse magnitudes for Attack1 to Attack12 in order: shootSpeedN scales the unit aim
    /// direction in AttackN, so the bullet's launch velocity is this value divided by its
    /// Rigidbody2D mass.
    /// </summary>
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

    /// <summary>
    /// True once the attack animation has been started. It makes Update call Animator.Play only on
    /// the frame the player crosses reactionDistance, not on every frame spent in range.
    /// </summary>
    private bool inAttack;
    /// <summary>
    /// Sound played by the matching AttackN right after its bullet is launched: Attacksound1 goes
    /// with Attack1, and so on.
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
    /// <summary>
    /// Damagesound plays on every Arrow hit, including the killing one, where Killedsound is
    /// layered on top of it.
    /// </summary>
    public AudioClip Damagesound;
    public AudioClip Killedsound;
    /// <summary>
    /// Shared by every sound in the class. It is read from this GameObject in Start, so the
    /// AudioSource component must be on the same object for hits and attacks to play audio.
    /// </summary>
    private AudioSource audioSource;
    void Start()
    {
        // オーディオソースを取得
        audioSource = GetComponent<AudioSource>();
    }
    void Update()
    {
        // Skipping everything at zero hp keeps the LichDead animation from being replaced by idle
        // or attack during the second before destruction.
        if(hp > 0)
        {
            // The player is looked up by tag on every frame, so no reference is stored between
            // frames.
            GameObject player = GameObject.FindGameObjectWithTag("Player");

            if (player != null)
            {
                Vector3 playerPos = player.transform.position;

                // Vector2.Distance ignores z. For example, a lich at (0,0) and a player at (3,4)
                // give 5, which is within the default 7 and starts the attack.
                float distance = Vector2.Distance(transform.position, playerPos);
                // Both branches also test inAttack, so a player standing still in range triggers
                // Play only once. A distance exactly equal to reactionDistance counts as in range.
                if (distance <= reactionDistance && !inAttack)
                {
                    inAttack = true;
                    GetComponent<Animator>().Play("LichAttack");
                }
                else if (distance > reactionDistance && inAttack)
                {
                    inAttack = false;
                    GetComponent<Animator>().Play("LichIdle");
                    Debug.Log("リッチの攻撃止め！");
                }
            }
            else
            {
                // With no tagged player, idle is played every frame and the flag is cleared, so
                // the attack starts again when a player appears within range.
                inAttack = false;
                GetComponent<Animator>().Play("LichIdle");
            }
        }
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Only collisions with objects tagged Arrow count. The arrow itself is not changed or
        // destroyed here.
        if (collision.gameObject.tag == "Arrow")
        {
            hp--;
            audioSource.PlayOneShot(Damagesound); // ダメージ効果音
            if (hp <= 0)
            {
                audioSource.PlayOneShot(Killedsound); // 倒された効果音
                // Disabling the CircleCollider2D stops later arrows from playing damage sounds or
                // lowering hp after death.
                GetComponent<CircleCollider2D>().enabled = false;
                GetComponent<Animator>().Play("LichDead");
                // The one-second delay leaves time for the death animation and both sounds before
                // the object and its AudioSource are removed.
                Destroy(gameObject, 1f);
            }
        }
    }
    /// <summary>
    /// Fires one bullet1Prefab from child gate1 toward the player's current position. A child named
    /// gate1 must exist, because the Find result is used without a check. If no object is tagged
    /// Player, nothing is spawned and no sound plays.
    /// </summary>
    void Attack1()
    {
        Transform gate = transform.Find("gate1");
        GameObject g = gate.gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        if (player != null)
        {
            // Aim is measured from the gate, not from the lich's centre, so each gate fires
            // straight at the player from its own position.
            float dx = player.transform.position.x - g.transform.position.x;
            float dy = player.transform.position.y - g.transform.position.y;

            // Atan2 returns radians between -π and π and covers every quadrant. For example, dx =
            // 3 and dy = 3 gives π/4, which becomes 45 degrees.
            float angle = Mathf.Atan2(dy, dx);
            float degrees = angle * Mathf.Rad2Deg;

            // Rotating only about z turns the bullet's local x axis toward the player within the
            // 2D plane.
            Quaternion rotation = Quaternion.Euler(0f, 0f, degrees);
            GameObject bullet = Instantiate(bullet1Prefab, g.transform.position, rotation);

            // Cos and sin of the same angle form a unit direction. At 45 degrees that is about
            // (0.707, 0.707), giving a force of about (3.54, 3.54) at the default speed of 5. If
            // the gate sits exactly on the player, Atan2(0,0) is 0 and the shot goes along +x.
            float forceX = Mathf.Cos(angle);
            float forceY = Mathf.Sin(angle);
            Vector3 force = new Vector3(forceX, forceY) * shootSpeed1;

            // Impulse mode applies the whole force in one step, so the bullet leaves at full speed
            // instead of accelerating over several physics frames.
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound1); // 攻撃効果音
        }
    }
    /// <summary>
    /// Aims and launches the same way as Attack1, from child gate2, also spawning bullet1Prefab,
    /// scaled by shootSpeed2 and followed by Attacksound2.
    /// </summary>
    void Attack2()
    {
        Transform gate = transform.Find("gate2");
        GameObject g = gate.gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        if (player != null)
        {
            float dx = player.transform.position.x - g.transform.position.x;
            float dy = player.transform.position.y - g.transform.position.y;

            float angle = Mathf.Atan2(dy, dx);
            float degrees = angle * Mathf.Rad2Deg;

            Quaternion rotation = Quaternion.Euler(0f, 0f, degrees);
            GameObject bullet = Instantiate(bullet1Prefab, g.transform.position, rotation);

            float forceX = Mathf.Cos(angle);
            float forceY = Mathf.Sin(angle);
            Vector3 force = new Vector3(forceX, forceY) * shootSpeed2;

            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound2); // 攻撃効果音
        }
    }
    /// <summary>
    /// Aims and launches as Attack1 does, but from child gate3, with bullet2Prefab, shootSpeed3 and
    /// Attacksound3.
    /// </summary>
    void Attack3()
    {
        Transform gate = transform.Find("gate3");
        GameObject g = gate.gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        if (player != null)
        {
            float dx = player.transform.position.x - g.transform.position.x;
            float dy = player.transform.position.y - g.transform.position.y;

            float angle = Mathf.Atan2(dy, dx);
            float degrees = angle * Mathf.Rad2Deg;

            Quaternion rotation = Quaternion.Euler(0f, 0f, degrees);
            GameObject bullet = Instantiate(bullet2Prefab, g.transform.position, rotation);

            float forceX = Mathf.Cos(angle);
            float forceY = Mathf.Sin(angle);
            Vector3 force = new Vector3(forceX, forceY) * shootSpeed3;

            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound3); // 攻撃効果音
        }
    }
    /// <summary>
    /// Aims and launches as Attack1 does, from child gate4, with bullet1Prefab, shootSpeed4 and
    /// Attacksound4.
    /// </summary>
    void Attack4()
    {
        Transform gate = transform.Find("gate4");
        GameObject g = gate.gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        if (player != null)
        {
            float dx = player.transform.position.x - g.transform.position.x;
            float dy = player.transform.position.y - g.transform.position.y;

            float angle = Mathf.Atan2(dy, dx);
            float degrees = angle * Mathf.Rad2Deg;

            Quaternion rotation = Quaternion.Euler(0f, 0f, degrees);
            GameObject bullet = Instantiate(bullet1Prefab, g.transform.position, rotation);

            float forceX = Mathf.Cos(angle);
            float forceY = Mathf.Sin(angle);
            Vector3 force = new Vector3(forceX, forceY) * shootSpeed4;

            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);

            audioSource.PlayOneShot(Attacksound4); // 攻撃効果音
        }
    }
    /// <summary>
    /// Aims and launches as Attack1 does, from child gate5, with bullet2Prefab, shootSpeed5 and
    /// Attacksound5.
    /// </summary>
    void Attack5()
    {
        Transform gate = transform.Find("gate5");
        GameObject g = gate.gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        if (player != null)
        {
            float dx = player.transform.position.x - g.transform.position.x;
            float dy = player.transform.position.y - g.transform.position.y;

            float angle = Mathf.Atan2(dy, dx);
            float degrees = angle * Mathf.Rad2Deg;

            Quaternion rotation = Quaternion.Euler(0f, 0f, degrees);
            GameObject bullet = Instantiate(bullet2Prefab, g.transform.position, rotation);

            float forceX = Mathf.Cos(angle);
            float forceY = Mathf.Sin(angle);
            Vector3 force = new Vector3(forceX, forceY) * shootSpeed5;

            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound5); // 攻撃効果音
        }
    }
    /// <summary>
    /// Aims and launches as Attack1 does, from child gate6, with bullet2Prefab, shootSpeed6 and
    /// Attacksound6.
    /// </summary>
    void Attack6()
    {
        Transform gate = transform.Find("gate6");
        GameObject g = gate.gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        if (player != null)
        {
            float dx = player.transform.position.x - g.transform.position.x;
            float dy = player.transform.position.y - g.transform.position.y;

            float angle = Mathf.Atan2(dy, dx);
            float degrees = angle * Mathf.Rad2Deg;
            
            Quaternion rotation = Quaternion.Euler(0f, 0f, degrees);
            GameObject bullet = Instantiate(bullet2Prefab, g.transform.position, rotation);

            float forceX = Mathf.Cos(angle);
            float forceY = Mathf.Sin(angle);
            Vector3 force = new Vector3(forceX, forceY) * shootSpeed6;
           
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound6); // 攻撃効果音
        }
    }
    /// <summary>
    /// Aims and launches as Attack1 does, from child gate7, with bullet2Prefab, shootSpeed7 and
    /// Attacksound7.
    /// </summary>
    void Attack7()
    {
        Transform gate = transform.Find("gate7");
        GameObject g = gate.gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        if (player != null)
        {
            float dx = player.transform.position.x - g.transform.position.x;
            float dy = player.transform.position.y - g.transform.position.y;

            float angle = Mathf.Atan2(dy, dx);
            float degrees = angle * Mathf.Rad2Deg;

            Quaternion rotation = Quaternion.Euler(0f, 0f, degrees);
            GameObject bullet = Instantiate(bullet2Prefab, g.transform.position, rotation);

            float forceX = Mathf.Cos(angle);
            float forceY = Mathf.Sin(angle);
            Vector3 force = new Vector3(forceX, forceY) * shootSpeed7;

            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound7); // 攻撃効果音
        }
    }
    /// <summary>
    /// Aims and launches as Attack1 does, from child gate8, with bullet2Prefab, shootSpeed8 and
    /// Attacksound8.
    /// </summary>
    void Attack8()
    {
        Transform gate = transform.Find("gate8");
        GameObject g = gate.gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        if (player != null)
        {
            float dx = player.transform.position.x - g.transform.position.x;
            float dy = player.transform.position.y - g.transform.position.y;

            float angle = Mathf.Atan2(dy, dx);
            float degrees = angle * Mathf.Rad2Deg;

            Quaternion rotation = Quaternion.Euler(0f, 0f, degrees);
            GameObject bullet = Instantiate(bullet2Prefab, g.transform.position, rotation);

            float forceX = Mathf.Cos(angle);
            float forceY = Mathf.Sin(angle);
            Vector3 force = new Vector3(forceX, forceY) * shootSpeed8;

            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound8); // 攻撃効果音
        }
    }
    /// <summary>
    /// Aims and launches as Attack1 does, from child gate9, with bullet2Prefab, shootSpeed9 and
    /// Attacksound9.
    /// </summary>
    void Attack9()
    {
        Transform gate = transform.Find("gate9");
        GameObject g = gate.gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        if (player != null)
        {
            float dx = player.transform.position.x - g.transform.position.x;
            float dy = player.transform.position.y - g.transform.position.y;

            float angle = Mathf.Atan2(dy, dx);
            float degrees = angle * Mathf.Rad2Deg;

            Quaternion rotation = Quaternion.Euler(0f, 0f, degrees);
            GameObject bullet = Instantiate(bullet2Prefab, g.transform.position, rotation);

            float forceX = Mathf.Cos(angle);
            float forceY = Mathf.Sin(angle);
            Vector3 force = new Vector3(forceX, forceY) * shootSpeed9;

            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound9); // 攻撃効果音
        }
    }
    /// <summary>
    /// Aims and launches as Attack1 does, from child gate10, with bullet2Prefab, shootSpeed10 and
    /// Attacksound10.
    /// </summary>
    void Attack10()
    {
        Transform gate = transform.Find("gate10");
        GameObject g = gate.gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        if (player != null)
        {
            float dx = player.transform.position.x - g.transform.position.x;
            float dy = player.transform.position.y - g.transform.position.y;

            float angle = Mathf.Atan2(dy, dx);
            float degrees = angle * Mathf.Rad2Deg;

            Quaternion rotation = Quaternion.Euler(0f, 0f, degrees);
            GameObject bullet = Instantiate(bullet2Prefab, g.transform.position, rotation);

            float forceX = Mathf.Cos(angle);
            float forceY = Mathf.Sin(angle);
            Vector3 force = new Vector3(forceX, forceY) * shootSpeed10;

            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound10); // 攻撃効果音
        }
    }
    /// <summary>
    /// Aims and launches as Attack1 does, from child gate11, with bullet2Prefab, shootSpeed11 and
    /// Attacksound11.
    /// </summary>
    void Attack11()
    {
        Transform gate = transform.Find("gate11");
        GameObject g = gate.gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        if (player != null)
        {
            float dx = player.transform.position.x - g.transform.position.x;
            float dy = player.transform.position.y - g.transform.position.y;

            float angle = Mathf.Atan2(dy, dx);
            float degrees = angle * Mathf.Rad2Deg;

            Quaternion rotation = Quaternion.Euler(0f, 0f, degrees);
            GameObject bullet = Instantiate(bullet2Prefab, g.transform.position, rotation);

            float forceX = Mathf.Cos(angle);
            float forceY = Mathf.Sin(angle);
            Vector3 force = new Vector3(forceX, forceY) * shootSpeed11;

            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound11); // 攻撃効果音
        }
    }
    /// <summary>
    /// Aims and launches as Attack1 does, from child gate12, with bullet2Prefab, shootSpeed12 and
    /// Attacksound12.
    /// </summary>
    void Attack12()
    {
        Transform gate = transform.Find("gate12");
        GameObject g = gate.gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        if (player != null)
        {
            float dx = player.transform.position.x - g.transform.position.x;
            float dy = player.transform.position.y - g.transform.position.y;

            float angle = Mathf.Atan2(dy, dx);
            float degrees = angle * Mathf.Rad2Deg;

            Quaternion rotation = Quaternion.Euler(0f, 0f, degrees);
            GameObject bullet = Instantiate(bullet2Prefab, g.transform.position, rotation);

            float forceX = Mathf.Cos(angle);
            float forceY = Mathf.Sin(angle);
            Vector3 force = new Vector3(forceX, forceY) * shootSpeed12;

            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound12); // 攻撃効果音
        }
    }
}
