using UnityEngine;

/// <summary>
/// Follows the tagged Player each frame; with otherTarget set, it frames both at once.
/// </summary>
public class CameraManager : MonoBehaviour
{
    public GameObject otherTarget;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        GameObject p = GameObject.FindGameObjectWithTag("Player");
        if(p != null)
        {
            if(otherTarget != null)
            {
                // 0.5 picks the midpoint: Player at (2,0) and target at (6,4) put the camera at
                // (4,2).
                Vector2 v = Vector2.Lerp(p.transform.position, otherTarget.transform.position, 0.5f);
                transform.position = new Vector3(v.x, v.y,-10);//遠近感で手前に見えるように
            }
            else
            {
                transform.position = new Vector3(p.transform.position.x, p.transform.position.y, -10);//遠近感で手前に見えるように
            }
        }
    }
    
}
