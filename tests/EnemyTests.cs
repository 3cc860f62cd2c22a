/*
 * Exercises enemy, boss and emitter classes against a player built in code. Enemy places the class
 * under test at the origin with a gate1 child, a bullet prefab, hp and any backdrop fields it
 * declares. The theories move the player across each class's reaction distance, send Attack1 as an
 * animation event would and land arrows with Hit. The facts step emitters through whole delay
 * periods and count their clones.
 */
using System;
using UnityEngine;
using Xunit;

public class EnemyTests : GameTest
{
    // Each class with the seconds after which its destroyed body is removed.
    public static TheoryData<Type, float> Chasing => new TheoryData<Type, float>
    {
        { typeof(KnightController), 0.5f }, { typeof(GmaidController), 0.5f }, { typeof(KnifemanController), 0.5f },
        { typeof(KarasuController), 0.5f }, { typeof(MoveAttackEnemy), 0.5f }, { typeof(YumigirlController), 0.5f },
        { typeof(CanonController), 0.5f }, { typeof(MoveLastBossController), 5.5f }, { typeof(TopMaidController), 5 },
    };

    public static TheoryData<Type, float> Standing => new TheoryData<Type, float>
    {
        { typeof(DontMoveAttackEnemy), 1 }, { typeof(NoMoveEnemyController), 1 }, { typeof(StoneManController), 1 },
        { typeof(LichController), 1 }, { typeof(SkyuController), 1 }, { typeof(PlantDController), 1 },
        { typeof(MobMeiController), 1 }, { typeof(EnightController), 1 }, { typeof(YmaidController), 1 },
        { typeof(DontMoveBossController), 3 }, { typeof(MeijController), 5 }, { typeof(VanController), 10 },
    };

    /// <summary>An enemy at the origin with gate1 to its left, a bullet prefab and its scene parts.</summary>
    static MonoBehaviour Enemy(Type type, int hp)
    {
        GameObject o = Body("enemy", 0, 0, "Enemy");
        // GameTest's constructor sets the enemy and enemy-bullet layers not to collide, so the
        // enemy's own bullets pass it.
        o.layer = EnemyLayer;
        o.AddComponent<Animator>();
        MonoBehaviour enemy = Add(o, type);
        Make("gate1", -0.6f, 0.2f, parent: o);
        GameObject bullet = Prefab("bullet", "Enemy");
        bullet.layer = EnemyBulletLayer;
        Set(enemy, "bullet1Prefab", bullet);
        Set(enemy, "hp", hp);
        foreach (string part in new[] { "DeadBack", "WinBack", "MagicPotal" })
        {
            // GetField without flags finds public fields only, so a part is made only where the
            // class declares it publicly.
            if (type.GetField(part) != null) Set(enemy, part, Make(part));
        }
        return enemy;
    }

    /// <summary>An arrow landing on the object.</summary>
    static void Hit(GameObject target)
    {
        // GameTest's constructor makes ArrowLayer ignore Player and Arrow but not Enemy, so this
        // arrow touches the enemy. The frame lets that contact be handled.
        Body("arrow", target.transform.position.x, target.transform.position.y, "Arrow").layer = ArrowLayer;
        Run(0.02f);
    }

    static string State(MonoBehaviour enemy) => enemy.GetComponent<Animator>().state;

    /// <summary>Attack1 as the animation event sends it: one bullet from gate1, aimed at the player.</summary>
    static void AssertFiresAtThePlayer(MonoBehaviour enemy)
    {
        // Read before firing because the clone must start exactly here. In the standing theory the
        // player is at (-3, -2) and gate1 at (-0.6, 0.2), so the aim is (-2.4, -2.2) over 3.256,
        // about (-0.737, -0.676).
        Vector2 gate = enemy.transform.Find("gate1").position;
        enemy.gameObject.SendMessage("Attack1");
        // Find returns active objects only, so the inactive prefab is never mistaken for the
        // clone.
        GameObject bullet = GameObject.Find("bullet(Clone)");
        Assert.Equal(gate, (Vector2)bullet.transform.position);
        Vector2 aim = ((Vector2)GameObject.FindGameObjectWithTag("Player").transform.position - gate).normalized;
        Vector2 flight = bullet.GetComponent<Rigidbody2D>().velocity.normalized;
        Assert.True(Vector2.Distance(aim, flight) < 0.01f, $"aimed {aim}, flies {flight}");
    }

