// play: the host's part that the Unity engine plays for the game. It builds the scenes in code,
// sets what the inspector would set, turns typed lines into keys, clicks, collisions and triggers, and runs frames.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Play
{
    /// <summary>
    /// Scene names in build order: index 0 is built by Menu and every other index by Level, and
    /// Level treats index 6 ("Final") as the final scene; loading a scene by name resolves to its
    /// position in this array.
    /// </summary>
    static readonly string[] scenes = { "Menu", "Level1", "Level2", "Level3", "Level4", "Level5", "Final" };

    public static void Main() => Run(Console.In);

    /// <summary>
    /// Application.ended and Time.frameCount are static and keep their values across runs, so they
    /// are reset here before each run. Engine.Load(0) builds the menu and sends Start before any
    /// input line is read. The loop stops at the end of input or once the game has quit, and only
    /// the second case prints "quit".
    /// </summary>
    public static void Run(TextReader input)
    {
        Engine.scenes = scenes;
        Engine.build = Build;
        Application.ended = false;
        Time.frameCount = 0;
        Engine.Load(0);
        string line;
        while (!Application.ended && (line = input.ReadLine()) != null) Do(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
        if (Application.ended) Console.WriteLine("quit");
    }

    static void Do(string[] words)
    {
        var command = words.Length == 0 ? "" : words[0].ToLowerInvariant();
        if (command == "wait")
        {
            // A wait runs Math.Round(seconds / 0.02) frames, for example 50 for "wait 1" and 99
            // for "wait 1.98". The listed keys are held in every one of them, so GetKeyDown is
            // true only in the first. An unknown key makes Keys return null, and then no frame
            // runs.
            if (words.Length < 2 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
                Console.WriteLine("no seconds in: wait " + string.Join(' ', words.Skip(1)));
            else if (Keys(words.Skip(2).ToArray()) is KeyCode[] keys)
                for (int i = 0; i < Math.Round(seconds / Time.deltaTime) && !Application.ended; i++) Frame(keys);
        }
        else if (command == "hit" || command == "enter" || command == "show")
        {
            var names = words.Skip(1).ToArray();
            // Each name maps to the first object of the current scene with that name, or to null.
            var found = names.Select(n => Engine.objects.FirstOrDefault(o => o.name == n)).ToArray();
            // show takes exactly one name; hit and enter take two.
            if (names.Length != (command == "show" ? 1 : 2)) Console.WriteLine("usage: " + command + (command == "show" ? " A" : " A B"));
            else if (found.Contains(null)) Console.WriteLine("no object " + string.Join(' ', names.Where((n, i) => found[i] == null)));
            else if (command == "show") Console.WriteLine(found[0].name + " " + found[0].transform.position + " " + found[0].transform.rotation);
            else
            {
                // Both objects get the message; the frame after it lets a scene load that was
                // asked for take effect, because a load happens only at the end of a frame.
                if (command == "hit") Engine.Collide(found[0], found[1]);
                else Engine.Trigger(found[0], found[1]);
                Frame();
            }
        }
        else if (command == "click")
        {
            // This is null when the line does not name exactly one object, or when the object has
            // no Button.
            var button = words.Length == 2 ? Engine.objects.FirstOrDefault(o => o.name == words[1])?.GetComponent<Button>() : null;
            if (button == null) Console.WriteLine("no button " + string.Join(' ', words.Skip(1)));
            else
            {
                // A button that is not interactable still uses up a frame.
                if (button.interactable) button.onClick();
                Frame();
            }
        }
        else if (Keys(words) is KeyCode[] keys) Frame(keys);
    }

    static void Frame(params KeyCode[] keys)
    {
        // Engine.Frame replaces the held set after the frame, so these keys count as held for this
        // frame only.
        Input.held.UnionWith(keys);
        Engine.Frame();
    }

    static KeyCode[] Keys(string[] names)
    {
        // Names are matched without regard to case, and every name is checked before any is
        // parsed, so one unknown name rejects the whole line.
        var unknown = names.Where(n => !Enum.GetNames<KeyCode>().Contains(n, StringComparer.OrdinalIgnoreCase)).ToArray();
        if (unknown.Length > 0) Console.WriteLine("no key " + string.Join(' ', unknown));
        return unknown.Length > 0 ? null : names.Select(n => Enum.Parse<KeyCode>(n, true)).ToArray();
    }

    /// <summary>
    /// Engine.Load calls this through Engine.build; the "scene N" line it prints is what the tests
    /// follow.
    /// </summary>
    static void Build(int index)
    {
        Console.WriteLine("scene " + index);
        if (index == 0) Menu();
        else Level(index);
    }

    static void Menu()
    {
        var menu = new GameObject("menu").AddComponent<CtrlMenu>();
        menu.gameObject.AddComponent<resetLevels>();
        // The order matters: button "Level" + (i + 1) gets the i-th action, so Level1 calls
        // PlayGameOne.
        Action[] plays = { menu.PlayGameOne, menu.PlayGameTwo, menu.PlayGameThree, menu.PlayGameFour, menu.PlayGameFive };
        menu.levelButtons = plays.Select((play, i) => NewButton("Level" + (i + 1), play)).ToArray();
        NewButton("Reset", menu.ResetGame);
        NewButton("Quit", menu.EscapeGame);
        var fader = new GameObject("fader").AddComponent<LevelChangerScript>();
        fader.animator = fader.gameObject.AddComponent<Animator>();
        // A "FadeOut" trigger on this animator calls OnFadeComplet on the fader object, in place
        // of an event at the end of the clip.
        fader.animator.clipEndEvent["FadeOut"] = "OnFadeComplet";
    }

    static void Level(int index)
    {
        // Every level gets the same layout; only the mars object's position and script depend on
        // the index.
        var cube = Thing("cube", "Player", 0, 0, 0);
        var cubeScript = cube.AddComponent<DefaultCubeBehaviour>();
        cubeScript.rb = Body(cube);
        cubeScript.clipArray = Clips("wall");
        cubeScript.clipArraySnow = Clips("snow");
        cubeScript.clipArrayGong = Clips("gong");
        cubeScript.clipArrayRed = Clips("red");
        cubeScript.clipArrayBlueSave = Clips("blueSave");
        cube.AddComponent<LostCubeBehaviour>();

        var camera = Thing("camera", "Untagged", 0, 2, -6);
        camera.transform.rotation = Quaternion.Euler(30, 0, 0);
        var cameraScript = camera.AddComponent<CameraBehaviour>();
        cameraScript.cam = Body(camera);
        cameraScript.clipArray = Clips("wall");
        cameraScript.clipArraySnow = Clips("snow");
        cameraScript.clipArrayGong = Clips("gong");
        cameraScript.clipArrayBlue = Clips("blue");
        cameraScript.clipArrayRedSave = Clips("redSave");
        camera.AddComponent<cameraRechtop>();

        var view = Thing("view", "Untagged", 0, 3, -10).AddComponent<CameraFollow>();
        view.target = cube.transform;
        view.offset = new Vector3(0, 3, -10);

        // In the final scene (index 6), mars starts at z = 60 with MarsAttacks01; in any other
        // scene it starts at z = -20 with MarsAttacks.
        var mars = Thing("mars", "Mars", 0, 0, index == 6 ? 60 : -20);
        // dynamic lets the fields below be set by name on either script type; a field that is
        // missing fails only when this line runs.
        dynamic marsScript = index == 6 ? mars.AddComponent<MarsAttacks01>() : mars.AddComponent<MarsAttacks>();
        marsScript.mars = Body(mars);
        marsScript.clipArray = Clips("wall");
        marsScript.clipArraySnow = Clips("snow");
        marsScript.clipArrayGong = Clips("gong");

        Thing("block", "Untagged", 0, 0, 20).AddComponent<BlockAttack>();
        Thing("block2", "Untagged", 4, 0, 25).AddComponent<BlockAttack2>();
        Thing("block3", "Untagged", -4, 0, 30).AddComponent<BlockAttack3>();
        Thing("spinner", "Untagged", 0, 2, 35).AddComponent<ClockwiseRotation>().Draaisnelheid = 90;
        Thing("doorLeft", "Untagged", -1, 0, 40).AddComponent<doorOpenLeft>();
        Thing("doorRight", "Untagged", 1, 0, 40).AddComponent<doorOpenRight>();
        Thing("doorRight2", "Untagged", 1, 0, 45).AddComponent<doorRight2>();
        // Commands find these objects by name, while the scripts see the tag, so "hit cube red"
        // reaches an object tagged RedEnemy.
        foreach (var (name, tag) in new[] { ("wall", "wall"), ("snow", "snow"), ("gong", "gong"), ("red", "RedEnemy"), ("blue", "BlueEnemy"), ("over", "Over"), ("finish", "Finish") })
            Thing(name, tag, 0, 0, 50);
        var winner = Thing("winner", "Untagged", 0, 0, 55);
        winner.AddComponent<finishWinner>();
        winner.AddComponent<Fscene>();
        Thing("final", "Untagged", 0, 0, 60).AddComponent<FinalScene>();
        Thing("gate", "Untagged", 0, 0, 65).AddComponent<NewScene>();
        var music = Thing("music", "Untagged", 0, 0, 10);
        music.AddComponent<audioTrigger>();
        music.AddComponent<AudioSource>().clip = new AudioClip { name = "theme" };

        // Only the final scene gets the end menu's Menu and Quit buttons.
        if (index == 6)
        {
            var end = new GameObject("end").AddComponent<CtrlMenuEnd>();
            end.EndButtons = new[] { NewButton("Menu", end.PlayGameMenu), NewButton("Quit", end.EscapeGame) };
        }
    }

    static GameObject Thing(string name, string tag, float x, float y, float z)
    {
        // The GameObject constructor adds the object to Engine.objects, so everything made here
        // belongs to the scene being built.
        var thing = new GameObject(name) { tag = tag };
        thing.transform.position = new Vector3(x, y, z);
        return thing;
    }

    static Rigidbody Body(GameObject thing)
    {
        // The AudioSource is added first, so it is the component GetComponent<AudioSource>() finds
        // on this object.
        thing.AddComponent<AudioSource>();
        return thing.AddComponent<Rigidbody>();
    }

    /// <summary>
    /// For example, Clips("wall") gives wall1, wall2 and wall3.
    /// </summary>
    static AudioClip[] Clips(string name) => Enumerable.Range(1, 3).Select(i => new AudioClip { name = name + i }).ToArray();

    static Button NewButton(string name, Action onClick)
    {
        // The object takes the button's name, which is the name a click line looks up.
        var button = new GameObject(name).AddComponent<Button>();
        button.onClick = onClick;
        return button;
    }
}
