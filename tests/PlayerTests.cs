/*
 * Drives the player with held keys and checks its movement and facing, hp loss, arrow volleys,
 * stuck arrows, item pickups, doors and a knight's bullet. Run holds the given keys for every
 * frame of its span, so each check follows from how far the player gets in that time. The static
 * counts are set before Player, so the first frame already sees them.
 */
using System;
using UnityEngine;
using Xunit;

public class PlayerTests : GameTest
{
    [Fact]
    public void MovesWithTheArrowKeysAndFacesItsWay()
    {
        GameObject player = Player();
        Player2Controller controller = player.GetComponent<Player2Controller>();

        Run(0.5f, KeyCode.UpArrow);
        // Half a second of UpArrow moves between 1.4 and 1.5 units, so the player walks about 3
        // units a second.
        Assert.InRange(player.transform.position.y, 1.4f, 1.5f);
        Assert.Equal(90, controller.angleZ, 1);

        Run(0.5f, KeyCode.LeftArrow, KeyCode.DownArrow);
        // Left plus down is the diagonal atan2(-1, -1) = -135 degrees; with no keys held the last
        // angle stays.
        Assert.Equal(-135, controller.angleZ, 1);
        Run(0.1f);
        Assert.Equal(-135, controller.angleZ, 1);
    }

    [Fact]
    public void EachEnemyTouchTakesOneHpAndAtZeroThePlayerStops()
    {
        Player2Controller.hp = 2;
        GameObject player = Player();
        Body("enemy", 1.5f, 0, "Enemy");
        // Two Enemy-tagged bodies lie in its path, one touch each: hp goes from 2 to 1, then to 0.
        Body("enemy bullet", 3.5f, 0, "Enemy");

        Run(0.5f, KeyCode.RightArrow);
        Assert.Equal(1, Player2Controller.hp);
        Run(0.5f, KeyCode.RightArrow);
        // At hp 0 the player stops, so its x stays put through 0.3 s more of RightArrow.
        float stoppedAt = player.transform.position.x;
        Run(0.3f, KeyCode.RightArrow);

        Assert.Equal(0, Player2Controller.hp);
        Assert.Equal("gameover", Player2Controller.gameState);
        Assert.Equal(stoppedAt, player.transform.position.x);
    }

    [Fact]
    public void ZFiresAFourArrowVolleyAgainOnlyAfterShootDelay()
    {
        GameObject player = Player();
        ArrowShoot2 shooter = player.AddComponent<ArrowShoot2>();
        shooter.bowPrefab = Make("Bow");
        shooter.bowPrefab.SetActive(false);
        shooter.arrowPrefab = Prefab("Arrow", "Arrow");
        // ArrowLayer ignores Player and Arrow, so the volley touches neither the shooter nor
        // itself. The inactive prefab isn't counted by tag.
        shooter.arrowPrefab.layer = ArrowLayer;
        Run(0.5f, KeyCode.RightArrow);
        GameObject bow = GameObject.Find("Bow(Clone)");
        Assert.Equal((Vector2)player.transform.position, (Vector2)bow.transform.position);
        Assert.True(player.transform.position.x > 1);

        Run(0.02f, KeyCode.Z);
        GameObject[] volley = GameObject.FindGameObjectsWithTag("Arrow");
        Assert.Equal(4, volley.Length);
        Assert.Contains(volley, a => a.GetComponent<Rigidbody2D>().velocity.x > 11);
        // No volley in the 0.2 s after the first and a second within the next 0.1 s, so the shoot
        // delay lies between 0.2 and 0.3 s.
        Run(0.2f, KeyCode.Z);
        Assert.Equal(4, GameObject.FindGameObjectsWithTag("Arrow").Length);
        Run(0.1f, KeyCode.Z);
        Assert.Equal(8, GameObject.FindGameObjectsWithTag("Arrow").Length);
    }