    static void AssertDiesAfterTwoArrows(MonoBehaviour enemy, float removedAfter)
    {
        Set(enemy, "hp", 2);
        Hit(enemy.gameObject);
        Assert.False(State(enemy)?.EndsWith("Dead") ?? false);
        Hit(enemy.gameObject);
        Assert.EndsWith("Dead", State(enemy));
        Assert.False(enemy.GetComponent<CircleCollider2D>().enabled);
        // Alive at removedAfter - 0.1 s and gone by removedAfter + 0.1 s; a destroyed object
        // compares equal to null.
        Run(removedAfter - 0.1f);
        Assert.True(enemy != null);
        Run(0.2f);
        Assert.True(enemy == null);
    }

    [Theory]
    [MemberData(nameof(Chasing))]
    public void ChasingEnemiesWakeInsideReactionDistanceChaseFireAndDie(Type type, float removedAfter)
    {
        GameObject player = Player(-4, 0);
        MonoBehaviour enemy = Enemy(type, 10);
        // At 4 units the enemy stays still and at 3.9 it moves left, so its reaction distance lies
        // between the two.
        Run(0.1f);
        Assert.Equal(Vector2.zero, enemy.GetComponent<Rigidbody2D>().velocity);

        player.transform.position = new Vector3(-3.9f, 0);
        Run(0.1f);
        Assert.True(enemy.GetComponent<Rigidbody2D>().velocity.x < 0);
        Assert.Equal(Get<string>(enemy, "leftAnime"), State(enemy));

        AssertFiresAtThePlayer(enemy);
        AssertDiesAfterTwoArrows(enemy, removedAfter);
    }

    [Theory]
    [MemberData(nameof(Standing))]
    public void StandingEnemiesAttackInReactionDistanceFireAndDie(Type type, float removedAfter)
    {
        // Attack at 7 units, idle at 7.1, and attack again at (-3, -2), about 3.6 away, so the
        // reach lies between 7 and 7.1.
        GameObject player = Player(-7, 0);
        MonoBehaviour enemy = Enemy(type, 10);
        Run(0.02f);
        Assert.EndsWith("Attack", State(enemy));

        player.transform.position = new Vector3(-7.1f, 0);
        Run(0.02f);
        Assert.EndsWith("Idle", State(enemy));

        player.transform.position = new Vector3(-3, -2);
        Run(0.02f);
        Assert.EndsWith("Attack", State(enemy));
        AssertFiresAtThePlayer(enemy);
        AssertDiesAfterTwoArrows(enemy, removedAfter);
    }

    [Theory]
    [InlineData(typeof(MoveLastBossController), "DeadBack", 3.5f, 1)]
    [InlineData(typeof(TopMaidController), null, 2.5f, 1)]
    [InlineData(typeof(DontMoveBossController), "DeadBack", 1.5f, 1)]
    [InlineData(typeof(MeijController), null, 2.5f, 1)]
    [InlineData(typeof(VanController), "WinBack", 5f, 1)]
    [InlineData(typeof(MoveLastBossController), "DeadBack", 3.5f, 0)]
    [InlineData(typeof(TopMaidController), null, 2.5f, 0)]
    [InlineData(typeof(DontMoveBossController), "DeadBack", 1.5f, 0)]
    [InlineData(typeof(MeijController), null, 2.5f, 0)]
    [InlineData(typeof(VanController), "WinBack", 5f, 0)]
    public void ABossShowsItsBackOnDeathAndWithWarp1LoadsTheNextScene(Type type, string back, float delay, int warp)
    {
        string next = Register(), here = Scene;
        Player(-3, 0);
        MonoBehaviour boss = Enemy(type, 1);
        Set(boss, "Warp", warp);
        Set(boss, "NextScene", next);
        Run(0.02f);
        // With hp 1 the single Hit below kills the boss. Its backdrop, where the class has one,
        // stays hidden until then.
        Assert.False(back != null && Get<GameObject>(boss, back).activeSelf);

        Hit(boss.gameObject);
        Assert.True(back == null || Get<GameObject>(boss, back).activeSelf);
        // No scene change before delay - 0.1 s. By delay + 0.1 s, Warp 1 has loaded next and Warp
        // 0 has stayed. A load asked for inside a frame takes effect at that frame's end.
        Run(delay - 0.1f);
        Assert.Equal(here, Scene);
        Run(0.2f);

        Assert.Equal(warp == 1 ? next : here, Scene);
    }

