/*
 * Checks when each enemy bullet class destroys its shot: on touching anything, only on a block
 * tagged Wall, or on reaching a homing target, and otherwise after a fixed time. Shot builds a
 * moving body with the class added, and Block puts a collider two units right of it on the same
 * row. A shot at 5 units a second therefore reaches the block within half a second.
 */
using System;
using UnityEngine;
using Xunit;

public class BulletTests : GameTest
{
    static GameObject Shot(Type type, float y, float speed)
    {
        GameObject o = Body("shot", 0, y);
        o.GetComponent<Rigidbody2D>().velocity = new Vector2(speed, 0);
        Add(o, type);
        return o;
    }

    static void Block(string tag, float y)
    {
        Make("block", 2, y, tag).AddComponent<BoxCollider2D>();
    }

    [Theory]
    [InlineData(typeof(Bullet1Controller))]
    [InlineData(typeof(Bullet3Controller))]
    public void BulletsVanishOnAnyHitOrAfterDeleteTime(Type type)
    {
        GameObject hitting = Shot(type, 0, 5), flying = Shot(type, 5, 0);
        Block("Untagged", 0);

        Run(0.5f);
        Assert.True(hitting == null);
        // Alive at 2.9 s and gone by 3.1 s, so the delete time lies between the two.
        Run(2.4f);
        Assert.True(flying != null);
        Run(0.2f);
        Assert.True(flying == null);
    }

    [Theory]
    [InlineData(typeof(RazrController))]
    [InlineData(typeof(Bullet2Controller))]
    public void RazrAndBullet2VanishOnAWallOrAfterTheirTime(Type type)
    {
        // onRock meets an untagged block at y = 5 yet survives it, and only times out by 3.1 s.
        GameObject onWall = Shot(type, 0, 5), onRock = Shot(type, 5, 5);
        Block("Wall", 0);
        Block("Untagged", 5);

        Run(0.5f);
        Assert.True(onWall == null);
        Assert.True(onRock != null);
        Run(2.6f);
        Assert.True(onRock == null);
    }

    [Theory]
    [InlineData(typeof(PBulletMover), "Pチェシュ", "Player")]
    [InlineData(typeof(PBulletMover), "Pチェシュ", "Arrow")]
    [InlineData(typeof(PBulletMover2), "Pツガミ", "Player")]
    [InlineData(typeof(PBulletMover2), "Pツガミ", "Arrow")]
    public void HomingBulletsChaseTheirTargetWithEachAxisClampedAndVanishOnPlayerOrArrow(Type type, string target, string tag)
    {
        // Each class gets its own target name. At (5, 5) the line from the origin is at 45
        // degrees, so both velocity components should match.
        Body(target, 5, 5, tag);
        GameObject bullet = Shot(type, 0, 0);
        Set(bullet.GetComponent<MonoBehaviour>(), "bulletSpeed", 10f);
        Set(bullet.GetComponent<MonoBehaviour>(), "limitSpeed", 2f);

        Run(0.5f);
        // Clamped to 2 in FixedUpdate; the physics step then adds one step of the push.
        Vector2 velocity = bullet.GetComponent<Rigidbody2D>().velocity;
        Assert.InRange(velocity.x, 2, 2.15f);
        Assert.Equal(velocity.x, velocity.y);
        Run(2);

        Assert.True(bullet == null);
    }
}
