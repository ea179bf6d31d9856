// The player: does Unity's part for the game in src/. It builds each scene's objects in code (in
// place of the scene files), fills each script's Inspector fields with blank placeholders, and
// turns typed commands into frames, clicks, the back button, tilt and contacts.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// Owns one Engine and feeds it every typed command; scripts in the game only ever see a command
/// through the frames that Run asks the engine to play.
/// </summary>
public class Player
{
    /// <summary>Build index 0 MainMenu, 1..60 Scene1..Scene60, then Splash and MyDemo.</summary>
    public static readonly string[] BuildList = new[] { "MainMenu" }
        .Concat(Enumerable.Range(1, 60).Select(n => "Scene" + n))
        .Concat(new[] { "Splash", "MyDemo" }).ToArray();

    public readonly Engine engine;

    public Player(string prefsPath, string scene)
    {
        // The Engine constructor sets Engine.current, which the GameObject constructor needs, so
        // the engine must exist before any GameObject is made here or in Build.
        engine = new Engine(BuildList, Build, prefsPath);
        // Music is made before the first scene load, and that first LoadNow removes nothing
        // because loadedLevelName is still null; later loads remove it unless it is in the
        // engine's kept set.
        GameObject music = new GameObject("Music");
        Add<Redicule>(music);
        music.AddComponent<AudioSource>();
        Add<DontDestroy>(music);
        // LoadNow builds the scene at once, without going through pendingLoad; the Frame after it
        // runs every script's Start and a first repaint, so State has something to print.
        engine.LoadNow(scene);
        engine.Frame();
    }

