/*
 * Drives an enemy that waits until a Player-tagged object comes within reactionDistance, then
 * moves straight at it at constant speed and faces one of four directions based on the angle to
 * it. Update finds the player and does the steering math, leaving the result in axisH, axisV and
 * nowAnimation. FixedUpdate turns that into Rigidbody2D velocity and Animator state. Hits from
 * Arrow-tagged objects cost one hit point, and at zero the enemy stops, plays its death clip and
 * is destroyed half a second later. Each AttackN method spawns a projectile at a child named gateN
 * and launches it at the player.
 */
using UnityEngine;

public class KarasuController : MonoBehaviour
{
    /// <summary>
    /// Remaining hits; OnCollisionEnter2D lowers it by one per arrow and FixedUpdate stops steering
    /// once it reaches zero.
    /// </summary>
    public int hp = 3;
    /// <summary>
    /// Magnitude of the chase velocity in world units per second, because the direction from Atan2
    /// is a unit vector scaled by this value.
    /// </summary>
    public float speed = 0.5f;
    /// <summary>
    /// Velocity components computed in Update and applied in FixedUpdate; they keep their last
    /// value between frames.
    /// </summary>
    float axisH;
    float axisV;
    /// <summary>
    /// Activation radius, compared with a strict less-than, so a player exactly this far away does
    /// not wake the enemy.
    /// </summary>
    public float reactionDistance = 4.0f;
    Rigidbody2D rbody;
    /// <summary>
    /// Set once the player comes close and cleared only when no Player-tagged object exists; moving
    /// away again does not deactivate the enemy.
    /// </summary>
    bool isActive;
    /// <summary>
    /// Animator state names passed to Animator.Play, so each must match a state in the attached
    /// controller.
    /// </summary>
    public string idleAnime="KarasuRight";
    public string upAnime="KarasuUp";
    public string downAnime="KarasuDown";
    public string rightAnime="KarasuRight";
    public string leftAnime="KarasuLeft";
    public string deadAnime="KarasuDead";
    /// <summary>
    /// nowAnimation is the state Update wants; oldAnimation is the last one sent to the Animator,
    /// so Play runs only when they differ.
    /// </summary>
    string nowAnimation="";
    string oldAnimation="";

    public int arrangeId;
    
    /// <summary>
    /// Each shootSpeedN below is the impulse magnitude used by the matching AttackN method.
    /// </summary>
    public GameObject bullet1Prefab;
    public float shootSpeed1=5.0f;
    public GameObject bullet2Prefab;
    public float shootSpeed2=15.0f;
    public GameObject bullet3Prefab;
    public float shootSpeed3=5.0f;
    public GameObject bullet4Prefab;
    public float shootSpeed4=5.0f;
    public GameObject bullet5Prefab;
    public float shootSpeed5=15.0f;
    public GameObject bullet6Prefab;
    public float shootSpeed6=5.0f;
    public GameObject bullet7Prefab;
    public float shootSpeed7=5.0f;
    public GameObject bullet8Prefab;
    public float shootSpeed8=15.0f;
    public GameObject bullet9Prefab;
    public float shootSpeed9=5.0f;
    public GameObject bullet10Prefab;
    public float shootSpeed10=5.0f;
    public GameObject bullet11Prefab;
    public float shootSpeed11=15.0f;
    public GameObject bullet12Prefab;
    public float shootSpeed12=5.0f;
    bool inAttack=false;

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
    public AudioClip Damagesound;
    public AudioClip Killedsound;

    /// <summary>
    /// Used for one-shot effects, so damage and death sounds can overlap without cutting each other
    /// off.
    /// </summary>
    AudioSource audioSource;

    /// <summary>
    /// Caches the Rigidbody2D and AudioSource that the other methods use each frame and on each
    /// hit.
    /// </summary>
    void Start()
    {
        rbody = GetComponent<Rigidbody2D>();
        audioSource=GetComponent<AudioSource>();
    }

