/*
 * Fires up to ten straight, unaimed shots at a fixed interval, one from each of ten child spawn
 * points. Start caches the children named Sgate1 through Sgate10 once. Update adds frame time to
 * passedTimes and, each time the sum exceeds delayTime, resets it and checks ten flags in order.
 * Each flag equal to 1 spawns its matching prefab at its matching gate and pushes it with a fixed
 * impulse: the fire1 pair for slots 1 to 5, the fire2 pair for slots 6 to 10.
 */
using UnityEngine;

public class SbulletController : MonoBehaviour
{
    /// <summary>
    /// Seconds between volleys, and passedTimes must rise strictly above it before a volley fires.
    /// </summary>
    public float delayTime = 3.0f;
    /// <summary>
    /// Prefab N is spawned at gate N when DanmakuN is 1, and each prefab must carry a Rigidbody2D
    /// because Update calls AddForce on it directly.
    /// </summary>
    public GameObject objPrefab1;
    public GameObject objPrefab2;
    public GameObject objPrefab3;
    public GameObject objPrefab4;
    public GameObject objPrefab5;
    public GameObject objPrefab6;
    public GameObject objPrefab7;
    public GameObject objPrefab8;
    public GameObject objPrefab9;
    public GameObject objPrefab10;
    /// <summary>
    /// Impulse components for slots 1 to 5. The default X of -4 with zero Y sends a shot straight
    /// toward negative x at a start speed of 4 units per second on a body of mass 1.
    /// </summary>
    public float fire1SpeedY;
    public float fire1SpeedX = -4.0f;
    /// <summary>
    /// This pair is used by slots 6 to 10, so the two halves of the gate set can fire in different
    /// directions.
    /// </summary>
    public float fire2SpeedY;
    public float fire2SpeedX = -4.0f;
    /// <summary>
    /// Only the exact value 1 enables a slot, and 0, 2 or any other value leaves it silent.
    /// </summary>
    public int Danmaku1;
    public int Danmaku2;
    public int Danmaku3;
    public int Danmaku4;
    public int Danmaku5;
    public int Danmaku6;
    public int Danmaku7;
    public int Danmaku8;
    public int Danmaku9;
    public int Danmaku10;

    private GameObject player;
    /// <summary>
    /// These are cached in Start. Each volley reads their current world positions, so moving a gate
    /// moves where its shots appear.
    /// </summary>
    private GameObject gateObj1;
    private GameObject gateObj2;
    private GameObject gateObj3;
    private GameObject gateObj4;
    private GameObject gateObj5;
    private GameObject gateObj6;
    private GameObject gateObj7;
    private GameObject gateObj8;
    private GameObject gateObj9;
    private GameObject gateObj10;
    public float length = 8.0f;
    /// <summary>
    /// Seconds since the last volley, and a starting value above zero shortens the wait before the
    /// first volley.
    /// </summary>
    public float passedTimes = 0.0f;

    void Start()
    {
        // Find returns null when no child matches the name, so all ten Sgate children must exist
        // or the gameObject reads below throw.
        Transform s1 = transform.Find("Sgate1");
        Transform s2 = transform.Find("Sgate2");
        Transform s3 = transform.Find("Sgate3");
        Transform s4 = transform.Find("Sgate4");
        Transform s5 = transform.Find("Sgate5");
        Transform s6 = transform.Find("Sgate6");
        Transform s7 = transform.Find("Sgate7");
        Transform s8 = transform.Find("Sgate8");
        Transform s9 = transform.Find("Sgate9");
        Transform s10 = transform.Find("Sgate10");

        gateObj1 = s1.gameObject;
        gateObj2 = s2.gameObject;
        gateObj3 = s3.gameObject;
        gateObj4 = s4.gameObject;
        gateObj5 = s5.gameObject;
        gateObj6 = s6.gameObject;
        gateObj7 = s7.gameObject;
        gateObj8 = s8.gameObject;
        gateObj9 = s9.gameObject;
        gateObj10 = s10.gameObject;

        // This is looked up only once, when the component starts, and is null if no object carries
        // the Player tag at that moment.
        player = GameObject.FindGameObjectWithTag("Player");
    }

