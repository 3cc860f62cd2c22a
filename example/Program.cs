// The start: a console host that does Unity's part for the game. It builds the scenes "Title" and
// "Stage1" in code from the game's own classes, with the values a scene would hold in the
// inspector (sprites and clips are blank placeholders with names), then plays them from standard
// input, one line at a time:
//   right 1          hold the arrow key right for 1 s (keys: left right up down z space escape alt;
//                    with no number, one frame of 1/50 s; a line of no keys lets one frame pass)
//   send Knight Attack1   SendMessage on the object of that name (a button's click or an
//                    animation event), then one frame
// After each line it prints a status line. It ends at the end of input or when the game quits.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    const int PlayerLayer = 8, ArrowLayer = 9, EnemyLayer = 10, EnemyBulletLayer = 11;

    static readonly Dictionary<string, KeyCode> keys = new Dictionary<string, KeyCode>
    {
        ["left"] = KeyCode.LeftArrow, ["right"] = KeyCode.RightArrow, ["up"] = KeyCode.UpArrow,
        ["down"] = KeyCode.DownArrow, ["z"] = KeyCode.Z, ["space"] = KeyCode.Space,
        ["escape"] = KeyCode.Escape, ["alt"] = KeyCode.LeftAlt,
    };

    static void Main()
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        // The layer collision matrix: the player's arrows pass the player and each other, enemy
        // bullets their enemies and each other.
        Physics2D.IgnoreLayerCollision(PlayerLayer, ArrowLayer);
        Physics2D.IgnoreLayerCollision(ArrowLayer, ArrowLayer);
        Physics2D.IgnoreLayerCollision(EnemyLayer, EnemyBulletLayer);
        Physics2D.IgnoreLayerCollision(EnemyBulletLayer, EnemyBulletLayer);
        SceneManager.AddScene("Title", BuildTitle);
        SceneManager.AddScene("Stage1", BuildStage1);
        SceneManager.LoadScene("Title");
        Engine.Frame(0.02f);
        Status();

        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 3 && words[0] == "send")
            {
                GameObject target = GameObject.Find(words[1]);
                if (target != null) target.SendMessage(words[2]);
                else Console.WriteLine("no object named " + words[1]);
                Engine.Frame(0.02f);
            }
            else
            {
                var held = new List<KeyCode>();
                float seconds = 0.02f;
                foreach (string word in words)
                {
                    if (keys.TryGetValue(word.ToLowerInvariant(), out KeyCode key)) held.Add(key);
                    else if (float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out float s)) seconds = s;
                    else Console.WriteLine("unknown key " + word);
                }
                Input.SetKeys(held.ToArray());
                for (int frame = 0; frame < Math.Max(1, (int)Math.Round(seconds / 0.02f)) && !quit; frame++) Engine.Frame(0.02f);
                Input.SetKeys();
            }
            if (!quit) Status();
        }
        Console.WriteLine("quit");
    }

    static void Status()
    {
        string status = "[" + SceneManager.GetActiveScene().name + "]";
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            status += $" player {(Vector2)player.transform.position} angle {player.GetComponent<Player2Controller>().angleZ:F0} hp {Player2Controller.hp}";
        }
        UIManager2 hud = UnityEngine.Object.FindObjectOfType<UIManager2>();
        if (hud != null)
        {
            status += $" arrows {hud.arrowText.GetComponent<Text>().text} keys {hud.keyText.GetComponent<Text>().text}";
            if (hud.mainImage.activeSelf) status += " image " + hud.mainImage.GetComponent<Image>().sprite?.name;
        }
        Console.WriteLine(status);
    }

    static void BuildTitle()
    {
        TitleManager title = Make("TitleManager").AddComponent<TitleManager>();
        title.startButton = Make("StartButton");
        title.continueButton = Make("ContinueButton");
        title.firstSceneName = "Stage1";
        Make("EndGame").AddComponent<EndGame>();
    }

    static void BuildStage1()
    {
        GameObject player = Body("Pツガミ", 0, 0, "Player", PlayerLayer, 0.5f);
        player.AddComponent<Player2Controller>();
        ArrowShoot2 shooter = player.AddComponent<ArrowShoot2>();
        shooter.bowPrefab = Prefab(Make("Bow"));
        GameObject arrow = Make("Arrow", 0, 0, "Arrow", ArrowLayer);
        arrow.AddComponent<Arrow2Controller>();
        arrow.AddComponent<BoxCollider2D>().size = new Vector2(0.6f, 0.2f);
        arrow.AddComponent<Rigidbody2D>().gravityScale = 0;
        shooter.arrowPrefab = Prefab(arrow);
        shooter.shotArrow1 = Named<AudioClip>("shot");

        UIManager2 hud = Make("UIManager").AddComponent<UIManager2>();
        hud.arrowText = Ui<Text>("ArrowText");
        hud.keyText = Ui<Text>("KeyText");
        hud.hpImage = Ui<Image>("HPImage");
        hud.life0Image = Named<Sprite>("life0");
        hud.life1Image = Named<Sprite>("life1");
        hud.life2Image = Named<Sprite>("life2");
        hud.life3Image = Named<Sprite>("life3");
        hud.life4Image = Named<Sprite>("life4");
        hud.life5Image = Named<Sprite>("life5");
        hud.life6Image = Named<Sprite>("life6");
        hud.mainImage = Ui<Image>("MainImage");
        hud.gameOverSpr = Named<Sprite>("gameover");
        hud.gameClearSpr = Named<Sprite>("gameclear");
        hud.resetButton = Make("RetryButton");
        hud.titleButton = Make("TitleButton");
        hud.DeadBack = Make("DeadBack");
        hud.retrySceneName = "Stage1";
        hud.titleSceneName = "Title";
        hud.NextStageName = "Title";
        Make("PoseManager").AddComponent<PoseManager>().PoseImage = Make("PoseImage");
        Make("Main Camera").AddComponent<CameraManager>();
        Make("RoomManager").AddComponent<RoomManager>();

        Item("Key", 2, 0, ItemType.key);
        Item("ArrowItem", 0, 2, ItemType.arrow).count = 5;
        Item("Life", 0, -2, ItemType.life);
        GameObject door = Make("Door", 4, 0);
        door.AddComponent<Door>();
        door.AddComponent<BoxCollider2D>();

        GameObject knight = Body("Knight", -6, 0, "Enemy", EnemyLayer, 0.5f);
        knight.AddComponent<Animator>();
        KnightController controller = knight.AddComponent<KnightController>();
        Make("gate1", -5.5f, 0).transform.SetParent(knight.transform);
        GameObject bullet = Body("KnightBullet", 0, 0, "Enemy", EnemyBulletLayer, 0.2f);
        bullet.AddComponent<Bullet1Controller>();
        controller.bullet1Prefab = Prefab(bullet);
        controller.Attacksound1 = Named<AudioClip>("knight-shot");
        controller.Damagesound = Named<AudioClip>("knight-damage");
        controller.Killedsound = Named<AudioClip>("knight-killed");

        Exit exit = Make("Exit", 7, 0, "Exit").AddComponent<Exit>();
        exit.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
        exit.doorNumber = 158;
        exit.direction = ExitDirection.left;
    }

    static GameObject Make(string name, float x = 0, float y = 0, string tag = "Untagged", int layer = 0)
    {
        var o = new GameObject(name) { tag = tag, layer = layer };
        o.transform.position = new Vector3(x, y);
        return o;
    }

    static GameObject Body(string name, float x, float y, string tag, int layer, float radius)
    {
        GameObject o = Make(name, x, y, tag, layer);
        o.AddComponent<Rigidbody2D>().gravityScale = 0;
        o.AddComponent<CircleCollider2D>().radius = radius;
        o.AddComponent<AudioSource>();
        return o;
    }

    static ItemData Item(string name, float x, float y, ItemType type)
    {
        ItemData item = Body(name, x, y, "Untagged", 0, 0.4f).AddComponent<ItemData>();
        item.type = type;
        return item;
    }

    static GameObject Prefab(GameObject o)
    {
        o.SetActive(false);
        return o;
    }

    static GameObject Ui<T>(string name) where T : Component, new()
    {
        GameObject o = Make(name);
        o.AddComponent<T>();
        return o;
    }

    static T Named<T>(string name) where T : UnityEngine.Object, new() => new T { name = name };
}
