// Plain stand-in for the engine's player: builds the Intro and MainGame scenes from the game's own
// classes, loads the story from Story.json, steps frames and types the keys read from standard input.
// The printed view stands in for the renderer.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Player
{
    public static Text textBox;
    public static InputField field;
    public static AudioSource music;
    public static AudioSource storyAudio;
    public static DoorControl door;
    public static Dictionary<string, Transform> waypoints = new Dictionary<string, Transform>();

    public static void Main()
    {
        Boot();
        Run(5);
        System.Console.WriteLine(View());
        int c;
        while (!Application.quitting && (c = System.Console.In.Read()) != -1)
        {
            Type(((char)c).ToString());
            if (c == '\n')
            {
                Run(5);
                System.Console.WriteLine(View());
            }
        }
        // Prefs are saved on quit, as the engine does
        PlayerPrefs.Save();
    }

    public static void Boot()
    {
        Engine.Reset();
        SceneManager.Register("Intro", BuildIntro);
        SceneManager.Register("MainGame", BuildMainGame);
        SceneManager.LoadScene("Intro");
        Engine.Step();
    }

    public static void Run(float seconds)
    {
        for (int i = 0; i < seconds * 60 && !Application.quitting; i++)
        {
            Engine.Step();
        }
    }

    // One frame for each character: its key is pressed, and it is typed into an enabled input field
    public static void Type(string keys)
    {
        foreach (char c in keys)
        {
            if (c == ' ')
            {
                Input.Press(KeyCode.Space);
            }
            else if (c == '\x1b')
            {
                Input.Press(KeyCode.Escape);
            }
            else if (char.IsAsciiLetter(c))
            {
                Input.Press(System.Enum.Parse<KeyCode>(char.ToUpper(c).ToString()));
            }
            if (field != null && field.enabled)
            {
                if (c == '\n')
                {
                    // Here onEndEdit fires only on Enter. Unity's InputField also fires it when
                    // the field loses focus.
                    field.onEndEdit.Invoke(field.text);
                }
                else if (!char.IsControl(c))
                {
                    // Characters are appended to the text directly. The stub does no caret
                    // handling and no selection, unlike Unity's InputField.
                    field.text += c;
                }
            }
            Engine.Step();
        }
    }

    public static string View()
    {
        var view = new StringBuilder("> " + textBox.text + "\n");
        GameControl game = GameControl.inst;
        if (game != null)
        {
            foreach (CharacterControl c in new[] { game.player, game.friend, game.cop, game.corpse, game.cat, game.neighbor })
            {
                view.AppendLine(c.gameObject.name + ": " + Describe(c));
            }
            view.AppendLine("door: " + (door.doorOpened.activeSelf ? "open" : "closed"));
            view.AppendLine("sounds: " + string.Join(", ", storyAudio.played.Select(clip => clip.name)));
            storyAudio.played.Clear();
        }
        bool playing = BackgroundMusicPlayer.Instance != null && BackgroundMusicPlayer.Instance.GetComponent<AudioSource>().isPlaying;
        return view.Append("music: " + (playing ? "playing" : "off")).ToString();
    }

    static string Describe(CharacterControl c)
    {
        if (!c.gameObject.activeInHierarchy)
        {
            return "hidden";
        }
        Vector3 at = c.transform.position;
        string where = waypoints.FirstOrDefault(w => Vector2.Distance(w.Value.position, at) <= 0.1f).Key
            ?? string.Format("walking at ({0:0.0}, {1:0.0})", at.x, at.y);
        float angle = c.transform.localRotation.eulerAngles.z;
        if (angle > 45 && angle < 315)
        {
            where += ", lying";
        }
        if (c.face != null)
        {
            where += ", mouth " + c.face.mouthRenderer.sprite.name;
        }
        if (c.handPivot != null && c.handPivot.childCount > 0)
        {
            where += ", holds " + c.handPivot.GetChild(0).gameObject.name;
        }
        return where;
    }

    // Story steps by name, read into Action assets; caller names the object of a step's scene logic
    public static Dictionary<string, Action> LoadStory(System.Func<string, GameObject> caller, out JsonElement root)
    {
        root = JsonDocument.Parse(File.ReadAllText(Path.Combine(System.AppContext.BaseDirectory, "Story.json"))).RootElement;
        var steps = root.GetProperty("steps").EnumerateArray().ToDictionary(s => Name(s, "name"), s => ScriptableObject.CreateInstance<Action>());
        foreach (JsonElement s in root.GetProperty("steps").EnumerateArray())
        {
            Action a = steps[Name(s, "name")];
            a.name = Name(s, "name");
            a.action = Names(s, "action").ToList();
            a.outcome = Name(s, "outcome");
            a.caller = Name(s, "caller") == null ? null : caller(Name(s, "caller"));
            a.final = s.TryGetProperty("final", out JsonElement final) && final.GetBoolean();
            a.endName = Name(s, "endName");
            a.required = Name(s, "required") == null ? null : steps[Name(s, "required")];
            a.concequence = Name(s, "concequence") == null ? null : steps[Name(s, "concequence")];
            a.compatable = Names(s, "compatable").Select(n => steps[n]).ToList();
        }
        return steps;
    }

    static string Name(JsonElement e, string key)
    {
        return e.TryGetProperty(key, out JsonElement value) ? value.GetString() : null;
    }

    static IEnumerable<string> Names(JsonElement e, string key)
    {
        return e.TryGetProperty(key, out JsonElement value) ? value.EnumerateArray().Select(v => v.GetString()) : Enumerable.Empty<string>();
    }

    static List<Action> List(Dictionary<string, Action> steps, JsonElement root, string key)
    {
        return Names(root, key).Select(n => steps[n]).ToList();
    }

    static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0)
    {
        GameObject obj = new GameObject(name);
        obj.transform.parent = parent;
        obj.transform.localPosition = new Vector3(x, y, 0);
        return obj;
    }

    // Adds a component and fills its serialized fields by name, as the engine's scene loader does
    static T Add<T>(GameObject obj, params object[] fields) where T : Component
    {
        return (T)Fill(obj.AddComponent(typeof(T)), fields);
    }

    static Component Fill(Component component, params object[] fields)
    {
        for (int i = 0; i < fields.Length; i += 2)
        {
            FieldInfo field = component.GetType().GetField((string)fields[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            field?.SetValue(component, fields[i + 1]);
        }
        return component;
    }

    static void BuildIntro()
    {
        Dictionary<string, Action> story = LoadStory(name => null, out _);
        GameObject title = Make("title");
        textBox = title.AddComponent<Text>();
        title.AddComponent<Scaler>();
        Add<Intro>(Make("intro"), "ending", story.Values.Where(a => a.final).ToList(), "txt", textBox);
        GameObject musicPlayer = Make("music");
        music = Add<AudioSource>(musicPlayer, "clip", new AudioClip { name = "music" });
        musicPlayer.AddComponent<BackgroundMusicPlayer>();
    }

    static void BuildMainGame()
    {
        Make("Main Camera").AddComponent<Camera>();
        GameControl control = Make("control").AddComponent<GameControl>();
        float[] xs = { -5, -8, 0, 2, 5, 6, -2, 1, 3, -3 };
        float[] ys = { -2, -2, -2, -3, -3, -1, -2, -2, 1, 0 };
        waypoints.Clear();
        foreach (Location l in System.Enum.GetValues<Location>())
        {
            waypoints[l.ToString()] = Make(l + "Point", null, xs[(int)l], ys[(int)l]).transform;
            Fill(control, char.ToLower(l.ToString()[0]) + l.ToString().Substring(1) + "Point", waypoints[l.ToString()]);
        }

        GameObject prefabs = Make("prefabs");
        prefabs.SetActive(false);
        GameObject gun = Make("gun", prefabs.transform);
        GameObject heart = Make("heart", prefabs.transform);
        Add<Hover>(heart, "amplitude", 0.1f);

        foreach ((string name, Location start) in new[] { ("player", Location.Middle), ("friend", Location.MiddleBlack), ("cop", Location.BehindDoor), ("corpse", Location.Corpse), ("cat", Location.Cat), ("neighbor", Location.Window) })
        {
            Transform at = waypoints[start.ToString()];
            GameObject body = Make(name, null, at.position.x, at.position.y);
            Add<Swing>(body, "degrees", 10f, "interval", 1f);
            Transform hand = name == "cat" || name == "neighbor" ? null : Make("handPivot", body.transform, 0.4f, 0).transform;
            Fill(control, name, Add<CharacterControl>(body, "startLocation", start, "handPivot", hand));
            body.AddComponent<Collider2D>();
        }
        control.corpse.transform.Rotate(new Vector3(0, 0, -90));
        GameObject face = Make("face", control.player.transform, 0, 0.5f);
        GameObject eyes = Make("eyes", face.transform, 0, 0.1f);
        GameObject mouth = Make("mouth", face.transform, 0, -0.1f);
        Sprite smile = new Sprite { name = "smile" };
        Add<FaceControl>(face, "eyesRenderer", eyes.AddComponent<SpriteRenderer>(), "mouthRenderer", Add<SpriteRenderer>(mouth, "sprite", smile),
            "mouthSmile", smile, "mouthLough", new Sprite { name = "lough" }, "mouthSad", new Sprite { name = "sad" }, "mouthWow", new Sprite { name = "wow" });

        // The door's trigger is in the doorway between BehindDoor and NearDoor
        GameObject doorway = Make("door", null, -6.5f, -2);
        door = Add<DoorControl>(doorway, "doorOpened", Make("opened", doorway.transform), "doorClosed", Make("closed", doorway.transform));
        doorway.AddComponent<Collider2D>();

        var callers = new Dictionary<string, GameObject>();
        Dictionary<string, Action> story = LoadStory(name => callers.TryGetValue(name, out GameObject c) ? c : callers[name] = Caller(name, door, gun, heart), out JsonElement root);
        GameObject storyText = Make("story text");
        textBox = storyText.AddComponent<Text>();
        storyText.AddComponent<StoryBox>();
        GameObject input = Make("input");
        field = input.AddComponent<InputField>();
        TextBox box = Add<TextBox>(input, "field", field);
        GameObject teller = Make("story");
        storyAudio = teller.AddComponent<AudioSource>();
        StoryTeller storyTeller = Add<StoryTeller>(teller, "starterPack", List(story, root, "starterPack"), "cosmetics", List(story, root, "cosmetics"),
            "field", field, "txt", textBox, "textSpeed", 0.03f);
        field.onValueChanged.AddListener(box.CheckLength);
        field.onEndEdit.AddListener(storyTeller.onEnter);
        field.onEndEdit.AddListener(box.onEnter);
        Add<InputControl>(Make("input control"), "item", gun, "item2", heart);
    }

    // The object of a step's scene logic: the ICaller class of that name, with its door, gun or heart
    static GameObject Caller(string name, DoorControl door, GameObject gun, GameObject heart)
    {
        GameObject obj = Make(name);
        Fill(obj.AddComponent(typeof(ICaller).Assembly.GetType(name)), "door", door, "gun", gun, "heart", heart);
        return obj;
    }
}