    [Theory]
    [InlineData(typeof(Arrow2Controller))]
    [InlineData(typeof(ArrowController))]
    public void ArrowsStickToWhatTheyHitAndGoAfterDeleteTime(Type type)
    {
        GameObject arrow = Make("arrow", 0, 0, "Arrow");
        Add(arrow, type);
        Collider2D collider = type == typeof(Arrow2Controller) ? arrow.AddComponent<BoxCollider2D>() : arrow.AddComponent<CircleCollider2D>();
        Rigidbody2D body = arrow.AddComponent<Rigidbody2D>();
        body.gravityScale = 0;
        body.velocity = new Vector2(10, 0);
        GameObject wall = Make("wall", 2, 0);
        wall.AddComponent<BoxCollider2D>();

        Run(0.3f);
        Assert.Same(wall.transform, arrow.transform.parent);
        Assert.False(collider.enabled || body.simulated);
        float x = arrow.transform.position.x;
        // Moving the wall three units up carries the arrow as its child and keeps its x. By 2.1 s
        // only the arrow is gone.
        wall.transform.position = new Vector3(2, 3);
        Assert.Equal((x, 3f), (arrow.transform.position.x, arrow.transform.position.y));

        Run(1.8f);
        Assert.True(arrow == null);
        Assert.True(wall != null);
    }

    /// <summary>
    /// Arrows start at 5, so 3 more make 8. The last row expects 6 from hp 5 plus 3 life, so the
    /// gain is capped.
    /// </summary>
    [Theory]
    [InlineData(ItemType.key, 1, 3, 1, 5, 3)]
    [InlineData(ItemType.arrow, 3, 3, 0, 8, 3)]
    [InlineData(ItemType.life, 2, 3, 0, 5, 5)]
    [InlineData(ItemType.life, 3, 5, 0, 5, 6)]
    public void PickingUpAnItemChangesItsCountThenItHopsAndVanishes(ItemType type, int count, int hp, int keys, int arrows, int hpAfter)
    {
        Player2Controller.hp = hp;
        Player();
        GameObject item = Body("item", 2, 0);
        ItemData data = item.AddComponent<ItemData>();
        data.type = type;
        data.count = count;

        Run(0.4f, KeyCode.RightArrow);

        Assert.Equal((keys, arrows, hpAfter), (ItemKeeper.hasKeys, ItemKeeper.hasArrows, Player2Controller.hp));
        Assert.False(item.GetComponent<CircleCollider2D>().enabled);
        Assert.True(item.GetComponent<Rigidbody2D>().velocity.y > 0);
        Run(0.5f);
        Assert.True(item == null);
    }

    [Theory]
    [InlineData(1, true)]
    [InlineData(0, false)]
    public void ADoorOpensForAPlayerWithAKeyAndSpendsIt(int keys, bool opens)
    {
        ItemKeeper.hasKeys = keys;
        Player();
        GameObject door = Make("Door", 2, 0);
        door.AddComponent<Door>();
        door.AddComponent<BoxCollider2D>();

        Run(0.5f, KeyCode.RightArrow);

        Assert.Equal(opens, door == null);
        // Either way the key count ends at 0: spent on opening, or none to begin with.
        Assert.Equal(0, ItemKeeper.hasKeys);
    }

    [Fact]
    public void AKnightsBulletTakesOneHp()
    {
        Player();
        GameObject knight = Body("Knight", 4, 0, "Enemy");
        knight.AddComponent<Animator>();
        KnightController controller = knight.AddComponent<KnightController>();
        // Bullet1Controller on the prefab makes the shot vanish when it hits, which the last
        // assert checks.
        Make("gate1", 2.8f, 0, parent: knight);
        controller.bullet1Prefab = Prefab("bullet", "Enemy");
        controller.bullet1Prefab.AddComponent<Bullet1Controller>();
        Run(0.02f);

        knight.SendMessage("Attack1");
        Run(0.5f);

        Assert.Equal(2, Player2Controller.hp);
        Assert.Null(GameObject.Find("bullet(Clone)"));
    }
}