    void Update()
    {
        // The player is looked up by tag every frame rather than cached, so a destroyed or
        // respawned player is picked up automatically.
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if(player != null)
        {
            if(isActive == true)
            {
                {
                    // The offset points from the enemy to the player, so Atan2 gives the heading
                    // toward the player in (-180, 180] degrees.
                    float dx = player.transform.position.x - transform.position.x;
                    float dy = player.transform.position.y - transform.position.y;
                    float rad = Mathf.Atan2(dy, dx);
                    float degree = rad * Mathf.Rad2Deg;
                    // Picks a facing from 90-degree sectors centred on the axes. For example, an
                    // offset of (3, 3) gives 45 degrees, which falls in this first range, so the
                    // right clip plays. Exactly 135 goes to up and exactly -135 goes to down.
                    if(degree > -45.0f && degree <= 45.0f)
                        {
                            nowAnimation = rightAnime;
                        }
                        else if(degree > 45.0f && degree <= 135.0f)
                        {
                            nowAnimation = upAnime;
                        }
                        else if(degree >= -135.0f && degree <= -45.0f)
                        {
                            nowAnimation = downAnime;
                        }
                        else
                        {
                            // Remaining angles, above 135 or below -135 degrees, point mostly
                            // along negative x.
                            nowAnimation = leftAnime;
                        }
                    
                    // Cos and sin of the heading form a unit vector. For example, an offset of (3,
                    // 4) gives (0.6, 0.8), and with speed 0.5 the velocity is (0.3, 0.4).
                    axisH = Mathf.Cos(rad)*speed;
                    axisV = Mathf.Sin(rad)*speed;
                }
            }
            else
            {
                // On the frame the enemy activates, axisH and axisV are not yet computed; steering
                // starts on the next Update.
                float dist = Vector2.Distance(transform.position,player.transform.position);
                if(dist < reactionDistance)
                {
                    isActive = true;
                }
            }
        }
        else
        {
            // With no player present, the enemy goes back to idle and stops, so FixedUpdate no
            // longer pushes it.
            if(isActive == true)
            {
                isActive=false;
                rbody.velocity=new Vector2(0,0);
            }
        }
    }

    void FixedUpdate()
    {
        // Velocity is written only while active and alive, so the zero velocity set on death or on
        // losing the player is not overwritten.
        if(isActive == true && hp > 0)
        {
            rbody.velocity = new Vector2(axisH, axisV);
            if(nowAnimation != oldAnimation)
             {
                 oldAnimation = nowAnimation;
                 // GetComponent runs only when the clip changes, not on every physics step.
                 GetComponent<Animator>().Play(nowAnimation);
             }
       }
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        // Only Arrow-tagged objects do damage; any other collision is ignored.
        if( collision.gameObject.tag == "Arrow")
        {
            hp--;
             audioSource.PlayOneShot(Damagesound);
            if(hp <= 0)
            {
                audioSource.PlayOneShot(Killedsound);
                // Disabling the collider stops further arrow hits during the half-second before
                // the object is destroyed.
                GetComponent<CircleCollider2D>().enabled=false;
                rbody.velocity=new Vector2(0,0);
                GetComponent<Animator>().Play(deadAnime);
                // The delay lets the death clip and killed sound play before the GameObject is
                // removed.
                Destroy(gameObject,0.5f);
            }
        }
    }

    /// <summary>
    /// Aims from the gate1 child rather than the enemy's centre, so shots leave from that point. If
    /// no player exists, nothing is spawned.
    /// </summary>
    void Attack1()
    {
        var shootOriginObj1 = transform.Find("gate1");
        GameObject gate1 = shootOriginObj1.gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if(player != null){
            float dx1 = player.transform.position.x - gate1.transform.position.x;
            float dy1 = player.transform.position.y - gate1.transform.position.y;
            float rad1 = Mathf.Atan2(dy1, dx1);
            float degree1 = rad1 * Mathf.Rad2Deg;
            // Rotating the projectile about z by the aim angle makes its local x-axis point at the
            // player.
            var rotation1 = Quaternion.Euler(0,0,degree1);
            var bullet1 = Instantiate(bullet1Prefab, gate1.transform.position, rotation1);
            var vec1X = Mathf.Cos(rad1);
            var vec1Y = Mathf.Sin(rad1);
            var vec1 = new Vector3(vec1X,vec1Y)*shootSpeed1;
            // An impulse changes velocity by force divided by mass. With shootSpeed1 at 5 and the
            // player straight above the gate (90 degrees), the force is (0, 5), which gives a 1 kg
            // body an upward speed of 5.
            bullet1.GetComponent<Rigidbody2D>().AddForce(vec1,ForceMode2D.Impulse);
        }

    }