    [Fact]
    public void VanHidesTheMagicPortalAtHp5()
    {
        Player(-3, 0);
        // One arrow brings hp 6 down to 5, the value at which the portal must be hidden.
        MonoBehaviour van = Enemy(typeof(VanController), 6);
        Run(0.02f);
        Assert.True(Get<GameObject>(van, "MagicPotal").activeSelf);

        Hit(van.gameObject);
        Run(0.02f);

        Assert.False(Get<GameObject>(van, "MagicPotal").activeSelf);
    }

    [Fact]
    public void EnemyWarpJumpsToAWarpPosAndPlaysItsSound()
    {
        Player();
        GameObject o = Make("warper");
        o.AddComponent<AudioSource>();
        EnemyWarp warp = o.AddComponent<EnemyWarp>();
        warp.warpPos = new[] { new Vector2(3, 4), new Vector2(-2, 5) };
        warp.Warpsound = Clip<AudioClip>("warp");
        Run(0.02f);

        string output = Output(() => o.SendMessage("Warp"));

        Assert.Contains((Vector2)o.transform.position, warp.warpPos);
        Assert.Contains("sound warp", output);
    }

    [Fact]
    public void SbulletFiresFromEachGateWhoseDanmakuIs1EveryDelayTime()
    {
        GameObject emitter = Make("emitter");
        SbulletController controller = emitter.AddComponent<SbulletController>();
        // Ten gates at (n, 0), each with its own prefab tagged Enemy; only Danmaku2 and Danmaku7
        // are switched on below.
        for (int n = 1; n <= 10; n++)
        {
            Make("Sgate" + n, n, 0, parent: emitter);
            Set(controller, "objPrefab" + n, Prefab("shot" + n, "Enemy"));
        }
        controller.Danmaku2 = 1;
        controller.Danmaku7 = 1;
        controller.delayTime = 1;

        // No shot by 0.9 s and one per enabled gate by 1.1 s, so firing waits a full delayTime.
        // Inactive prefabs aren't found by tag, so only clones count.
        Run(0.9f);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy"));
        Run(0.2f);
        GameObject shot2 = GameObject.Find("shot2(Clone)"), shot7 = GameObject.Find("shot7(Clone)");
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Enemy").Length);
        // shot2 starts at gate x = 2 and has drifted at most half a unit left. A second period
        // brings the count to 2 + 2.
        Assert.InRange(shot2.transform.position.x, 1.5f, 2);
        Assert.Equal(new Vector2(-4, 0), shot7.GetComponent<Rigidbody2D>().velocity);
        Run(1);
        Assert.Equal(4, GameObject.FindGameObjectsWithTag("Enemy").Length);
    }

    [Fact]
    public void EmptyAttackFiresAtThePlayerFromEgate1()
    {
        Player(0, 5);
        GameObject emitter = Make("emitter");
        emitter.AddComponent<AudioSource>();
        EmptyAttackController controller = emitter.AddComponent<EmptyAttackController>();
        // Egate1 at (0, 1) below the player at (0, 5) makes the aim straight up, where the test
        // expects a speed of 3.
        Make("Egate1", 0, 1, parent: emitter);
        controller.objPrefab1 = Prefab("shot", "Enemy");
        controller.Danmaku1 = 1;
        controller.delayTime = 1;

        Run(1.1f);

        Rigidbody2D shot = GameObject.Find("shot(Clone)").GetComponent<Rigidbody2D>();
        Assert.Equal(3, shot.velocity.y, 3);
        Assert.Equal(0, shot.velocity.x, 3);
    }
}
