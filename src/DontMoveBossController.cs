/*
 * A stationary 2D boss switches its Animator between attack and idle states depending on how close
 * the Player-tagged object is. It loses one hit point per collision with an Arrow-tagged object,
 * and on death plays sounds, shows a backdrop object, schedules its own destruction and can load
 * another scene. Seventeen Attack methods each fire one bullet from a named child transform
 * straight at the player's current position, using the prefab, speed and sound fields with the
 * same number. Update and OnCollisionEnter2D share hp: once it reaches zero, Update stops changing
 * animations, leaving the dead animation playing. Start must run first to cache the AudioSource
 * that hits and attacks play through.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The numbered fields form seventeen parallel slots: slot N uses bulletNPrefab, shootSpeedN,
/// AttacksoundN and a child named gateN, and only AttackN reads them. The object is expected to
/// carry AudioSource, Animator and CircleCollider2D components.
/// </summary>
public class DontMoveBossController : MonoBehaviour
{
    /// <summary>
    /// Instantiated by Attack1; it needs a Rigidbody2D, since Attack1 applies its launch impulse
    /// through one.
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
    /// Each Arrow collision subtracts exactly one, so the default of 10 takes ten hits; at zero or
    /// below the boss counts as dead and Update leaves the Animator alone.
    /// </summary>
    public int hp = 10;
    /// <summary>
    /// Compared with the 2D distance to the player using &lt;=, so a player exactly at this range
    /// counts as in range; the z axis is ignored.
    /// </summary>
    public float reactionDistance = 7f; //反応する距離
    /// <summary>
    /// Records which animation Update last requested, so Play is called only when the player
    /// crosses the range boundary instead of restarting the animation every frame.
    /// </summary>
    private bool inAttack;
    /// <summary>
    /// Magnitude of the impulse given to bullet1; its starting speed is this divided by the
    /// bullet's Rigidbody2D mass, e.g. 5 with mass 1.
    /// </summary>
    public float shootSpeed1 = 5.0f; //弾が飛ぶ速度
    public float shootSpeed2 = 5.0f; //弾が飛ぶ速度
    public float shootSpeed3 = 5.0f; //弾が飛ぶ速度
    public float shootSpeed4 = 5.0f; //弾が飛ぶ速度
    public float shootSpeed5 = 5.0f; //弾が飛ぶ速度
    public float shootSpeed6 = 5.0f; //弾が飛ぶ速度
    public float shootSpeed7 = 5.0f; //弾が飛ぶ速度
    public float shootSpeed8 = 5.0f; //弾が飛ぶ速度
    public float shootSpeed9 = 5.0f; //弾が飛ぶ速度
    public float shootSpeed10 = 5.0f; //弾が飛ぶ速度
    public float shootSpeed11 = 5.0f; //弾が飛ぶ速度
    public float shootSpeed12 = 5.0f; //弾が飛ぶ速度
    public float shootSpeed13 = 5.0f; //弾が飛ぶ速度
    public float shootSpeed14 = 5.0f; //弾が飛ぶ速度
    public float shootSpeed15 = 5.0f; //弾が飛ぶ速度
    public float shootSpeed16 = 5.0f; //弾が飛ぶ速度
    public float shootSpeed17 = 5.0f; //弾が飛ぶ速度
    /// <summary>
    /// Played by Attack1 right after its bullet is launched.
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
    /// Killedsound and Damagesound both play on the killing hit, because the damage sound starts
    /// before the hp check.
    /// </summary>
    public AudioClip Killedsound;
    public AudioClip Damagesound;
    /// <summary>
    /// Cached in Start; hits and attacks throw if the object has no AudioSource.
    /// </summary>
    AudioSource audioSource;
    /// <summary>
    /// Only the exact value 1 makes death load NextScene; any other value leaves the scene in
    /// place.
    /// </summary>
    public int Warp;
    /// <summary>
    /// Scene name passed to SceneManager.LoadScene; it must be in the build settings for the load
    /// to succeed.
    /// </summary>
    public string NextScene;
    /// <summary>
    /// Hidden at Start and shown when hp reaches zero; it must be assigned in the inspector or
    /// Start throws.
    /// </summary>
    public GameObject DeadBack;

    void Start()
    {
        // Must happen before any collision or attack, since those play sounds through this cached
        // reference.
        audioSource=GetComponent<AudioSource>();
        DeadBack.SetActive (false);
    }

    // Update is called once per frame
    void Update()
    {
        // While dead nothing runs here, so the EnemyDead animation started on the killing hit is
        // not overridden by idle or attack.
        if(hp>0){
        // The tag lookup runs every frame; when no object is tagged Player, the else branch resets
        // the state.
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            Vector3 a = player.transform.position;
            float distanceDiff = Vector2.Distance(transform.position, a);
            // The inAttack checks make each branch a one-time transition. Example: with
            // reactionDistance 7, a player at 6.9 starts EnemyAttack once, and moving to 7.1
            // returns to EnemyIdle once.
            if (distanceDiff <= reactionDistance && !inAttack)
            {
                inAttack = true;
                GetComponent<Animator>().Play("EnemyAttack");
            }
            else if (distanceDiff > reactionDistance && inAttack)
            {
                inAttack = false;
                GetComponent<Animator>().Play("EnemyIdle");
                Debug.Log("攻撃止め！");
            }
        }
        else 
        {
                // With no player this branch runs every frame, replaying EnemyDIdle and clearing
                // inAttack, so a player who reappears within range restarts the attack.
                inAttack = false;
                GetComponent<Animator>().Play("EnemyDIdle");
        }
        }
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        // Only objects tagged exactly Arrow deal damage; every other collision is ignored.
        if (collision.gameObject.tag=="Arrow"){
            hp--;
            audioSource.PlayOneShot(Damagesound);
            // A hit that brings hp to zero or below starts the death sequence.
            if(hp<=0){
                audioSource.PlayOneShot(Killedsound);
                // Disabling the circle collider stops further collision callbacks from it, so hp
                // does not keep dropping and the death sounds do not replay.
                GetComponent<CircleCollider2D>().enabled = false;
                GetComponent<Animator>().Play("EnemyDead");
                // The object lives three more seconds so the death animation and sounds can play
                // out; destroying it also cancels anything still pending from Invoke.
                Destroy(gameObject, 3f);
                DeadBack.SetActive (true);
                if(Warp==1){
                // The 1.5 second delay is shorter than the 3 second destroy delay, so the pending
                // scene change fires while this object still exists.
                Invoke("ChangeScene",1.5f);
                }
            }
        }
   }
   /// <summary>
   /// Called only by name through Invoke, so renaming it breaks the delayed scene change without a
   /// compile error.
   /// </summary>
   void ChangeScene()
   {
        SceneManager.LoadScene(NextScene);
   }

    /// <summary>
    /// Fires one bullet from child gate1 toward where the player is at the moment of the call, and
    /// does nothing if no Player exists. Find searches direct children only; with no child named
    /// gate1 it returns null and reading gameObject throws.
    /// </summary>
    void Attack1()
    {
        GameObject gate1 = transform.Find("gate1").gameObject;

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            // The direction is measured from the gate, not the boss centre, so the shot aims
            // correctly from wherever the gate sits.
            float diffX = player.transform.position.x - gate1.transform.position.x;
            // Atan2 returns radians in -π..π and covers every quadrant, including a zero x
            // difference. Example: a player 3 right and 3 above the gate gives π/4.
            float rad = Mathf.Atan2(
                player.transform.position.y - gate1.transform.position.y,
                diffX);


            // π/4 becomes 45 degrees.
            float dig = rad * Mathf.Rad2Deg;


            // Rotates the bullet about z so its local x axis points at the player.
            Quaternion rotation = Quaternion.Euler(0, 0, dig);


            GameObject bullet1 = Instantiate(bullet1Prefab, gate1.transform.position, rotation);

            // Unit direction from the same angle: π/4 gives about (0.707, 0.707), and times
            // shootSpeed1 of 5 an impulse of about (3.54, 3.54).
            float x = Mathf.Cos(rad);
            float y = Mathf.Sin(rad);
            Vector3 force = new Vector3(x, y) * shootSpeed1;


            // Impulse mode applies the whole push at once, so the launch speed does not depend on
            // frame rate.
            bullet1.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound1);
        }
    }
    /// <summary>
    /// Same steps as Attack1 using gate2, bullet2Prefab, shootSpeed2 and Attacksound2.
    /// </summary>
    void Attack2()
    {
        GameObject gate2 = transform.Find("gate2").gameObject;

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float diffX = player.transform.position.x - gate2.transform.position.x;
            float rad = Mathf.Atan2(
                player.transform.position.y - gate2.transform.position.y,
                diffX);


            float dig = rad * Mathf.Rad2Deg;


            Quaternion rotation = Quaternion.Euler(0, 0, dig);


            GameObject bullet2 = Instantiate(bullet2Prefab, gate2.transform.position, rotation);

            float x = Mathf.Cos(rad);
            float y = Mathf.Sin(rad);
            Vector3 force = new Vector3(x, y) * shootSpeed2;


            bullet2.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound2);
        }
    }
    /// <summary>
    /// Same steps as Attack1 using slot 3.
    /// </summary>
    void Attack3()
    {
        GameObject gate3 = transform.Find("gate3").gameObject;

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float diffX = player.transform.position.x - gate3.transform.position.x;
            float rad = Mathf.Atan2(
                player.transform.position.y - gate3.transform.position.y,
                diffX);


            float dig = rad * Mathf.Rad2Deg;


            Quaternion rotation = Quaternion.Euler(0, 0, dig);


            GameObject bullet3 = Instantiate(bullet3Prefab, gate3.transform.position, rotation);

            float x = Mathf.Cos(rad);
            float y = Mathf.Sin(rad);
            Vector3 force = new Vector3(x, y) * shootSpeed3;


            bullet3.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound3);
        }
    }
    /// <summary>
    /// Same steps as Attack1 using slot 4.
    /// </summary>
    void Attack4()
    {
        GameObject gate4 = transform.Find("gate4").gameObject;

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float diffX = player.transform.position.x - gate4.transform.position.x;
            float rad = Mathf.Atan2(
                player.transform.position.y - gate4.transform.position.y,
                diffX);


            float dig = rad * Mathf.Rad2Deg;


            Quaternion rotation = Quaternion.Euler(0, 0, dig);


            GameObject bullet4 = Instantiate(bullet4Prefab, gate4.transform.position, rotation);

            float x = Mathf.Cos(rad);
            float y = Mathf.Sin(rad);
            Vector3 force = new Vector3(x, y) * shootSpeed4;


            bullet4.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound4);
        }
    }
    /// <summary>
    /// Same steps as Attack1 using slot 5.
    /// </summary>
    void Attack5()
    {
        GameObject gate5 = transform.Find("gate5").gameObject;

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float diffX = player.transform.position.x - gate5.transform.position.x;
            float rad = Mathf.Atan2(
                player.transform.position.y - gate5.transform.position.y,
                diffX);


            float dig = rad * Mathf.Rad2Deg;


            Quaternion rotation = Quaternion.Euler(0, 0, dig);


            GameObject bullet5 = Instantiate(bullet5Prefab, gate5.transform.position, rotation);

            float x = Mathf.Cos(rad);
            float y = Mathf.Sin(rad);
            Vector3 force = new Vector3(x, y) * shootSpeed5;


            bullet5.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound5);
        }
    }
    /// <summary>
    /// Same steps as Attack1 using slot 6.
    /// </summary>
    void Attack6()
    {
        GameObject gate6 = transform.Find("gate6").gameObject;

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float diffX = player.transform.position.x - gate6.transform.position.x;
            float rad = Mathf.Atan2(
                player.transform.position.y - gate6.transform.position.y,
                diffX);


            float dig = rad * Mathf.Rad2Deg;


            Quaternion rotation = Quaternion.Euler(0, 0, dig);


            GameObject bullet6 = Instantiate(bullet6Prefab, gate6.transform.position, rotation);

            float x = Mathf.Cos(rad);
            float y = Mathf.Sin(rad);
            Vector3 force = new Vector3(x, y) * shootSpeed6;


            bullet6.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound6);
        }
    }
    /// <summary>
    /// Same steps as Attack1 using slot 7.
    /// </summary>
    void Attack7()
    {
        GameObject gate7 = transform.Find("gate7").gameObject;

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float diffX = player.transform.position.x - gate7.transform.position.x;
            float rad = Mathf.Atan2(
                player.transform.position.y - gate7.transform.position.y,
                diffX);


            float dig = rad * Mathf.Rad2Deg;


            Quaternion rotation = Quaternion.Euler(0, 0, dig);


            GameObject bullet7 = Instantiate(bullet7Prefab, gate7.transform.position, rotation);

            float x = Mathf.Cos(rad);
            float y = Mathf.Sin(rad);
            Vector3 force = new Vector3(x, y) * shootSpeed7;


            bullet7.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound7);
        }
    }
    /// <summary>
    /// Same steps as Attack1 using slot 8.
    /// </summary>
    void Attack8()
    {
        GameObject gate8 = transform.Find("gate8").gameObject;

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float diffX = player.transform.position.x - gate8.transform.position.x;
            float rad = Mathf.Atan2(
                player.transform.position.y - gate8.transform.position.y,
                diffX);


            float dig = rad * Mathf.Rad2Deg;


            Quaternion rotation = Quaternion.Euler(0, 0, dig);


            GameObject bullet8 = Instantiate(bullet8Prefab, gate8.transform.position, rotation);

            float x = Mathf.Cos(rad);
            float y = Mathf.Sin(rad);
            Vector3 force = new Vector3(x, y) * shootSpeed8;


            bullet8.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound8);
        }
    }
    /// <summary>
    /// Same steps as Attack1 using slot 9.
    /// </summary>
    void Attack9()
    {
        GameObject gate9 = transform.Find("gate9").gameObject;

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float diffX = player.transform.position.x - gate9.transform.position.x;
            float rad = Mathf.Atan2(
                player.transform.position.y - gate9.transform.position.y,
                diffX);


            float dig = rad * Mathf.Rad2Deg;


            Quaternion rotation = Quaternion.Euler(0, 0, dig);


            GameObject bullet9 = Instantiate(bullet9Prefab, gate9.transform.position, rotation);

            float x = Mathf.Cos(rad);
            float y = Mathf.Sin(rad);
            Vector3 force = new Vector3(x, y) * shootSpeed9;


            bullet9.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound9);
        }
    }
    /// <summary>
    /// Same steps as Attack1 using slot 10; the child must be named exactly gate10.
    /// </summary>
    void Attack10()
    {
        GameObject gate10 = transform.Find("gate10").gameObject;

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float diffX = player.transform.position.x - gate10.transform.position.x;
            float rad = Mathf.Atan2(
                player.transform.position.y - gate10.transform.position.y,
                diffX);


            float dig = rad * Mathf.Rad2Deg;


            Quaternion rotation = Quaternion.Euler(0, 0, dig);


            GameObject bullet10 = Instantiate(bullet10Prefab, gate10.transform.position, rotation);

            float x = Mathf.Cos(rad);
            float y = Mathf.Sin(rad);
            Vector3 force = new Vector3(x, y) * shootSpeed10;


            bullet10.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound10);
        }
    }
    /// <summary>
    /// Same steps as Attack1 using slot 11.
    /// </summary>
    void Attack11()
    {
        GameObject gate11 = transform.Find("gate11").gameObject;

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float diffX = player.transform.position.x - gate11.transform.position.x;
            float rad = Mathf.Atan2(
                player.transform.position.y - gate11.transform.position.y,
                diffX);


            float dig = rad * Mathf.Rad2Deg;


            Quaternion rotation = Quaternion.Euler(0, 0, dig);


            GameObject bullet11 = Instantiate(bullet11Prefab, gate11.transform.position, rotation);

            float x = Mathf.Cos(rad);
            float y = Mathf.Sin(rad);
            Vector3 force = new Vector3(x, y) * shootSpeed11;


            bullet11.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound11);
        }
    }
    /// <summary>
    /// Same steps as Attack1 using slot 12.
    /// </summary>
    void Attack12()
    {
        GameObject gate12 = transform.Find("gate12").gameObject;

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float diffX = player.transform.position.x - gate12.transform.position.x;
            float rad = Mathf.Atan2(
                player.transform.position.y - gate12.transform.position.y,
                diffX);


            float dig = rad * Mathf.Rad2Deg;


            Quaternion rotation = Quaternion.Euler(0, 0, dig);


            GameObject bullet12 = Instantiate(bullet12Prefab, gate12.transform.position, rotation);

            float x = Mathf.Cos(rad);
            float y = Mathf.Sin(rad);
            Vector3 force = new Vector3(x, y) * shootSpeed12;


            bullet12.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound12);
        }
    }
    /// <summary>
    /// Same steps as Attack1 using slot 13.
    /// </summary>
    void Attack13()
    {
        GameObject gate13 = transform.Find("gate13").gameObject;

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float diffX = player.transform.position.x - gate13.transform.position.x;
            float rad = Mathf.Atan2(
                player.transform.position.y - gate13.transform.position.y,
                diffX);


            float dig = rad * Mathf.Rad2Deg;


            Quaternion rotation = Quaternion.Euler(0, 0, dig);


            GameObject bullet13 = Instantiate(bullet13Prefab, gate13.transform.position, rotation);

            float x = Mathf.Cos(rad);
            float y = Mathf.Sin(rad);
            Vector3 force = new Vector3(x, y) * shootSpeed13;


            bullet13.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound13);
        }
    }
    /// <summary>
    /// Same steps as Attack1 using slot 14.
    /// </summary>
    void Attack14()
    {
        GameObject gate14 = transform.Find("gate14").gameObject;

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float diffX = player.transform.position.x - gate14.transform.position.x;
            float rad = Mathf.Atan2(
                player.transform.position.y - gate14.transform.position.y,
                diffX);


            float dig = rad * Mathf.Rad2Deg;


            Quaternion rotation = Quaternion.Euler(0, 0, dig);


            GameObject bullet14 = Instantiate(bullet14Prefab, gate14.transform.position, rotation);

            float x = Mathf.Cos(rad);
            float y = Mathf.Sin(rad);
            Vector3 force = new Vector3(x, y) * shootSpeed14;


            bullet14.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound14);
        }
    }
    /// <summary>
    /// Same steps as Attack1 using slot 15.
    /// </summary>
    void Attack15()
    {
        GameObject gate15 = transform.Find("gate15").gameObject;

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float diffX = player.transform.position.x - gate15.transform.position.x;
            float rad = Mathf.Atan2(
                player.transform.position.y - gate15.transform.position.y,
                diffX);


            float dig = rad * Mathf.Rad2Deg;


            Quaternion rotation = Quaternion.Euler(0, 0, dig);


            GameObject bullet15 = Instantiate(bullet15Prefab, gate15.transform.position, rotation);

            float x = Mathf.Cos(rad);
            float y = Mathf.Sin(rad);
            Vector3 force = new Vector3(x, y) * shootSpeed15;


            bullet15.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound15);
        }
    }
    /// <summary>
    /// Same steps as Attack1 using slot 16.
    /// </summary>
    void Attack16()
    {
        GameObject gate16 = transform.Find("gate16").gameObject;

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float diffX = player.transform.position.x - gate16.transform.position.x;
            float rad = Mathf.Atan2(
                player.transform.position.y - gate16.transform.position.y,
                diffX);


            float dig = rad * Mathf.Rad2Deg;


            Quaternion rotation = Quaternion.Euler(0, 0, dig);


            GameObject bullet16 = Instantiate(bullet16Prefab, gate16.transform.position, rotation);

            float x = Mathf.Cos(rad);
            float y = Mathf.Sin(rad);
            Vector3 force = new Vector3(x, y) * shootSpeed16;


            bullet16.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound16);
        }
    }
    /// <summary>
    /// Same steps as Attack1 using slot 17, the last slot.
    /// </summary>
    void Attack17()
    {
        GameObject gate17 = transform.Find("gate17").gameObject;

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            float diffX = player.transform.position.x - gate17.transform.position.x;
            float rad = Mathf.Atan2(
                player.transform.position.y - gate17.transform.position.y,
                diffX);


            float dig = rad * Mathf.Rad2Deg;


            Quaternion rotation = Quaternion.Euler(0, 0, dig);


            GameObject bullet17 = Instantiate(bullet17Prefab, gate17.transform.position, rotation);

            float x = Mathf.Cos(rad);
            float y = Mathf.Sin(rad);
            Vector3 force = new Vector3(x, y) * shootSpeed17;


            // The bullet gets only this one impulse here; its later path depends on the prefab's
            // Rigidbody2D settings such as gravity and drag.
            bullet17.GetComponent<Rigidbody2D>().AddForce(force, ForceMode2D.Impulse);
            audioSource.PlayOneShot(Attacksound17);
        }
    }
}