    public static void Main(string[] args)
    {
        // The PLAYERPREFS environment variable picks the prefs file, and the first argument picks
        // the starting scene; without them the file is playerprefs.txt and the scene is MainMenu.
        Player player = new Player(Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt",
            args.Length > 0 ? args[0] : "MainMenu");
        Console.Write(player.State());
        string line;
        // The loop ends when a script calls Application.Quit, when input runs out, or when the
        // line is quit.
        while (!player.engine.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            // An exception from a script arrives unwrapped, because Send invokes with
            // DoNotWrapExceptions; it is printed and the loop reads the next line.
            try
            {
                Console.Write(player.Run(line));
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e);
            }
        }
    }

    private void Build(string scene)
    {
        if (scene == "MainMenu")
        {
            GameObject menu = new GameObject("Menu");
            Add<MainMenu1>(menu);
            menu.AddComponent<AudioSource>();
        }
        else if (scene == "Splash")
        {
            Add<SplashScript>(new GameObject("Splash"));
        }
        else if (scene == "MyDemo")
        {
            Add<MyDemo>(new GameObject("Demo"));
        }
        else
        {
            // Any name not matched above is built as a level, and touch finds the player's object
            // by the tag Ninja.
            GameObject ninja = new GameObject("Ninja") { tag = "Ninja" };
            Add<MyTry>(ninja);
            // Add has already put a fresh GameObject in PortalOpne, so it can be hidden straight
            // away.
            Add<LoadLevel>(ninja).PortalOpne.SetActive(false);
            Add<Score>(ninja);
            ninja.AddComponent<Renderer>();
            ninja.AddComponent<Rigidbody>();
            ninja.AddComponent<Collider>();
            GameObject camera = new GameObject("Camera");
            Add<Pause>(camera);
            camera.AddComponent<AudioSource>();
            GameObject levelMusic = new GameObject("LevelMusic");
            Add<Redicul>(levelMusic);
            levelMusic.AddComponent<AudioSource>();
            for (int coin = 1; coin <= 3; coin++)
            {
                Add<Coins>(new GameObject("Coin" + coin));
            }
            // The tag is End plus the scene name after its first five characters, so Scene12 gives
            // End12.
            new GameObject("End") { tag = "End" + scene.Substring(5) };
            Add<ThornColl>(new GameObject("Thorn"));
            Add<AxeScript>(new GameObject("Axe"));
            Add<FireScript>(new GameObject("FireTrap"));
            Add<ElectricScipt>(new GameObject("ElectricTrap"));
        }
    }

    /// <summary>Adds a script and fills its public art, object and Animator fields as the Inspector would.</summary>
    private static T Add<T>(GameObject gameObject) where T : MonoBehaviour, new()
    {
        // AddComponent sends Awake during this call, before the loop below fills any fields, so
        // Awake still sees them as null.
        T script = gameObject.AddComponent<T>();
        // GetFields with no flags returns only public fields, including static ones, and the check
        // below skips the static ones.
        foreach (var field in typeof(T).GetFields())
        {
            // A field already set by its initializer or by Awake is left alone.
            if (field.IsStatic || field.GetValue(script) != null)
            {
                continue;
            }
            if (field.FieldType == typeof(Texture))
            {
                field.SetValue(script, new Texture { name = field.Name });
            }
            else if (field.FieldType == typeof(Material))
            {
                field.SetValue(script, new Material { name = field.Name });
            }
            else if (field.FieldType == typeof(GameObject))
            {
                // Each GameObject field gets its own object named after the field, with a Renderer
                // so that reading and setting its material work; the constructor adds it to the
                // scene.
                GameObject part = new GameObject(field.Name);
                part.AddComponent<Renderer>();
                field.SetValue(script, part);
            }
            else if (field.FieldType == typeof(Animator))
            {
                // The Animator goes on the script's own object, so a GetComponent<Animator> there,
                // as in State, finds it.
                field.SetValue(script, gameObject.AddComponent<Animator>());
            }
        }
        return script;
    }

    /// <summary>Runs one typed command and returns what the player prints after it.</summary>
    public string Run(string line)
    {
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return "";
        }
        // rest is everything after the command word, with inner spaces kept, so "click Play Again"
        // looks for the label "Play Again".
        string rest = line.Trim().Substring(words[0].Length).Trim();
        // The load count is kept so that a scene change during this command can be detected
        // further down.
        int loads = engine.loads;
        float x, y;
        switch (words[0])
        {
            // show plays no frame and only prints the state.
            case "show":
                break;
            case "click":
                // Two numbers are taken as screen coordinates, as in "click 400 240"; anything
                // else is taken as a button label.
                if (words.Length == 3 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                    && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                {
                    engine.Click(x, y);
                    break;
                }
                // The search uses the list from the last repaint, and when several drawn buttons
                // share the label, the one drawn latest wins.
                Drawn button = engine.drawn.LastOrDefault(drawn => drawn.kind == "Button" && drawn.label == rest);
                if (button == null)
                {
                    return "no button " + rest + " is drawn\n";
                }
                // The click lands on the button's centre, so a rect of (300, 200, 200, 80) is
                // clicked at (400, 240).
                engine.Click(button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2);
                break;
            case "esc":
                engine.Press(KeyCode.Escape);
                break;
            case "tilt":
                // The tilt stays in place for every later frame until it is changed; a missing
                // number throws, and Main prints the error.
                engine.acceleration = new Vector3(Number(words[1]), Number(words[2]), 0);
                engine.Frame();
                break;
            case "touch":
                GameObject ball = engine.objects.FirstOrDefault(gameObject => gameObject.tag == "Ninja");
                GameObject other = engine.objects.FirstOrDefault(gameObject => gameObject.name == rest);
                if (ball == null || other == null)
                {
                    return "no ball or no " + rest + " in this scene\n";
                }
                engine.Touch(ball, other);
                break;
            case "wait":
                // Seconds become frames of 0.02 s, so "wait 1" plays 50 frames; "wait 0.001"
                // rounds to 0 and is raised to 1; the loop stops early if a script quits.
                int frames = Math.Max(1, (int)Math.Round(Number(words[1]) / Engine.frameLength));
                for (int i = 0; i < frames && !engine.quit; i++)
                {
                    engine.Frame();
                }
                break;
            case "load":
                // LoadLevel only records a pending load, or logs a name that is not in the build
                // list; the Frame below carries out the load at its end.
                Application.LoadLevel(rest);
                engine.Frame();
                break;
            default:
                return "commands: show, click NAME, click X Y, esc, tilt X Y, touch NAME, wait SECONDS, load SCENE, quit\n";
        }
        // A load made at the end of a frame leaves the new scene built but with no Start run and
        // nothing drawn yet.
        if (engine.loads != loads && !engine.quit)
        {
            // The new scene starts and draws before the player shows it.
            engine.Frame();
        }
        return State();
    }

    private static float Number(string word)
    {
        // The invariant culture makes "0.5" parse the same under any locale; text that is not a
        // number throws FormatException.
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    /// <summary>The scene, time, what the last repaint drew and the state of each object.</summary>
    public string State()
    {
        StringBuilder text = new StringBuilder();
        // The time counts unscaled frames, which is why timeScale is printed beside it.
        text.Append(FormattableString.Invariant($"scene {engine.loadedLevelName}, time {engine.time:0.00} s, timeScale {engine.timeScale}\n"));
        foreach (Drawn drawn in engine.drawn)
        {
            Rect r = drawn.rect;
            text.Append(FormattableString.Invariant($"  drew {drawn.kind} \"{drawn.label}\" at {r.x:0},{r.y:0} size {r.width:0}x{r.height:0}\n"));
        }
        foreach (GameObject gameObject in engine.objects)
        {
            // An object's tag is shown only when it is not Untagged.
            text.Append("  object " + gameObject.name + (gameObject.tag == "Untagged" ? "" : " [" + gameObject.tag + "]"));
            text.Append(gameObject.activeSelf ? " active" : " inactive");
            if (gameObject.renderer != null)
            {
                // A Renderer added here has no material until a script sets one, so it prints
                // none.
                text.Append(", material " + (gameObject.renderer.material == null ? "none" : gameObject.renderer.material.name));
            }
            AudioSource audio = gameObject.GetComponent<AudioSource>();
            if (audio != null)
            {
                text.Append(FormattableString.Invariant($", audio volume {audio.volume} {(audio.isPlaying ? "playing" : "stopped")}"));
            }
            Animator animator = gameObject.GetComponent<Animator>();
            if (animator != null)
            {
                text.Append(", Animator State " + animator.GetInteger("State"));
            }
            Rigidbody body = gameObject.GetComponent<Rigidbody>();
            if (body != null)
            {
                // The force is nonzero only in the frame where AddForce was called; any later
                // frame reads it as zero.
                text.Append(FormattableString.Invariant($", force ({body.force.x}, {body.force.y}, {body.force.z})"));
            }
            text.Append("\n");
        }
        return text.ToString();
    }
}
