using UnityEngine;

public class Door : MonoBehaviour
{
    public int arrangeId;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    //乗っかった時
    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Without a key the Player just collides; one key is spent per door opened.
        if (collision.gameObject.tag == "Player" && ItemKeeper.hasKeys > 0)
        {
            ItemKeeper.hasKeys--;
            Destroy(gameObject);
        }
    }
}
