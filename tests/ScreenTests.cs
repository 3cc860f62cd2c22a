/*
 * Tests the title, scene-button, interlude, pause, ending, credits and quit components by building
 * GameObjects with the component under test and driving them through SendMessage, key presses and
 * simulated time from the GameTest base. Each scene-changing test takes a scene name from Register
 * and compares it with Scene after the action. Other tests check object visibility,
 * AudioListener.pause, Time.timeScale or the Application.quitting event.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : GameTest
{
    [Theory]
    [InlineData("StartButtonClicked")]
    [InlineData("ContinueButtonClicked")]
    public void TitleButtonsLoadTheFirstScene(string button)
    {
        string first = Register();
        GameObject title = Make("TitleManager");
        title.AddComponent<TitleManager>().firstSceneName = first;
        Run(0.02f);

        title.SendMessage(button);

        Assert.Equal(first, Scene);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    [InlineData(6)]
    [InlineData(7)]
    public void ChangeSceneNLoadsTheSceneInLoadSceneN(int n)
    {
        string scene = Register();
        GameObject buttons = Make("Load");
        // Set assigns the field named by the string. For example, n = 3 fills LoadScene3, and the
        // message ChangeScene3 must then load exactly that scene.
        Set(buttons.AddComponent<Load>(), "LoadScene" + n, scene);

        buttons.SendMessage("ChangeScene" + n);

        Assert.Equal(scene, Scene);
    }

    [Fact]
    public void InterludePlaysItsSoundAndLoadsTheNextScene3Point8sLater()
    {
        string next = Register();
        GameObject o = Make("Between");
        o.AddComponent<AudioSource>();
        Between between = o.AddComponent<Between>();
        between.sound1 = Clip<AudioClip>("interlude");
        between.NextScene = next;

        // Output captures what is logged during Run(3.7f). The sound must play by then while the
        // scene is unchanged, and 0.2 more seconds (3.9 in all) must pass the 3.8 second mark.
        Assert.Contains("sound interlude", Output(() => Run(3.7f)));
        Assert.NotEqual(next, Scene);
        Run(0.2f);
        Assert.Equal(next, Scene);
    }

    [Fact]
    public void EscapeTogglesPause()
    {
        GameObject image = Make("PoseImage");
        Make("PoseManager").AddComponent<PoseManager>().PoseImage = image;
        Run(0.02f);
        Assert.False(image.activeSelf);

        // The first Escape must show the image, pause audio and set timeScale to 0. The second
        // must undo all three.
        Press(KeyCode.Escape);
        Assert.True(image.activeSelf && AudioListener.pause);
        Assert.Equal(0, Time.timeScale);

        Press(KeyCode.Escape);
        Assert.False(image.activeSelf || AudioListener.pause);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void EndingShowsSevenLinesThenBlacksOutAndLoadsTheNextScene()
    {
        string next = Register();
        EDManager ending = Make("EDManager").AddComponent<EDManager>();
        // The array has eight slots so index n matches field Textn, and slot 0 stays null.
        var lines = new GameObject[8];
        for (int n = 1; n <= 7; n++) Set(ending, "Text" + n, lines[n] = Make("Text" + n));
        ending.BlackBack = Make("BlackBack");
        ending.NextScene = next;
        Run(0.02f);

        for (int n = 1; n <= 7; n++)
        {
            Press(KeyCode.Space);
            Assert.True(lines[n].activeSelf);
            // Each Space shows the next line and hides the previous one. For n = 1 there is no
            // previous line, so the condition short-circuits.
            Assert.False(n > 1 && lines[n - 1].activeSelf);
        }
        // The eighth Space blacks out the screen. The scene must load between 9.9 and 10.1 seconds
        // later.
        Press(KeyCode.Space);
        Assert.True(ending.BlackBack.activeSelf);
        Run(9.9f);
        Assert.NotEqual(next, Scene);
        Run(0.2f);
        Assert.Equal(next, Scene);
    }

    [Fact]
    public void CreditsShowText2ThenBlackOutAndLoadTheNextScene()
    {
        string next = Register();
        StaffED credits = Make("StaffED").AddComponent<StaffED>();
        credits.Text1 = Make("Text1");
        credits.Text2 = Make("Text2");
        credits.BlackBack = Make("BlackBack");
        credits.NextScene = next;
        Run(0.02f);
        Assert.False(credits.Text2.activeSelf || credits.BlackBack.activeSelf);

        Press(KeyCode.Space);
        Assert.True(credits.Text2.activeSelf);
        Assert.False(credits.BlackBack.activeSelf);

        Press(KeyCode.Space);
        Assert.True(credits.BlackBack.activeSelf);
        Run(10.1f);
        Assert.Equal(next, Scene);
    }

    [Fact]
    public void QuitGameQuits()
    {
        bool quit = false;
        System.Action quitting = () => quit = true;
        Application.quitting += quitting;
        GameObject o = Make("EndGame");
        o.AddComponent<EndGame>();

        o.SendMessage("QuitGame");
        // The handler is removed because Application.quitting is static and would otherwise keep
        // it attached for later tests.
        Application.quitting -= quitting;

        Assert.True(quit);
    }
}
