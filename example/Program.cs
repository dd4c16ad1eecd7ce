// The start: builds the scenes that Unity's scene files would hold and plays typed commands.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Main reads commands from standard input, so it can be driven by a StringReader through
/// Console.SetIn, as the tests do.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Load("Menu");
        // The loop ends when Application.Quit has set hasQuit or input runs out. The flag is
        // checked before the next line is read, so commands after a quit are never consumed.
        for (string line; !Application.hasQuit && (line = Console.ReadLine()) != null;)
        {
            // Split() with no arguments splits on whitespace, so "click Play" gives ["click",
            // "Play"] and "1 0 10" gives three words.
            var words = line.Split();
            // This matches only exactly two words starting with "click", and only when an object
            // of that name exists and carries a Button. Anything else falls through to the numeric
            // form.
            if (words is ["click", var name] && GameObject.Find(name)?.GetComponent<Button>() is { } button)
            {
                button.onClick.Invoke();
                // LoadScene only records nextScene, so this frame is what actually swaps in a
                // scene that a click requested.
                Engine.Frame();
            }
            else if (words is [var h, var v, var n] && float.TryParse(h, out var x) && float.TryParse(v, out var y) && int.TryParse(n, out var frames))
                Frames(x, y, frames);
            else
            {
                Console.WriteLine("usage: click NAME | H V N");
                // Bad input skips the status line below.
                continue;
            }
            // Each object prints as name, position to two decimals, any Text content and "hidden"
            // for a disabled Image. TrimEnd drops the trailing space when neither applies, for
            // example "Game: Player (0.10, 0.00) | Camera (0.04, 0.00)".
            Console.WriteLine(Engine.scene + ": " + string.Join(" | ", Engine.objects.Select(o => ($"{o.name} ({o.transform.position.x:F2}, {o.transform.position.y:F2}) "
                + o.GetComponent<Text>()?.text + (o.GetComponent<Image>()?.enabled == false ? "hidden" : "")).TrimEnd())));
        }
    }

    /// <summary>
    /// Loading takes effect in the one frame run here. That frame also resets both axes to 0, and
    /// it runs each new behaviour's Start.
    /// </summary>
    public static void Load(string scene)
    {
        // Assigning by key overwrites, so calling Load repeatedly is harmless.
        SceneManager.scenes["Menu"] = Menu;
        SceneManager.scenes["Game"] = Game;
        SceneManager.LoadScene(scene);
        Frames(0, 0, 1);
    }

    /// <summary>
    /// The axes stay set after this returns, so later Engine.Frame calls see the same input.
    /// </summary>
    public static void Frames(float h, float v, int n)
    {
        (Input.axes["Horizontal"], Input.axes["Vertical"]) = (h, v);
        for (var i = 0; i < n; i++) Engine.Frame();
    }

    static void Menu()
    {
        var play = new GameObject("Play");
        play.Add(new ClickListener { button = play.Add(new Button()), gameScene = "Game" });
        var quit = new GameObject("Quit");
        quit.Add(new QuitClickListener { quitButton = quit.Add(new Button()) });
    }

    static void Game()
    {
        var player = Body("Player", 0, 0, 1);
        player.Add(new Movements { rb = player.GetComponent<Rigidbody2D>(), animator = player.Add(new Animator()), moveSpeed = 5 });
        var camera = new GameObject("Camera");
        camera.Add(new CamMove { player = player, tra = camera.transform });
        var wall = new GameObject("Wall");
        // Four boxes on one Wall object form an enclosure whose inner edges are x -24.55 to 24.37
        // (-25.05 + 0.5, 24.87 - 0.5) and y -7.45 to 12.44.
        Box(wall, -25.05f, 2.5f, 1, 22);
        Box(wall, 24.87f, 2.5f, 1, 22);
        Box(wall, 0, -7.95f, 52, 1);
        Box(wall, 0, 12.94f, 52, 1);
        var scientist = Body("Scientist", 10, 5, 1);
        scientist.Add(new ScientistMove { rb = scientist.GetComponent<Rigidbody2D>(), tra = scientist.transform, player = player, moveSpeed = 3 });
        // At (100, 100) the circle lies far outside the walls, so it overlaps nothing when the
        // scene starts.
        var circle = Body("Circle", 100, 100, 0.5f);
        circle.Add(new SpriteRenderer());
        circle.Add(new BulletCollision { player = player, wall = wall, isInCollision = false });
        var cookie = new GameObject("Cookie");
        Box(cookie, 0, 0, 0.5f, 0.5f);
        cookie.Add(new CookieTriggerDetection());
        // Removing the cookie from the scene list keeps its components out of frame calls and
        // overlap tests, while cookiePrefab still refers to it. Copies made with Instantiate join
        // the list through the GameObject constructor.
        Engine.objects.Remove(cookie);
        var gunFire = new GameObject("GunFire");
        gunFire.Add(new GunFireScript { circle = circle, player = player, scientist = scientist, menuScene = "Menu" });
        gunFire.Add(new CookieScript { cookiePrefab = cookie, player = player });
        var heart2 = new GameObject("Heart2");
        heart2.Add(new Image());
        heart2.Add(new Hearts { gunFire = gunFire, heart2 = heart2 });
        var counter = new GameObject("CookieCounter");
        counter.Add(new Text());
        counter.Add(new CookiesCompteur { gunFire = gunFire, cookieCompter = counter });
    }

    /// <summary>
    /// Gives a Rigidbody2D and a square collider centred on the object.
    /// </summary>
    static GameObject Body(string name, float x, float y, float size)
    {
        var body = new GameObject(name);
        body.transform.position = new(x, y);
        body.Add(new Rigidbody2D());
        Box(body, 0, 0, size, size);
        return body;
    }

    /// <summary>
    /// The offset is relative to the object's position, which Overlap adds at each frame.
    /// </summary>
    static void Box(GameObject gameObject, float x, float y, float width, float height) =>
        gameObject.Add(new Collider2D { offset = new(x, y), size = new(width, height) });
}