    /// <summary>
    /// Same aiming as Attack1 from gate2, using shootSpeed2, which defaults to 15.
    /// </summary>
    void Attack2()
    {
        var shootOriginObj2 = transform.Find("gate2");
        GameObject gate2 = shootOriginObj2.gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if(player != null){
            float dx2 = player.transform.position.x - gate2.transform.position.x;
            float dy2 = player.transform.position.y - gate2.transform.position.y;
            float rad2 = Mathf.Atan2(dy2, dx2);
            float degree2 = rad2 * Mathf.Rad2Deg;
            var rotation2 = Quaternion.Euler(0,0,degree2);
            var bullet2 = Instantiate(bullet1Prefab, gate2.transform.position, rotation2);
            var vec2X = Mathf.Cos(rad2);
            var vec2Y = Mathf.Sin(rad2);
            var vec2 = new Vector3(vec2X,vec2Y)*shootSpeed2;
            bullet2.GetComponent<Rigidbody2D>().AddForce(vec2,ForceMode2D.Impulse);
            // Plays only after a projectile has been spawned, so there is no sound when the player
            // is absent.
            audioSource.PlayOneShot(Attacksound1);
        }


    }

    /// <summary>
    /// Aims from gate3 with shootSpeed3 and spawns bullet2Prefab.
    /// </summary>
    void Attack3()
    {
        var shootOriginObj3 = transform.Find("gate3");
        GameObject gate3 = shootOriginObj3.gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if(player != null){
            float dx3 = player.transform.position.x - gate3.transform.position.x;
            float dy3 = player.transform.position.y - gate3.transform.position.y;
            float rad3 = Mathf.Atan2(dy3, dx3);
            float degree3 = rad3 * Mathf.Rad2Deg;
            var rotation3 = Quaternion.Euler(0,0,degree3);
            // The rotation from the aim angle orients this projectile toward the player before the
            // impulse is applied.
            var bullet3 = Instantiate(bullet2Prefab, gate3.transform.position, rotation3);
            var vec3X = Mathf.Cos(rad3);
            var vec3Y = Mathf.Sin(rad3);
            var vec3 = new Vector3(vec3X,vec3Y)*shootSpeed3;
            bullet3.GetComponent<Rigidbody2D>().AddForce(vec3,ForceMode2D.Impulse);
        }


    }

    /// <summary>
    /// Aims from gate4 with shootSpeed4; same spawn-and-impulse steps as Attack1.
    /// </summary>
    void Attack4()
    {
        var shootOriginObj4 = transform.Find("gate4");
        GameObject gate4 = shootOriginObj4.gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if(player != null){
            float dx4 = player.transform.position.x - gate4.transform.position.x;
            float dy4 = player.transform.position.y - gate4.transform.position.y;
            float rad4 = Mathf.Atan2(dy4, dx4);
            float degree4 = rad4 * Mathf.Rad2Deg;
            var rotation4 = Quaternion.Euler(0,0,degree4);
            var bullet4 = Instantiate(bullet1Prefab, gate4.transform.position, rotation4);
            var vec4X = Mathf.Cos(rad4);
            var vec4Y = Mathf.Sin(rad4);
            var vec4 = new Vector3(vec4X,vec4Y)*shootSpeed4;
            bullet4.GetComponent<Rigidbody2D>().AddForce(vec4,ForceMode2D.Impulse);
        }


    }

