/*
 * Applies a pickup when an object tagged Player touches it. A key adds one to ItemKeeper.hasKeys,
 * an arrow adds count to ItemKeeper.hasArrows, and a life item heals Player2Controller.hp up to 6.
 * Every Player touch then disables its CircleCollider2D, pops the item upward and destroys it 0.5
 * seconds later.
 */
using UnityEngine;

public class ItemData : MonoBehaviour
{
    //アイテムの種類
    public ItemType type;

    //獲得時も増える数
    public int count = 1;

    public int arrangeId;
    private void Start()
    {
        Debug.Log("hatudou");
    }
    void Update()
    {

    }

    //乗っかった時
    private void OnCollisionEnter2D(Collision2D collision)
    {
        Debug.Log("i生きてる");
        if (collision.gameObject.tag == "Player")
        {
            Debug.Log("反応はしてる");
            //アイテムを手に入れた時
            if(type == ItemType.key)
            {
                //持っている鍵の数を増やす
                ItemKeeper.hasKeys++;
            }
            else if(type == ItemType.arrow)
            {
                //矢の所持数を増やす
                collision.gameObject.GetComponent<ArrowShoot2>();
                ItemKeeper.hasArrows += count;
            }
            else if(type == ItemType.life)
            {
                // Healing runs only below 6 and is then clamped: with hp 5 and count 2, hp becomes
                // 7 and is cut back to 6.
                if(Player2Controller.hp < 6)
                {
                    //HPを回復
                    Player2Controller.hp += count;
                    //最大HP超えないように　6
                    if(Player2Controller.hp > 6)
                    {
                        Player2Controller.hp = 6;
                    }
                }
            }
            //当たり判定消去
            gameObject.GetComponent<CircleCollider2D>().enabled = false;

            //上向きに吹っ飛ばし
            Rigidbody2D rbody = GetComponent<Rigidbody2D>();
            rbody.gravityScale = 2.5f;
            rbody.AddForce(new Vector2(0, 6), ForceMode2D.Impulse);

            Destroy(gameObject, 0.5f);
        }
    }
}
