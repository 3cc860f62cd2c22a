/*
 * Checks the HUD built by GameTest.Hud against the static hp, key and arrow counts and the game
 * state. Each test sets the static counts first, then runs frames so the HUD reads them. It then
 * reads the shown text and sprite names back.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HudTests : GameTest
{
    static string Text(GameObject o) => o.GetComponent<Text>().text;

    /// <summary>
    /// Null when the image has no sprite, so an unset image compares as null rather than throwing.
    /// </summary>
    static string Sprite(GameObject o) => o.GetComponent<Image>().sprite?.name;

    [Fact]
    public void ShowsCountsAndHpAndGameOverWhenHpRunsOut()
    {
        Player2Controller.hp = 1;
        ItemKeeper.hasKeys = 2;
        Player();
        UIManager2 hud = Hud();
        Run(0.1f);
        // The arrow count comes from the 5 that GameTest's constructor sets, and hp 1 picks the
        // sprite named life1.
        Assert.Equal(("5", "2", "life1"), (Text(hud.arrowText), Text(hud.keyText), Sprite(hud.hpImage)));
        Assert.False(hud.mainImage.activeSelf || hud.resetButton.activeSelf || hud.DeadBack.activeSelf);

        // Walking right for a second reaches this enemy 1.5 units away and takes the last hp.
        Body("enemy", 1.5f, 0, "Enemy");
        Run(1, KeyCode.RightArrow);

        Assert.Equal("life0", Sprite(hud.hpImage));
        Assert.True(hud.mainImage.activeSelf && hud.resetButton.activeSelf && hud.titleButton.activeSelf && hud.DeadBack.activeSelf);
        Assert.Equal("gameover", Sprite(hud.mainImage));
    }

    [Theory]
    [InlineData("Retry")]
    [InlineData("ChangeScene")]
    public void ButtonsReloadWithHp3(string button)
    {
        string retry = Register(), title = Register();
        // Hp 0 beforehand shows that either button puts hp back to 3.
        Player2Controller.hp = 0;
        UIManager2 hud = Hud();
        hud.retrySceneName = retry;
        hud.titleSceneName = title;
        Run(0.02f);

        hud.gameObject.SendMessage(button);
        Run(0.02f);

        Assert.Equal(button == "Retry" ? retry : title, Scene);
        Assert.Equal(3, Player2Controller.hp);
    }

    [Fact]
    public void Door158ShowsTheClearImageAndLoadsTheNextStage3sLater()
    {
        string next = Register();
        Player();
        UIManager2 hud = Hud();
        hud.NextStageName = next;
        Exit exit = Make("Exit", 1.2f, 0, "Exit").AddComponent<Exit>();
        exit.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
        exit.doorNumber = 158;

        Run(0.5f, KeyCode.RightArrow);
        Assert.True(hud.mainImage.activeSelf);
        Assert.Equal("gameclear", Sprite(hud.mainImage));
        Assert.Equal("gameclear", Player2Controller.gameState);

        // The exit is touched within the first 0.5 s, so the next stage must load between 3.0 and
        // 3.6 s after the walk began.
        Run(2.5f);
        Assert.NotEqual(next, Scene);
        Run(0.6f);
        Assert.Equal(next, Scene);
    }

    [Fact]
    public void StopsReadingHpAfterGameEnd()
    {
        Player2Controller.hp = 0;
        Player();
        UIManager2 hud = Hud();
        Run(0.1f);
        // Starting at hp 0 gives the state gameend, and the life0 sprite then stays even when hp
        // is set to 2.
        Assert.Equal("gameend", Player2Controller.gameState);

        Player2Controller.hp = 2;
        Run(0.1f);

        Assert.Equal("life0", Sprite(hud.hpImage));
    }
}