    /// <summary>
    /// Aims from gate5 with shootSpeed5, which defaults to 15.
    /// </summary>
    void Attack5()
    {
        var shootOriginObj5 = transform.Find("gate5");
        GameObject gate5 = shootOriginObj5.gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if(player != null){
            float dx5 = player.transform.position.x - gate5.transform.position.x;
            float dy5 = player.transform.position.y - gate5.transform.position.y;
            float rad5 = Mathf.Atan2(dy5, dx5);
            float degree5 = rad5 * Mathf.Rad2Deg;
            var rotation5 = Quaternion.Euler(0,0,degree5);
            var bullet5 = Instantiate(bullet1Prefab, gate5.transform.position, rotation5);
            var vec5X = Mathf.Cos(rad5);
            var vec5Y = Mathf.Sin(rad5);
            var vec5 = new Vector3(vec5X,vec5Y)*shootSpeed5;
            bullet5.GetComponent<Rigidbody2D>().AddForce(vec5,ForceMode2D.Impulse);

        }


    }

    /// <summary>
    /// Aims from gate6 with shootSpeed6; needs a child named gate6 under this object.
    /// </summary>
    void Attack6()
    {
        var shootOriginObj6 = transform.Find("gate6");
        GameObject gate6 = shootOriginObj6.gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if(player != null){
            float dx6 = player.transform.position.x - gate6.transform.position.x;
            float dy6 = player.transform.position.y - gate6.transform.position.y;
            float rad6 = Mathf.Atan2(dy6, dx6);
            float degree6 = rad6 * Mathf.Rad2Deg;
            var rotation6 = Quaternion.Euler(0,0,degree6);
            var bullet6 = Instantiate(bullet1Prefab, gate6.transform.position, rotation6);
            var vec6X = Mathf.Cos(rad6);
            var vec6Y = Mathf.Sin(rad6);
            var vec6 = new Vector3(vec6X,vec6Y)*shootSpeed6;
            bullet6.GetComponent<Rigidbody2D>().AddForce(vec6,ForceMode2D.Impulse);
        }


    }

    /// <summary>
    /// Aims from gate7 with shootSpeed7; the angle is measured from the gate, so each gate gives a
    /// slightly different heading.
    /// </summary>
    void Attack7()
    {
        var shootOriginObj7 = transform.Find("gate7");
        GameObject gate7 = shootOriginObj7.gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if(player != null){
            float dx7 = player.transform.position.x - gate7.transform.position.x;
            float dy7 = player.transform.position.y - gate7.transform.position.y;
            float rad7 = Mathf.Atan2(dy7, dx7);
            float degree7 = rad7 * Mathf.Rad2Deg;
            var rotation7 = Quaternion.Euler(0,0,degree7);
            var bullet7 = Instantiate(bullet1Prefab, gate7.transform.position, rotation7);
            var vec7X = Mathf.Cos(rad7);
            var vec7Y = Mathf.Sin(rad7);
            var vec7 = new Vector3(vec7X,vec7Y)*shootSpeed7;
            bullet7.GetComponent<Rigidbody2D>().AddForce(vec7,ForceMode2D.Impulse);
        }


    }

    /// <summary>
    /// Aims from gate8 with shootSpeed8, which defaults to 15.
    /// </summary>
    void Attack8()
    {
        var shootOriginObj8 = transform.Find("gate8");
        GameObject gate8 = shootOriginObj8.gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if(player != null){
            float dx8 = player.transform.position.x - gate8.transform.position.x;
            float dy8 = player.transform.position.y - gate8.transform.position.y;
            float rad8 = Mathf.Atan2(dy8, dx8);
            float degree8 = rad8 * Mathf.Rad2Deg;
            var rotation8 = Quaternion.Euler(0,0,degree8);
            var bullet8 = Instantiate(bullet1Prefab, gate8.transform.position, rotation8);
            var vec8X = Mathf.Cos(rad8);
            var vec8Y = Mathf.Sin(rad8);
            var vec8 = new Vector3(vec8X,vec8Y)*shootSpeed8;
            bullet8.GetComponent<Rigidbody2D>().AddForce(vec8,ForceMode2D.Impulse);
        }


    }

