using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The host's part for the tests: each test starts on an empty scene of its own with the game's
/// static state as at launch, builds its objects in code and runs frames of 1/50 s.
/// </summary>
public abstract class GameTest
{
    static int scenes;
    protected const int PlayerLayer = 8, ArrowLayer = 9, EnemyLayer = 10, EnemyBulletLayer = 11;

    protected GameTest()
    {
        // The layer collision matrix of the project's settings, as the start sets it.
        Physics2D.IgnoreLayerCollision(PlayerLayer, ArrowLayer);
        Physics2D.IgnoreLayerCollision(ArrowLayer, ArrowLayer);
        Physics2D.IgnoreLayerCollision(EnemyLayer, EnemyBulletLayer);
        Physics2D.IgnoreLayerCollision(EnemyBulletLayer, EnemyBulletLayer);
        Time.timeScale = 1;
        AudioListener.pause = false;
        ItemKeeper.hasKeys = 0;
        ItemKeeper.hasArrows = 5;
        Player2Controller.hp = 3;
        Player2Controller.gameState = "playing";
        RoomManager.doorNumber = 0;
        Input.SetKeys();
        Load(() => { });
        Engine.Frame(0);
    }

    /// <summary>Adds a scene to the build settings under a fresh name.</summary>
    protected static string Register(Action build = null)
    {
        string name = "scene" + ++scenes;
        SceneManager.AddScene(name, build ?? (() => { }));
        return name;
    }

    protected static void Load(Action build) => SceneManager.LoadScene(Register(build));

    protected static GameObject Make(string name, float x = 0, float y = 0, string tag = "Untagged", GameObject parent = null)
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, y);
        o.transform.SetParent(parent?.transform);
        return o;
    }

    /// <summary>A body that the physics step moves and that touches others: no gravity, top-down.</summary>
    protected static GameObject Body(string name, float x = 0, float y = 0, string tag = "Untagged", float radius = 0.5f)
    {
        GameObject o = Make(name, x, y, tag);
        o.AddComponent<Rigidbody2D>().gravityScale = 0;
        o.AddComponent<CircleCollider2D>().radius = radius;
        o.AddComponent<AudioSource>();
        return o;
    }

    protected static GameObject Player(float x = 0, float y = 0)
    {
        GameObject p = Body("Pツガミ", x, y, "Player");
        p.layer = PlayerLayer;
        p.AddComponent<Player2Controller>();
        return p;
    }

    /// <summary>The HUD with its texts, images, sprites named after their use, and buttons.</summary>
    protected static UIManager2 Hud()
    {
        UIManager2 hud = Make("UIManager").AddComponent<UIManager2>();
        hud.arrowText = Make("ArrowText");
        hud.arrowText.AddComponent<Text>();
        hud.keyText = Make("KeyText");
        hud.keyText.AddComponent<Text>();
        hud.hpImage = Make("HPImage");
        hud.hpImage.AddComponent<Image>();
        for (int n = 0; n <= 6; n++) Set(hud, $"life{n}Image", Clip<Sprite>("life" + n));
        hud.mainImage = Make("MainImage");
        hud.mainImage.AddComponent<Image>();
        hud.gameOverSpr = Clip<Sprite>("gameover");
        hud.gameClearSpr = Clip<Sprite>("gameclear");
        hud.resetButton = Make("RetryButton");
        hud.titleButton = Make("TitleButton");
        hud.DeadBack = Make("DeadBack");
        return hud;
    }

    /// <summary>An inactive object that Instantiate clones, as a prefab.</summary>
    protected static GameObject Prefab(string name, string tag, float radius = 0.1f)
    {
        GameObject o = Body(name, 0, 0, tag, radius);
        o.SetActive(false);
        return o;
    }

    /// <summary>AddComponent for a class named at run time, for the theories over classes.</summary>
    protected static MonoBehaviour Add(GameObject o, Type type)
    {
        return (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(o, null);
    }

    protected static T Clip<T>(string name) where T : UnityEngine.Object, new() => new T { name = name };

    protected static void Run(float seconds, params KeyCode[] keys)
    {
        Input.SetKeys(keys);
        for (float t = 0; t < seconds - 0.001f; t += 0.02f) Engine.Frame(0.02f);
    }

    /// <summary>One frame with the keys held, then one with none: a single press.</summary>
    protected static void Press(KeyCode key)
    {
        Run(0.02f, key);
        Run(0.02f);
    }

    /// <summary>Sets a field, private ones too, as Unity's loader does from the scene.</summary>
    protected static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
    }

    protected static T Get<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
    }

    /// <summary>What the game writes to standard output (its sounds and logs) while acting.</summary>
    protected static string Output(Action act)
    {
        TextWriter before = Console.Out;
        var writer = new StringWriter();
        Console.SetOut(writer);
        try
        {
            act();
        }
        finally
        {
            Console.SetOut(before);
        }
        return writer.ToString();
    }

    protected static string Scene => SceneManager.GetActiveScene().name;
}
