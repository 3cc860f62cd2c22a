/*
 * Runs an enemy that switches between attack and idle animations by the player's distance, takes
 * damage from Arrow-tagged collisions and, once its hp runs out, plays a death sequence and can
 * load another scene. Update measures the distance to the object tagged Player each frame and uses
 * the inAttack flag so the Animator changes state only when the player crosses reactionDistance.
 * The seventeen AttackN methods have no caller in this class; when one is called by name, it aims
 * a bullet from child gateN at the player's current position, launches it with an impulse and
 * plays a sound. Attack7 through Attack12 fire only while hp is below 11 and Rimit is 1. The hp
 * field is shared: collisions lower it, and Update stops all work once it is zero or less.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MeijController : MonoBehaviour
{
    /// <summary>
    /// Hit points, lowered by one for each Arrow collision; at the default of 10 it takes ten hits
    /// to reach zero and start the death sequence.
    /// </summary>
    public int hp = 10;
    /// <summary>
    /// Range in world units, measured on x and y only, at or inside which the attack animation is
    /// played.
    /// </summary>
    public float reactionDistance = 7f;
    /// <summary>
    /// Attack7 through Attack12 fire only when this equals 1 (and hp is below 11); any other value,
    /// including the default 0, makes those six methods do nothing.
    /// </summary>
    public int Rimit;
    /// <summary>
    /// Each shootSpeedN scales the unit direction vector in AttackN, so it is the impulse
    /// magnitude; with a 1 kg Rigidbody2D, 5 gives the bullet a speed of 5 units per second.
    /// </summary>
    public float shootSpeed1 = 5f;
    /// <summary>
    /// Each bulletNPrefab must carry a Rigidbody2D, because AttackN calls AddForce on the result of
    /// GetComponent&lt;Rigidbody2D&gt;() with no null check.
    /// </summary>
    public GameObject bullet1Prefab;
    public float shootSpeed2 = 5f;
    public GameObject bullet2Prefab;
    public float shootSpeed3 = 5f;
    public GameObject bullet3Prefab;
    public float shootSpeed4 = 5f;
    public GameObject bullet4Prefab;
    public float shootSpeed5 = 5f;
    public GameObject bullet5Prefab;
    public float shootSpeed6 = 5f;
    public GameObject bullet6Prefab;
    public float shootSpeed7 = 5f;
    public GameObject bullet7Prefab;
    public float shootSpeed8 = 5f;
    public GameObject bullet8Prefab;
    public float shootSpeed9 = 5f;
    public GameObject bullet9Prefab;
    public float shootSpeed10 = 5f;
    public GameObject bullet10Prefab;
    public float shootSpeed11 = 5f;
    public GameObject bullet11Prefab;
    public float shootSpeed12 = 5f;
    public GameObject bullet12Prefab;
    public float shootSpeed13 = 5f;
    public GameObject bullet13Prefab;
    public float shootSpeed14 = 5f;
    public GameObject bullet14Prefab;
    public float shootSpeed15 = 5f;
    public GameObject bullet15Prefab;
    public float shootSpeed16 = 5f;
    public GameObject bullet16Prefab;
    public float shootSpeed17 = 5f;
    public GameObject bullet17Prefab;
    /// <summary>
    /// True while the attack animation has been started; Update uses it so Animator.Play runs only
    /// when the player enters or leaves range, not every frame.
    /// </summary>
    bool inAttack = false;
    /// <summary>
    /// AttacksoundN is played once by AttackN after its bullet is launched.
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
    public AudioClip Killedsound;
    public AudioClip Damagesound;
    /// <summary>
    /// Cached in Start; an AudioSource must be on the same object or every PlayOneShot call here
    /// throws.
    /// </summary>
    AudioSource audioSource;
    /// <summary>
    /// When equal to 1, death schedules ChangeScene; any other value leaves the scene loaded after
    /// the enemy is destroyed.
    /// </summary>
    public int Warp;
    /// <summary>
    /// Scene name passed to SceneManager.LoadScene; it has to be in the build settings for the load
    /// to succeed.
    /// </summary>
    public string NextScene;
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {
        // Looked up once here so collision and attack code can play sounds without a search each
        // time.
        audioSource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // Once hp is zero or less all logic is skipped, so the MeijDead animation started in
        // OnCollisionEnter2D is not replaced by attack or idle.
        if (hp >0)
        {
            // The player is found by tag every frame, so a player that is spawned or destroyed
            // later is picked up without extra setup.
            GameObject player = GameObject.FindGameObjectWithTag("Player");
            if (player != null )
            {
                Vector3 vector01 = player.transform.position;
                // Both Vector3 values convert to Vector2, dropping z, so depth differences never
                // affect range; for example enemy at (0,0) and player at (4,3) gives 5, inside the
                // default range of 7.
                float distance = Vector2.Distance(this.transform.position, vector01);

                if (distance <= this.reactionDistance)
                {
                    // Play is called only on the transition into range; calling it again every
                    // frame would keep restarting the attack state.
                    if (inAttack == false)
                    {
                        inAttack = true;
                        GetComponent<Animator>().Play("MaijAttack");
                    }
                }

                else if (distance > this.reactionDistance)
                {
                    // The mirror of the check above: idle is played once, when the player first
                    // moves out of range while an attack is active.
                    if (inAttack == true)
                    {
                        inAttack = false;
                        GetComponent<Animator>().Play("MaijIdle");
                        // Logs a message when the enemy leaves its attack state.
                        Debug.Log("攻撃止め！");
                    }
                }

            }

            else if (player == null)
            {
                // With no Player-tagged object the flag is cleared and idle is played, so the
                // attack starts again on the next frame a player is found in range.
                inAttack = false;
                GetComponent<Animator>().Play("MaijIdle");
            }

        }

    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Only collisions with objects tagged Arrow cause damage; every other contact is ignored.
        if (collision.gameObject.tag == "Arrow")
        {
            // No lower bound is kept, but once hp reaches zero the collider is turned off below,
            // so no more hits are counted through it.
            hp--;
            audioSource.PlayOneShot(Damagesound);

            // Uses <= rather than == so the death branch still runs if hp was already set to zero
            // or below in the Inspector.
            if (hp <= 0)
            {
                // PlayOneShot does not stop the Damagesound started on the same frame, so on a
                // fatal hit both clips overlap.
                audioSource.PlayOneShot(Killedsound);
                // Turning off this collider stops further Arrow hits from running the death branch
                // again and replaying the death sound and animation.
                GetComponent<CircleCollider2D>().enabled = false;
                GetComponent<Animator>().Play("MeijDead");
                // The object is removed 5 seconds after death, which leaves time for the death
                // animation and sound.
                Destroy(this.gameObject, 5.0f);
                if (Warp == 1)
                {
                    // The 2.5 second delay is shorter than the 5 second Destroy above; Invoke
                    // calls on a destroyed MonoBehaviour do not run, so a delay of 5 or more would
                    // never load the scene.
                    Invoke("ChangeScene", 2.5f);
                }
            }
        }
    }
    void ChangeScene()
    {
        // Loads NextScene by name, replacing the current scene and everything in it.
        SceneManager.LoadScene(NextScene);
    }
    /// <summary>
    /// Fires one bullet from child gate1 toward where the player is now; the bullet is not steered
    /// afterwards.
    /// </summary>
    void Attack1()
    {
        // transform.Find returns null when there is no direct child named gate1, and reading
        // .gameObject then throws, so each AttackN requires its matching child.
        GameObject gate1 = transform.Find("gate1").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        if (player != null)
        {
            float dx = player.transform.position.x - gate1.transform.position.x;
            // Atan2 takes dy then dx and gives the angle from the gate to the player in radians,
            // from -π to π; for a player 3 right and 4 up of the gate, rad is about 0.927.
            float rad = Mathf.Atan2(player.transform.position.y - gate1.transform.position.y, dx);
            // The same angle in degrees, about 53.13 for that example, rotates the bullet about z
            // so it faces the player.
            float angle = rad * Mathf.Rad2Deg;
            Quaternion rotation = Quaternion.Euler(0, 0, angle);

            // The bullet starts at the gate's position, not the enemy's centre, and aiming is
            // measured from that same point.
            GameObject bullet = Instantiate(bullet1Prefab, gate1.transform.position, rotation);

            float cos = Mathf.Cos(rad);
            float sin = Mathf.Sin(rad);
            // Cos and sin of the angle form a unit direction, (0.6, 0.8) in the example, so
            // shootSpeed1 alone sets the strength: 5 gives (3, 4).
            Vector3 force = new Vector3(cos,sin)
                * this.shootSpeed1;

            // Impulse mode changes velocity at once by force divided by mass, so a heavier bullet
            // prefab flies slower at the same shootSpeed1.
            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound1);
        }
    }

    /// <summary>
    /// Same aiming and launch as Attack1, from child gate2 with bullet2Prefab, shootSpeed2 and
    /// Attacksound2.
    /// </summary>
    void Attack2()
    {
        GameObject gate2 = transform.Find("gate2").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        if (player != null)
        {
            float dx = player.transform.position.x - gate2.transform.position.x;
            float rad = Mathf.Atan2(player.transform.position.y - gate2.transform.position.y, dx);
            float angle = rad * Mathf.Rad2Deg;
            Quaternion rotation = Quaternion.Euler(0, 0, angle);

            GameObject bullet = Instantiate(bullet2Prefab, gate2.transform.position, rotation);

            float cos = Mathf.Cos(rad);
            float sin = Mathf.Sin(rad);
            Vector3 force = new Vector3(cos, sin)
                * this.shootSpeed2;

            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound2);
        }
    }

    /// <summary>
    /// Same as Attack1 but using gate3, bullet3Prefab, shootSpeed3 and Attacksound3.
    /// </summary>
    void Attack3()
    {
        GameObject gate3 = transform.Find("gate3").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        if (player != null)
        {
            float dx = player.transform.position.x - gate3.transform.position.x;
            float rad = Mathf.Atan2(player.transform.position.y - gate3.transform.position.y, dx);
            float angle = rad * Mathf.Rad2Deg;
            Quaternion rotation = Quaternion.Euler(0, 0, angle);

            GameObject bullet = Instantiate(bullet3Prefab, gate3.transform.position, rotation);

            float cos = Mathf.Cos(rad);
            float sin = Mathf.Sin(rad);
            Vector3 force = new Vector3(cos, sin)
                * this.shootSpeed3;

            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound3);
        }
    }

    /// <summary>
    /// Same as Attack1 but using gate4, bullet4Prefab, shootSpeed4 and Attacksound4.
    /// </summary>
    void Attack4()
    {
        GameObject gate4 = transform.Find("gate4").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        if (player != null)
        {
            float dx = player.transform.position.x - gate4.transform.position.x;
            float rad = Mathf.Atan2(player.transform.position.y - gate4.transform.position.y, dx);
            float angle = rad * Mathf.Rad2Deg;
            Quaternion rotation = Quaternion.Euler(0, 0, angle);

            GameObject bullet = Instantiate(bullet4Prefab, gate4.transform.position, rotation);

            float cos = Mathf.Cos(rad);
            float sin = Mathf.Sin(rad);
            Vector3 force = new Vector3(cos, sin)
                * this.shootSpeed4;

            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound4);
        }
    }

    /// <summary>
    /// Same as Attack1 but using gate5, bullet5Prefab, shootSpeed5 and Attacksound5.
    /// </summary>
    void Attack5()
    {
        GameObject gate5 = transform.Find("gate5").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        if (player != null)
        {
            float dx = player.transform.position.x - gate5.transform.position.x;
            float rad = Mathf.Atan2(player.transform.position.y - gate5.transform.position.y, dx);
            float angle = rad * Mathf.Rad2Deg;
            Quaternion rotation = Quaternion.Euler(0, 0, angle);

            GameObject bullet = Instantiate(bullet5Prefab, gate5.transform.position, rotation);

            float cos = Mathf.Cos(rad);
            float sin = Mathf.Sin(rad);
            Vector3 force = new Vector3(cos, sin)
                * this.shootSpeed5;

            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound5);

            }
    }

    /// <summary>
    /// Same as Attack1 but using gate6, bullet6Prefab, shootSpeed6 and Attacksound6; this is the
    /// last attack before the gated group.
    /// </summary>
    void Attack6()
    {
        GameObject gate6 = transform.Find("gate6").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        if (player != null)
        {
            float dx = player.transform.position.x - gate6.transform.position.x;
            float rad = Mathf.Atan2(player.transform.position.y - gate6.transform.position.y, dx);
            float angle = rad * Mathf.Rad2Deg;
            Quaternion rotation = Quaternion.Euler(0, 0, angle);

            GameObject bullet = Instantiate(bullet6Prefab, gate6.transform.position, rotation);

            float cos = Mathf.Cos(rad);
            float sin = Mathf.Sin(rad);
            Vector3 force = new Vector3(cos, sin)
                * this.shootSpeed6;

            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound6);

        }
    }

    /// <summary>
    /// First of six attacks, Attack7 to Attack12, that check hp and Rimit before doing anything,
    /// including the gate7 lookup.
    /// </summary>
    void Attack7()
    {
        // Both parts must hold: with the default hp of 10 the hp test passes, so Rimit set to 1 is
        // what turns this attack on; with hp of 11 or more nothing fires.
        if (hp < 11 && Rimit == 1)
        {
            GameObject gate7 = transform.Find("gate7").gameObject;
            GameObject player = GameObject.FindGameObjectWithTag("Player");

            if (player != null)
            {
                float dx = player.transform.position.x - gate7.transform.position.x;
                float rad = Mathf.Atan2(player.transform.position.y - gate7.transform.position.y, dx);
                float angle = rad * Mathf.Rad2Deg;
                Quaternion rotation = Quaternion.Euler(0, 0, angle);

                GameObject bullet = Instantiate(bullet7Prefab, gate7.transform.position, rotation);

                float cos = Mathf.Cos(rad);
                float sin = Mathf.Sin(rad);
                Vector3 force = new Vector3(cos, sin)
                    * this.shootSpeed7;

                bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
                audioSource.PlayOneShot(Attacksound7);

            }
        }
    }

    /// <summary>
    /// Gated like Attack7; when allowed, fires from gate8 with bullet8Prefab, shootSpeed8 and
    /// Attacksound8.
    /// </summary>
    void Attack8()
    {
        if (hp < 11 && Rimit == 1)
        {
            GameObject gate8 = transform.Find("gate8").gameObject;
            GameObject player = GameObject.FindGameObjectWithTag("Player");

            if (player != null)
            {
                float dx = player.transform.position.x - gate8.transform.position.x;
                float rad = Mathf.Atan2(player.transform.position.y - gate8.transform.position.y, dx);
                float angle = rad * Mathf.Rad2Deg;
                Quaternion rotation = Quaternion.Euler(0, 0, angle);

                GameObject bullet = Instantiate(bullet8Prefab, gate8.transform.position, rotation);

                float cos = Mathf.Cos(rad);
                float sin = Mathf.Sin(rad);
                Vector3 force = new Vector3(cos, sin)
                    * this.shootSpeed8;

                bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
                audioSource.PlayOneShot(Attacksound8);

            }
        }
    }

    /// <summary>
    /// Gated like Attack7; when allowed, fires from gate9 with bullet9Prefab, shootSpeed9 and
    /// Attacksound9.
    /// </summary>
    void Attack9()
    {
        if (hp < 11 && Rimit == 1)
        {
            GameObject gate9 = transform.Find("gate9").gameObject;
            GameObject player = GameObject.FindGameObjectWithTag("Player");

            if (player != null)
            {
                float dx = player.transform.position.x - gate9.transform.position.x;
                float rad = Mathf.Atan2(player.transform.position.y - gate9.transform.position.y, dx);
                float angle = rad * Mathf.Rad2Deg;
                Quaternion rotation = Quaternion.Euler(0, 0, angle);

                GameObject bullet = Instantiate(bullet9Prefab, gate9.transform.position, rotation);

                float cos = Mathf.Cos(rad);
                float sin = Mathf.Sin(rad);
                Vector3 force = new Vector3(cos, sin)
                    * this.shootSpeed9;

                bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
                audioSource.PlayOneShot(Attacksound9);

            }
        }
    }

    /// <summary>
    /// Gated like Attack7; when allowed, fires from gate10 with bullet10Prefab, shootSpeed10 and
    /// Attacksound10.
    /// </summary>
    void Attack10()
    {
        if (hp < 11 && Rimit == 1)
        {
            GameObject gate10 = transform.Find("gate10").gameObject;
            GameObject player = GameObject.FindGameObjectWithTag("Player");

            if (player != null)
            {
                float dx = player.transform.position.x - gate10.transform.position.x;
                float rad = Mathf.Atan2(player.transform.position.y - gate10.transform.position.y, dx);
                float angle = rad * Mathf.Rad2Deg;
                Quaternion rotation = Quaternion.Euler(0, 0, angle);

                GameObject bullet = Instantiate(bullet10Prefab, gate10.transform.position, rotation);

                float cos = Mathf.Cos(rad);
                float sin = Mathf.Sin(rad);
                Vector3 force = new Vector3(cos, sin)
                    * this.shootSpeed10;

                bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
                audioSource.PlayOneShot(Attacksound10);

            }
        }
    }
    /// <summary>
    /// Gated like Attack7; when allowed, fires from gate11 with bullet11Prefab, shootSpeed11 and
    /// Attacksound11.
    /// </summary>
    void Attack11()
    {
        if (hp < 11 && Rimit == 1)
        {
            GameObject gate11 = transform.Find("gate11").gameObject;
            GameObject player = GameObject.FindGameObjectWithTag("Player");

            if (player != null)
            {
                float dx = player.transform.position.x - gate11.transform.position.x;
                float rad = Mathf.Atan2(player.transform.position.y - gate11.transform.position.y, dx);
                float angle = rad * Mathf.Rad2Deg;
                Quaternion rotation = Quaternion.Euler(0, 0, angle);

                GameObject bullet = Instantiate(bullet11Prefab, gate11.transform.position, rotation);

                float cos = Mathf.Cos(rad);
                float sin = Mathf.Sin(rad);
                Vector3 force = new Vector3(cos, sin)
                    * this.shootSpeed11;

                bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
                audioSource.PlayOneShot(Attacksound11);

            }
        }
    }

    /// <summary>
    /// Last of the gated group; when hp is below 11 and Rimit is 1, fires from gate12 with
    /// bullet12Prefab, shootSpeed12 and Attacksound12.
    /// </summary>
    void Attack12()
    {
        if (hp < 11 && Rimit == 1)
        {
            GameObject gate12 = transform.Find("gate12").gameObject;
            GameObject player = GameObject.FindGameObjectWithTag("Player");

            if (player != null)
            {
                float dx = player.transform.position.x - gate12.transform.position.x;
                float rad = Mathf.Atan2(player.transform.position.y - gate12.transform.position.y, dx);
                float angle = rad * Mathf.Rad2Deg;
                Quaternion rotation = Quaternion.Euler(0, 0, angle);

                GameObject bullet = Instantiate(bullet12Prefab, gate12.transform.position, rotation);

                float cos = Mathf.Cos(rad);
                float sin = Mathf.Sin(rad);
                Vector3 force = new Vector3(cos, sin)
                    * this.shootSpeed12;

                bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
                audioSource.PlayOneShot(Attacksound12);

            }
        }
    }

    /// <summary>
    /// Not gated: like Attack1, it fires whenever called and a player exists, using gate13,
    /// bullet13Prefab, shootSpeed13 and Attacksound13.
    /// </summary>
    void Attack13()
    {
        GameObject gate13 = transform.Find("gate13").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        if (player != null)
        {
            float dx = player.transform.position.x - gate13.transform.position.x;
            float rad = Mathf.Atan2(player.transform.position.y - gate13.transform.position.y, dx);
            float angle = rad * Mathf.Rad2Deg;
            Quaternion rotation = Quaternion.Euler(0, 0, angle);

            GameObject bullet = Instantiate(bullet13Prefab, gate13.transform.position, rotation);

            float cos = Mathf.Cos(rad);
            float sin = Mathf.Sin(rad);
            Vector3 force = new Vector3(cos, sin)
                * this.shootSpeed13;

            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound13);

        }
    }

    /// <summary>
    /// Ungated, same steps as Attack1 with gate14, bullet14Prefab, shootSpeed14 and Attacksound14.
    /// </summary>
    void Attack14()
    {
        GameObject gate14 = transform.Find("gate14").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        if (player != null)
        {
            float dx = player.transform.position.x - gate14.transform.position.x;
            float rad = Mathf.Atan2(player.transform.position.y - gate14.transform.position.y, dx);
            float angle = rad * Mathf.Rad2Deg;
            Quaternion rotation = Quaternion.Euler(0, 0, angle);

            GameObject bullet = Instantiate(bullet14Prefab, gate14.transform.position, rotation);

            float cos = Mathf.Cos(rad);
            float sin = Mathf.Sin(rad);
            Vector3 force = new Vector3(cos, sin)
                * this.shootSpeed14;

            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound14);

        }
    }

    /// <summary>
    /// Ungated, same steps as Attack1 with gate15, bullet15Prefab, shootSpeed15 and Attacksound15.
    /// </summary>
    void Attack15()
    {
        GameObject gate15 = transform.Find("gate15").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        if (player != null)
        {
            float dx = player.transform.position.x - gate15.transform.position.x;
            float rad = Mathf.Atan2(player.transform.position.y - gate15.transform.position.y, dx);
            float angle = rad * Mathf.Rad2Deg;
            Quaternion rotation = Quaternion.Euler(0, 0, angle);

            GameObject bullet = Instantiate(bullet15Prefab, gate15.transform.position, rotation);

            float cos = Mathf.Cos(rad);
            float sin = Mathf.Sin(rad);
            Vector3 force = new Vector3(cos, sin)
                * this.shootSpeed15;

            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound15);

        }
    }

    /// <summary>
    /// Ungated, same steps as Attack1 with gate16, bullet16Prefab, shootSpeed16 and Attacksound16.
    /// </summary>
    void Attack16()
    {
        GameObject gate16 = transform.Find("gate16").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        if (player != null)
        {
            float dx = player.transform.position.x - gate16.transform.position.x;
            float rad = Mathf.Atan2(player.transform.position.y - gate16.transform.position.y, dx);
            float angle = rad * Mathf.Rad2Deg;
            Quaternion rotation = Quaternion.Euler(0, 0, angle);

            GameObject bullet = Instantiate(bullet16Prefab, gate16.transform.position, rotation);

            float cos = Mathf.Cos(rad);
            float sin = Mathf.Sin(rad);
            Vector3 force = new Vector3(cos, sin)
                * this.shootSpeed16;

            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound16);

        }
    }

    /// <summary>
    /// Ungated, same steps as Attack1 with gate17, bullet17Prefab, shootSpeed17 and Attacksound17;
    /// none of the AttackN methods check hp, so a call after death still fires if the player
    /// exists.
    /// </summary>
    void Attack17()
    {
        GameObject gate17 = transform.Find("gate17").gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        if (player != null)
        {
            float dx = player.transform.position.x - gate17.transform.position.x;
            float rad = Mathf.Atan2(player.transform.position.y - gate17.transform.position.y, dx);
            float angle = rad * Mathf.Rad2Deg;
            Quaternion rotation = Quaternion.Euler(0, 0, angle);

            GameObject bullet = Instantiate(bullet17Prefab, gate17.transform.position, rotation);

            float cos = Mathf.Cos(rad);
            float sin = Mathf.Sin(rad);
            Vector3 force = new Vector3(cos, sin)
                * this.shootSpeed17;

            bullet.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound17);

        }
    }
}