    void Update()
    {
        // Summing Time.deltaTime makes the interval depend on elapsed time rather than frame
        // count, so 30 and 60 frames per second fire equally often.
        passedTimes = passedTimes + Time.deltaTime;
        if (passedTimes > delayTime)
        {
            // The surplus is discarded: a sum of 3.02 with delayTime 3 restarts at 0, not 0.02, so
            // each gap is at least delayTime.
            passedTimes = 0;
            if (Danmaku1 == 1)
            {
                // X and y come from the gate and z from this object, so the shot sits on the
                // shooter's depth even if the gate child is offset in z.
                Vector3 gposition = new Vector3(
                    gateObj1.transform.position.x,
                    gateObj1.transform.position.y,
                    transform.position.z);

                // The shot is spawned with no world rotation, whatever direction its impulse
                // points.
                GameObject shotObj = Instantiate(
                    objPrefab1,
                    gposition,
                    Quaternion.identity);

                Rigidbody2D rigid2D = shotObj.GetComponent<Rigidbody2D>();
                float x = fire1SpeedX;
                float y = fire1SpeedY;
                Vector2 force = new Vector2(x, y);
                // Impulse mode changes velocity at once by force divided by mass, so (-4, 0) on a
                // mass of 2 gives (-2, 0) units per second.
                rigid2D.AddForce(force, ForceMode2D.Impulse);
            }
            // Slots 2 to 5 repeat slot 1 with their own gate and prefab but share the fire1
            // impulse pair.
            if (Danmaku2 == 1)
            {
                Vector3 gposition = new Vector3(
                    gateObj2.transform.position.x,
                    gateObj2.transform.position.y,
                    transform.position.z);

                GameObject shotObj = Instantiate(
                    objPrefab2,
                    gposition,
                    Quaternion.identity);

                Rigidbody2D rigid2D = shotObj.GetComponent<Rigidbody2D>();
                float x = fire1SpeedX;
                float y = fire1SpeedY;
                Vector2 force = new Vector2(x, y);
                rigid2D.AddForce(force, ForceMode2D.Impulse);
            }
            if (Danmaku3 == 1)
            {
                Vector3 gposition = new Vector3(
                    gateObj3.transform.position.x,
                    gateObj3.transform.position.y,
                    transform.position.z);

                GameObject shotObj = Instantiate(
                    objPrefab3,
                    gposition,
                    Quaternion.identity);

                Rigidbody2D rigid2D = shotObj.GetComponent<Rigidbody2D>();
                float x = fire1SpeedX;
                float y = fire1SpeedY;
                Vector2 force = new Vector2(x, y);
                rigid2D.AddForce(force, ForceMode2D.Impulse);
            }
            if (Danmaku4 == 1)
            {
                Vector3 gposition = new Vector3(
                    gateObj4.transform.position.x,
                    gateObj4.transform.position.y,
                    transform.position.z);

                GameObject shotObj = Instantiate(
                    objPrefab4,
                    gposition,
                    Quaternion.identity);

                Rigidbody2D rigid2D = shotObj.GetComponent<Rigidbody2D>();
                float x = fire1SpeedX;
                float y = fire1SpeedY;
                Vector2 force = new Vector2(x, y);
                rigid2D.AddForce(force, ForceMode2D.Impulse);
            }
            if (Danmaku5 == 1)
            {
                Vector3 gposition = new Vector3(
                    gateObj5.transform.position.x,
                    gateObj5.transform.position.y,
                    transform.position.z);

                GameObject shotObj = Instantiate(
                    objPrefab5,
                    gposition,
                    Quaternion.identity);

                Rigidbody2D rigid2D = shotObj.GetComponent<Rigidbody2D>();
                float x = fire1SpeedX;
                float y = fire1SpeedY;
                Vector2 force = new Vector2(x, y);
                rigid2D.AddForce(force, ForceMode2D.Impulse);
            }
            // From slot 6 on, the impulse comes from the fire2 pair instead of fire1.
            if (Danmaku6 == 1)
            {
                Vector3 gposition = new Vector3(
                    gateObj6.transform.position.x,
                    gateObj6.transform.position.y,
                    transform.position.z);

                GameObject shotObj = Instantiate(
                    objPrefab6,
                    gposition,
                    Quaternion.identity);

                Rigidbody2D rigid2D = shotObj.GetComponent<Rigidbody2D>();
                float x = fire2SpeedX;
                float y = fire2SpeedY;
                Vector2 force = new Vector2(x, y);
                rigid2D.AddForce(force, ForceMode2D.Impulse);
            }
            if (Danmaku7 == 1)
            {
                Vector3 gposition = new Vector3(
                    gateObj7.transform.position.x,
                    gateObj7.transform.position.y,
                    transform.position.z);

                GameObject shotObj = Instantiate(
                    objPrefab7,
                    gposition,
                    Quaternion.identity);

                Rigidbody2D rigid2D = shotObj.GetComponent<Rigidbody2D>();
                float x = fire2SpeedX;
                float y = fire2SpeedY;
                Vector2 force = new Vector2(x, y);
                rigid2D.AddForce(force, ForceMode2D.Impulse);
            }
            if (Danmaku8 == 1)
            {
                Vector3 gposition = new Vector3(
                    gateObj8.transform.position.x,
                    gateObj8.transform.position.y,
                    transform.position.z);

                GameObject shotObj = Instantiate(
                    objPrefab8,
                    gposition,
                    Quaternion.identity);

                Rigidbody2D rigid2D = shotObj.GetComponent<Rigidbody2D>();
                float x = fire2SpeedX;
                float y = fire2SpeedY;
                Vector2 force = new Vector2(x, y);
                rigid2D.AddForce(force, ForceMode2D.Impulse);
            }
            if (Danmaku9 == 1)
            {
                Vector3 gposition = new Vector3(
                    gateObj9.transform.position.x,
                    gateObj9.transform.position.y,
                    transform.position.z);

                GameObject shotObj = Instantiate(
                    objPrefab9,
                    gposition,
                    Quaternion.identity);

                Rigidbody2D rigid2D = shotObj.GetComponent<Rigidbody2D>();
                float x = fire2SpeedX;
                float y = fire2SpeedY;
                Vector2 force = new Vector2(x, y);
                rigid2D.AddForce(force, ForceMode2D.Impulse);
            }
            // Every check is a separate if, so enabling all ten flags spawns ten shots in one
            // frame, in slot order.
            if (Danmaku10 == 1)
            {
                Vector3 gposition = new Vector3(
                    gateObj10.transform.position.x,
                    gateObj10.transform.position.y,
                    transform.position.z);

                GameObject shotObj = Instantiate(
                    objPrefab10,
                    gposition,
                    Quaternion.identity);

                Rigidbody2D rigid2D = shotObj.GetComponent<Rigidbody2D>();
                float x = fire2SpeedX;
                float y = fire2SpeedY;
                Vector2 force = new Vector2(x, y);
                rigid2D.AddForce(force, ForceMode2D.Impulse);
            }
        }
    }
}
