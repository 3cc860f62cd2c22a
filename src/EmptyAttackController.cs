/*
 * Every delayTime seconds, if Danmaku1 is 1 and an object tagged Player exists, spawns objPrefab1
 * at the child Egate1 turned to face the player, pushes it toward the player with an impulse of
 * size shootSpeed1, and plays Attacksound1.
 */
using UnityEngine;

public class EmptyAttackController : MonoBehaviour
{
    public float delayTime = 3.0f;
    public GameObject objPrefab1;
    public float fire1SpeedY;
    public float fire1SpeedX = -4.0f;
    public int Danmaku1;
    public float shootSpeed1 = 3f;
    private AudioSource audioSource;
    public AudioClip Attacksound1;
    public float passedTimes = 0.0f;

    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    void Update()
    {
        passedTimes = passedTimes + Time.deltaTime;
        if (passedTimes > delayTime)
        {
            // The timer resets even when no shot follows, so a frame with no player skips that
            // volley instead of holding it for later.
            passedTimes = 0;
            if (Danmaku1 == 1)
            {
               GameObject gun = transform.Find("Egate1").gameObject;
               GameObject player = GameObject.FindGameObjectWithTag("Player");
               if(player != null){
                    float dx = player.transform.position.x - gun.transform.position.x;
                    float dy = player.transform.position.y - gun.transform.position.y;
                    float rad = Mathf.Atan2(dy, dx);
                    float angle = rad * Mathf.Rad2Deg;
                    Quaternion rotation = Quaternion.Euler(0, 0, angle);
                    GameObject bullet = Instantiate(objPrefab1, gun.transform.position, rotation);
                    // Unit direction from the angle: dx 3 and dy 4 give cos 0.6 and sin 0.8, so
                    // shootSpeed1 3 makes the impulse (1.8, 2.4) with length 3.
                    float x = Mathf.Cos(rad);
                    float y = Mathf.Sin(rad);
                    Vector3 power = new Vector3(x , y, 0) * shootSpeed1;
                    bullet.GetComponent<Rigidbody2D>().AddForce(power, ForceMode2D.Impulse);
                    audioSource.PlayOneShot(Attacksound1);
               } 
            }
        }
    }
}
