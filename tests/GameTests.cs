// One test a job: the example's scenes, run by the Unity stand-in.
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Program;
using static UnityEngine.GameObject;

public class GameTests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so every test starts with a freshly built Game
    /// scene after one frame. The Engine state itself is static and shared between tests.
    /// </summary>
    public GameTests() => Load("Game");

    static int Cookies() => int.Parse(Find("CookieCounter").GetComponent<Text>().text);

    /// <summary>
    /// This runs at most 3000 frames with horizontal input 0 and vertical input v. It stops early
    /// once done holds and asserts nothing itself.
    /// </summary>
    static void Until(Func<bool> done, float v = 0)
    {
        for (var i = 0; i < 3000 && !done(); i++) Frames(0, v, 1);
    }

    /// <summary>
    /// Find returns the first match by name, so this waits until that first "Circle(Clone)" is a
    /// different instance.
    /// </summary>
    static GameObject NextBullet()
    {
        var bullet = Find("Circle(Clone)");
        Until(() => Find("Circle(Clone)") != bullet);
        return Find("Circle(Clone)");
    }

    [Fact]
    public void PlayLoadsTheGame()
    {
        Load("Menu");
        Find("Play").GetComponent<Button>().onClick.Invoke();
        Engine.Frame();
        Assert.Equal("Game", Engine.scene);
    }

    [Fact]
    public void QuitEndsThePlay()
    {
        // Input ends after the quit, so "click Play" is never read and the scene stays on the Menu
        // that Main loaded.
        Console.SetIn(new System.IO.StringReader("click Quit\nclick Play"));
        Main();
        Assert.Equal("Menu", Engine.scene);
    }

    [Fact]
    public void AxesMoveThePlayer()
    {
        Frames(1, 1, 1);
        var animator = Find("Player").GetComponent<Animator>();
        // The expected 3.536 equals 5 / √2, a speed of 5 split over a diagonal.
        Assert.Equal(3.536f, animator.GetFloat("XSpeed"), 3);
        Assert.Equal(3.536f, animator.GetFloat("YSpeed"), 3);
    }

    [Fact]
    public void CameraFollowsThePlayer()
    {
        Frames(1, 0, 10);
        var camera = Find("Camera").transform;
        var x = camera.position.x;
        Frames(0, 0, 1);
        // Ten frames at speed 5 with a 0.02 step put the player at x = 1. The camera is expected
        // to close 40% of its gap to that point in one frame.
        Assert.Equal(x + 0.4f * (1 - x), camera.position.x, 4);
    }

    [Fact]
    public void ScientistSetsOffTowardThePlayer()
    {
        var body = Find("Scientist").GetComponent<Rigidbody2D>();
        Until(() => body.velocity.x != 0, 1);
        Assert.True(body.velocity.x < 0);
        Assert.Equal(3, body.velocity.magnitude, 3);
    }

    [Fact]
    public void BulletFliesAtThePlayerAndTheWallReplacesIt()
    {
        var bullet = Find("Circle(Clone)");
        Frames(0, 1, 30);
        Assert.Equal(9.45f, bullet.transform.position.x, 2);
        Assert.NotSame(bullet, NextBullet());
        Assert.True(Find("Heart2").GetComponent<Image>().enabled);
    }

    [Fact]
    public void OneHitHidesHeart2AndTwoEndTheGame()
    {
        var heart = Find("Heart2").GetComponent<Image>();
        var gunFire = Find("GunFire").GetComponent<GunFireScript>();
        Until(() => !heart.enabled);
        Assert.Equal(1, gunFire.life);
        Until(() => Engine.scene == "Menu");
        Assert.Equal((0, "Menu"), (gunFire.life, Engine.scene));
    }

    [Fact]
    public void TouchedCookieCountsAndSpeedsUpBullets()
    {
        var count = Cookies();
        // Putting the player exactly on the cookie makes their colliders overlap in the next
        // frame.
        Find("Player").transform.position = Find("Cookie(Clone)").transform.position;
        Engine.Frame();
        var cookie = Assert.Single(Engine.objects, o => o.name == "Cookie(Clone)").transform.position;
        Assert.Equal(count + 1, Cookies());
        // The range is the inner edges of the wall boxes built in Game.
        Assert.InRange(cookie.x, -24.55f, 24.37f);
        Assert.InRange(cookie.y, -7.45f, 12.44f);
        var speed = NextBullet().GetComponent<Rigidbody2D>().velocity.magnitude;
        // Each counted cookie is expected to add 1 to a base bullet speed of 7.
        Assert.Equal(7 + Cookies(), speed, 3);
    }
}
