/*
 * Checks scene-to-scene exits, the camera and portals. Each test places the player with the
 * trigger it should use 0.9 units away, so it is touched within the first frames.
 */
using UnityEngine;
using Xunit;

public class RoomTests : GameTest
{
    static Exit Exit(float x, float y, int doorNumber, ExitDirection direction, string sceneName = "")
    {
        Exit exit = Make("Exit", x, y, "Exit").AddComponent<Exit>();
        exit.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
        (exit.doorNumber, exit.direction, exit.sceneName) = (doorNumber, direction, sceneName);
        return exit;
    }

    [Theory]
    [InlineData(ExitDirection.right, 6, 5)]
    [InlineData(ExitDirection.left, 4, 5)]
    [InlineData(ExitDirection.down, 5, 4)]
    [InlineData(ExitDirection.up, 5, 6)]
    public void AnExitTakesThePlayerOneUnitPastTheNextRoomsExitWithItsNumber(ExitDirection direction, float x, float y)
    {
        // The next room holds its own player, a RoomManager and two exits. The player should come
        // out beside exit 2, the number of the exit it left by, not exit 1.
        string next = Register(() =>
        {
            Player();
            Make("RoomManager").AddComponent<RoomManager>();
            Exit(-5, -5, 1, ExitDirection.up);
            Exit(5, 5, 2, direction);
        });
        Player();
        Exit(0.9f, 0, 2, ExitDirection.down, next);

        // One frame to touch the exit and load next at its end, then one more before the position
        // is read. Right of exit 2 at (5, 5) gives (6, 5).
        Run(0.02f);
        Assert.Equal(next, Scene);
        Run(0.02f);

        Assert.Equal(new Vector2(x, y), (Vector2)GameObject.FindGameObjectWithTag("Player").transform.position);
    }

    [Theory]
    [InlineData(false, 2, 0)]
    [InlineData(true, 4, 2)]
    public void TheCameraFollowsThePlayerOrTheMidpointWithOtherTarget(bool withOther, float x, float y)
    {
        GameObject player = Player(2, 0);
        CameraManager camera = Make("Main Camera").AddComponent<CameraManager>();
        // With the boss at (6, 4) the camera sits at the midpoint (4, 2), and z stays at -10 in
        // both cases.
        if (withOther) camera.otherTarget = Make("boss", 6, 4);

        Run(0.02f);

        Assert.Equal(new Vector3(x, y, -10), camera.transform.position);
    }

    [Fact]
    public void APortalMovesThePlayerToItsDestination()
    {
        Player();
        GameObject portal = Make("Potal", 0.9f, 0);
        portal.AddComponent<CircleCollider2D>().isTrigger = true;
        Set(portal.AddComponent<Potal>(), "destination", Make("destination", -4, 3).transform);

        Run(0.04f);

        Assert.Equal(new Vector2(-4, 3), (Vector2)GameObject.FindGameObjectWithTag("Player").transform.position);
    }
}