    /// <summary>
    /// Aims from gate9 with shootSpeed9; it spawns nothing while no Player-tagged object exists.
    /// </summary>
    void Attack9()
    {
        var shootOriginObj9 = transform.Find("gate9");
        GameObject gate9 = shootOriginObj9.gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if(player != null){
            float dx9 = player.transform.position.x - gate9.transform.position.x;
            float dy9 = player.transform.position.y - gate9.transform.position.y;
            float rad9 = Mathf.Atan2(dy9, dx9);
            float degree9 = rad9 * Mathf.Rad2Deg;
            var rotation9 = Quaternion.Euler(0,0,degree9);
            var bullet9 = Instantiate(bullet1Prefab, gate9.transform.position, rotation9);
            var vec9X = Mathf.Cos(rad9);
            var vec9Y = Mathf.Sin(rad9);
            var vec9 = new Vector3(vec9X,vec9Y)*shootSpeed9;
            bullet9.GetComponent<Rigidbody2D>().AddForce(vec9,ForceMode2D.Impulse);
        }


    }

    /// <summary>
    /// Aims from gate10 with shootSpeed10.
    /// </summary>
    void Attack10()
    {
        var shootOriginObj10 = transform.Find("gate10");
        GameObject gate10 = shootOriginObj10.gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if(player != null){
            float dx10 = player.transform.position.x - gate10.transform.position.x;
            float dy10 = player.transform.position.y - gate10.transform.position.y;
            float rad10 = Mathf.Atan2(dy10, dx10);
            float degree10 = rad10 * Mathf.Rad2Deg;
            var rotation10 = Quaternion.Euler(0,0,degree10);
            var bullet10 = Instantiate(bullet1Prefab, gate10.transform.position, rotation10);
            var vec10X = Mathf.Cos(rad10);
            var vec10Y = Mathf.Sin(rad10);
            var vec10 = new Vector3(vec10X,vec10Y)*shootSpeed10;
            bullet10.GetComponent<Rigidbody2D>().AddForce(vec10,ForceMode2D.Impulse);

        }


    }

    /// <summary>
    /// Aims from gate11 with shootSpeed11, which defaults to 15.
    /// </summary>
    void Attack11()
    {
        var shootOriginObj11 = transform.Find("gate11");
        GameObject gate11 = shootOriginObj11.gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if(player != null){
            float dx11 = player.transform.position.x - gate11.transform.position.x;
            float dy11 = player.transform.position.y - gate11.transform.position.y;
            float rad11 = Mathf.Atan2(dy11, dx11);
            float degree11 = rad11 * Mathf.Rad2Deg;
            var rotation11 = Quaternion.Euler(0,0,degree11);
            var bullet11 = Instantiate(bullet1Prefab, gate11.transform.position, rotation11);
            var vec11X = Mathf.Cos(rad11);
            var vec11Y = Mathf.Sin(rad11);
            var vec11 = new Vector3(vec11X,vec11Y)*shootSpeed11;
            bullet11.GetComponent<Rigidbody2D>().AddForce(vec11,ForceMode2D.Impulse);
        }


    }

    /// <summary>
    /// Aims from gate12 with shootSpeed12; same steps as the other attacks.
    /// </summary>
    void Attack12()
    {
        var shootOriginObj12 = transform.Find("gate12");
        GameObject gate12 = shootOriginObj12.gameObject;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if(player != null){
            float dx12 = player.transform.position.x - gate12.transform.position.x;
            float dy12 = player.transform.position.y - gate12.transform.position.y;
            float rad12 = Mathf.Atan2(dy12, dx12);
            float degree12 = rad12 * Mathf.Rad2Deg;
            var rotation12 = Quaternion.Euler(0,0,degree12);
            var bullet12 = Instantiate(bullet1Prefab, gate12.transform.position, rotation12);
            var vec12X = Mathf.Cos(rad12);
            var vec12Y = Mathf.Sin(rad12);
            var vec12 = new Vector3(vec12X,vec12Y)*shootSpeed12;
            // The impulse is applied once at spawn; after that the projectile's own Rigidbody2D
            // governs its motion.
            bullet12.GetComponent<Rigidbody2D>().AddForce(vec12,ForceMode2D.Impulse);
        }


    }

}
