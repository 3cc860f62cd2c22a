/*
 * Moves an object tagged Player that enters this trigger to destination's x and y when it is
 * farther than distance from this object.
 */
using UnityEngine;

public class Potal : MonoBehaviour
{
    [SerializeField]
    Transform destination;


    float distance;

    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "Player")
        {
            if(Vector2.Distance(this.transform.position, collision.transform.position) > distance)
            {
                // Building a Vector2 sets the position's z to 0 on conversion.
                collision.transform.position = new Vector2(destination.position.x, destination.position.y);
            }
        }
        
    }

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
