using UnityEngine;
using Xunit;

public class PlayerTests : GameTest
{
    [Fact]
    public void WalkingOntoAnArrowItemAddsItsCount()
    {
        Player();
        GameObject item = Body("arrow item", 2, 0);
        ItemData data = item.AddComponent<ItemData>();
        data.type = ItemType.arrow;
        data.count = 3;

        Run(1, KeyCode.RightArrow);

        Assert.Equal(8, ItemKeeper.hasArrows);
        Assert.True(item == null);
    }

    [Fact]
    public void AKnightsBulletTakesOneHp()
    {
        GameObject player = Player();
        GameObject knight = Body("Knight", 4, 0, "Enemy");
        knight.AddComponent<Animator>();
        KnightController controller = knight.AddComponent<KnightController>();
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
