// Plays the Unity editor's part: builds the scenes, runs the frames typed and prints what the player sees.
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Editor
{
    /// <summary>
    /// Matches an axis name and a signed number, such as "Mouse X -0.9" or "Vertical .5"; these
    /// pairs are cut out before the line is split, so "Mouse", "X" and the number are not read as
    /// event words or frame counts.
    /// </summary>
    const string Axis = @"(Horizontal|Vertical|Mouse X|Mouse Y) (-?\d*\.?\d+)";
    /// <summary>
    /// Set by BuildTitle and BuildGame; Event and View both branch on it, so it must name the scene
    /// whose objects the static fields now hold.
    /// </summary>
    static string current;
    static MusicManager music;
    static UITextFade fade;
    static TitleScreenButton button;
    static GameObject player, ground;
    static NewPlayerMovement movement;
    static GunScript gun;
    static CaptureZoneScript zone;

    public static void Main()
    {
        // Builders must be registered before LoadScene, because PlayerLoop.Load looks the name up
        // in this dictionary.
        PlayerLoop.scenes["Title"] = BuildTitle;
        PlayerLoop.scenes["Game"] = BuildGame;
        bool running = true;
        // Application.Quit raises this event; clearing the flag ends both the frame loop and the
        // read loop.
        Application.quitting += () => running = false;
        SceneManager.LoadScene("Title");
        for (string line; running && (line = Console.ReadLine()) != null;)
        {
            // What remains is event words and bare numbers; for example, "Vertical 1 Horizontal
            // 0.5" leaves no words, so it only sets axes and runs one frame.
            var words = Regex.Replace(line, Axis, "").Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var events = words.Where(word => !word.All(char.IsDigit)).Select(Event).ToList();
            // One unknown word drops the whole line: no input is changed, no frames run and no
            // view is printed.
            if (events.Contains(null))
            {
                Console.WriteLine("unknown word: line skipped");
                continue;
            }
            // Axes and held buttons last only for the frames of one typed line; any axis not on
            // the line reads 0.
            Input.axes.Clear();
            Input.buttons.Clear();
            foreach (Match axis in Regex.Matches(line, Axis))
            {
                Input.axes[axis.Groups[1].Value] = float.Parse(axis.Groups[2].Value);
            }
            events.ForEach(happen => happen());
            // Buttons typed on this line also count as pressed, but PlayerLoop.Frame clears the
            // pressed set after the first frame, so GetButtonDown is true only in that frame while
            // GetButton holds for every frame of the line.
            Input.pressed.UnionWith(Input.buttons);
            // The last all-digit word is the frame count, 1 if there is none: "Start 10" runs ten
            // frames, and "0" runs none but still prints the view.
            for (int frames = words.Where(word => word.All(char.IsDigit)).Select(int.Parse).LastOrDefault(1); frames > 0 && running; frames--)
            {
                // Each frame advances Time by 0.1 s, which Frame splits into FixedUpdate steps of
                // 0.02 s, normally five, with float rounding carried in the leftover.
                PlayerLoop.Frame(0.1f);
            }
            Console.WriteLine(running ? View() : "the game quits");
        }
    }

    /// <summary>
    /// The GameObject constructor registers the new object with PlayerLoop, so the component
    /// receives Start, Update and FixedUpdate.
    /// </summary>
    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    static void BuildTitle()
    {
        Console.WriteLine($"scene {current = "Title"} loaded");
        music = Add<MusicManager>("Music");
        music.radio = music.gameObject.AddComponent<AudioSource>();
        // The test expects a clip and its credit to share a number, so these arrays must stay in
        // the same order.
        music.clips = new[] { new AudioClip("Song1", 3), new AudioClip("Song2", 4.5f) };
        music.titlephotos = new[] { new GameObject("Photo1"), new GameObject("Photo2") };
        music.clipcredits = new[] { new GameObject("Credit1"), new GameObject("Credit2") };
        fade = Add<UITextFade>("Fade");
        fade.objector1 = Add<Text>("Title");
        fade.objector2 = Add<Text>("Hint");
        fade.objector1.color = new Vector4(1, 0.8f, 0.2f, 1);
        button = Add<TitleScreenButton>("Button");
        button.SceneName = "Game";
    }

    static void BuildGame()
    {
        Console.WriteLine($"scene {current = "Game"} loaded");
        player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<Rigidbody>();
        player.AddComponent<Collider>();
        // Rigidbody, Collider and both scripts sit on one object, so a SendMessage to the player
        // reaches every one of them.
        player.AddComponent<PlayerGravityScript>().gravityScale = 2;
        movement = player.AddComponent<NewPlayerMovement>();
        movement.scaler = 5;
        movement.rotatscaler = 100;
        movement.jumpscaler = 400;
        var clamp = Add<CameraClamp>("Camera");
        // The camera is a separate object; View reads the pitch from its transform, not from the
        // player's.
        movement.playercam = clamp.gameObject;
        clamp.view = clamp.gameObject.AddComponent<Camera>();
        clamp.UpperRange = 35;
        clamp.LowerRange = -35;
        gun = Add<GunScript>("Gun");
        gun.reticle = Add<Image>("Reticle");
        gun.transform.localPosition = gun.defaultPos = new Vector3(0.3f, -0.3f, 0.5f);
        gun.aimPos = new Vector3(0, -0.2f, 0.4f);
        gun.aimSpeed = 5;
        // Ground is a bare tagged object; the land and leave events send it inside a Collision
        // record.
        ground = new GameObject("Ground") { tag = "ground" };
        zone = Add<CaptureZoneScript>("Zone");
        zone.capturerate = Add<Text>("Count");
    }

    // Buttons, clicks, and the contacts that Unity's physics would report.
    static Action Event(string word) => (current, word) switch
    {
        (_, "Jump" or "Fire2" or "Escape") => () => Input.buttons.Add(word),
        ("Title", "Start") => button.SceneChange,
        ("Title", "Quit") => button.Close,
        ("Game", "land") => () => player.SendMessage("OnCollisionEnter", new Collision(ground)),
        ("Game", "leave") => () => player.SendMessage("OnCollisionExit", new Collision(ground)),
        ("Game", "enter") => () => zone.gameObject.SendMessage("OnTriggerEnter", player.GetComponent<Collider>()),
        ("Game", "exit") => () => zone.gameObject.SendMessage("OnTriggerExit", player.GetComponent<Collider>()),
        ("Game", "other") => () => zone.gameObject.SendMessage("OnTriggerEnter", Add<Collider>("Crate")),
        _ => null
    };

    /// <summary>
    /// Both branches read the objects kept by the last build, so current must match the loaded
    /// scene.
    /// </summary>
    static string View() => current == "Title"
        ? $"photo {Shown(music.titlephotos)} credit {Shown(music.clipcredits)} clip {(music.radio.isPlaying ? music.radio.clip.name : "none")}"
            + $" alpha {fade.objector1.color.w:F2} {fade.objector2.color.w:F2}"
        : $"velocity {player.GetComponent<Rigidbody>().velocity} yaw {player.transform.localEulerAngles.y:F1}"
            + $" pitch {movement.playercam.transform.localEulerAngles.x:F1}"
            + $" grounded {movement.grounded} gun {gun.transform.localPosition}"
            + $" reticle {(gun.reticle.gameObject.activeSelf ? "shown" : "hidden")} zone {zone.capturerate.text}";

    /// <summary>
    /// Gives an empty string when no object in the array is active.
    /// </summary>
    static string Shown(GameObject[] objects) => string.Join(",", objects.Where(o => o.activeSelf).Select(o => o.name));
}
