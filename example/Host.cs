// The start: a short host that plays the engine's part. It builds the scene as the editor would,
// with the named scripts on "Player_Heli", then feeds it one command a line from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
    /// <summary>
    /// The object the scripts under test are put on; Load replaces it, and since a destroyed Object
    /// compares equal to null, tests compare it with null to see whether a script removed it.
    /// </summary>
    public static GameObject Player;
    /// <summary>
    /// Holds the object made by the last hit command, so a later leave reports its exit against
    /// that same object.
    /// </summary>
    static GameObject contact;
    /// <summary>
    /// Holds the objects given to scripts' unset public fields, keyed "fieldName:TypeName", so two
    /// scripts with the same field share one object; Field reads them back by the same key.
    /// </summary>
    static readonly Dictionary<string, object> placeholders = new Dictionary<string, object>();

    /// <summary>
    /// args[0] is the level and the rest are script type names; commands are read until input ends
    /// or Application.Quit sets Engine.Quit.
    /// </summary>
    public static void Main(string[] args)
    {
        Load(args[0], args.Skip(1).ToArray());
        string line;
        while (!Engine.Quit && (line = Console.ReadLine()) != null)
            Run(line);
    }

    // Sets the level, builds the scene, and runs its first frame.
    public static void Load(string level, params string[] scripts)
    {
        // Reset must come first because every GameObject constructor adds itself to the engine's
        // scene, so objects from the previous load would otherwise stay in it.
        Engine.Reset();
        placeholders.Clear();
        Engine.Level = level;
        new GameObject("Camera").AddComponent<Animation>();
        // Every node lies at z 1, so an object moved along one of these paths ends at z 1.
        AddPath("New Path 1", new Vector3(-3, 4, 1), new Vector3(3, 4, 1), new Vector3(3, -2, 1), new Vector3(-3, -2, 1));
        AddPath("New Path 2", new Vector3(-3, 5, 1), new Vector3(0, 0, 1), new Vector3(3, 5, 1));
        AddPath("New Path 21", new Vector3(3, 5, 1), new Vector3(0, 0, 1), new Vector3(-3, 5, 1));
        Player = new GameObject("Player_Heli");
        Player.AddComponent<AudioSource>();
        Player.AddComponent<Renderer>();
        foreach (var name in scripts)
        {
            // Names are looked up in the assembly that holds player_script; the true argument
            // makes an unknown name throw instead of giving null.
            var script = Player.AddComponent(typeof(player_script).Assembly.GetType(name, true));
            // Only public fields that are still null get a value; value-type fields are never
            // null, and a type Make does not know leaves the field null.
            foreach (var field in script.GetType().GetFields())
                if (field.GetValue(script) == null)
                    field.SetValue(script, Placeholder(field));
        }
        // This frame runs Awake, Main and Start of the new scripts, then their first Update.
        Engine.Frame();
    }

    static void AddPath(string name, params Vector3[] nodes)
    {
        var path = new GameObject(name).AddComponent<iTweenPath>();
        path.pathName = name;
        path.nodes = nodes;
    }

    static object Placeholder(FieldInfo field)
    {
        // For a GUITexture field named fire, the key is "fire:GUITexture".
        string key = field.Name + ":" + field.FieldType.Name;
        if (!placeholders.TryGetValue(key, out var value))
            placeholders[key] = value = Make(field.FieldType, field.Name);
        return value;
    }

    static object Make(Type type, string name)
    {
        if (type == typeof(GUITexture))
        {
            var button = new GameObject(name).AddComponent<GUITexture>();
            // Counts the buttons already made, so the first sits at x 0, the second at x 100 and
            // the third at x 200, each 90 by 90 with a 10-pixel gap.
            button.pixelInset = new Rect(100 * placeholders.Values.OfType<GUITexture>().Count(), 0, 90, 90);
            return button;
        }
        if (type == typeof(Texture2D))
            return new Texture2D(2, 2) { name = name };
        if (type == typeof(Texture2D[]))
            return Enumerable.Range(0, 3).Select(i => new Texture2D(2, 2) { name = name + "[" + i + "]" }).ToArray();
        if (type == typeof(GameObject))
            return new GameObject(name);
        if (type == typeof(Transform))
            return new GameObject(name).transform;
        if (type == typeof(GUIText))
            return new GameObject(name).AddComponent<GUIText>();
        if (type == typeof(AudioClip))
            return new AudioClip { name = name };
        if (type == typeof(GUIStyle))
            return new GUIStyle();
        return null;
    }

    /// <summary>
    /// T must be the field's exact type, since its Name is part of the key; a field that no loaded
    /// script declared throws KeyNotFoundException.
    /// </summary>
    public static T Field<T>(string name) => (T)placeholders[name + ":" + typeof(T).Name];

    public static void Run(string command)
    {
        // On an empty or blank line FirstOrDefault gives null, so no case matches and nothing
        // happens; an unknown first word is ignored the same way.
        var words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            case "tap":
                // Taps the middle of the button's screen rect: a 90-by-90 inset at x 100 on an
                // object at the origin gives (145, 45).
                var rect = Field<GUITexture>(words[1]).GetScreenRect();
                var at = new Vector2(rect.x + rect.width / 2, rect.y + rect.height / 2);
                Touch(TouchPhase.Began, at, Vector2.zero);
                Touch(TouchPhase.Ended, at, Vector2.zero);
                break;
            case "drag":
                var centre = new Vector2(Screen.width / 2, Screen.height / 2);
                Touch(TouchPhase.Moved, centre, new Vector2(Number(words[1]), Number(words[2])));
                Touch(TouchPhase.Ended, centre, Vector2.zero);
                break;
            case "tilt":
                // The value is kept until changed and no frame runs here, so the next command that
                // runs a frame reads it; axis works the same way.
                Engine.Acceleration = new Vector3(Number(words[1]), Number(words[2]), 0);
                break;
            case "key":
                // Engine clears keys at the end of every frame, so the key is down for this one
                // frame only.
                Engine.Keys.Add(Enum.Parse<KeyCode>(words[1]));
                Engine.Frame();
                break;
            case "axis":
                Engine.Axes[words[1]] = Number(words[2]);
                break;
            case "hit":
                // The new object takes the word as both name and tag, stays at the origin and
                // joins the scene.
                contact = new GameObject(words[1]) { tag = words[1] };
                Player.SendMessage("OnCollisionEnter", new Collision(contact));
                Engine.Frame();
                break;
            case "leave":
                Player.SendMessage("OnCollisionExit", new Collision(contact));
                Engine.Frame();
                break;
            case "call":
                Player.SendMessage(words[1]);
                Engine.Frame();
                break;
            case "frames":
                // A count of zero or less runs no frame and only prints the position.
                for (int i = int.Parse(words[1]); i > 0; i--)
                    Engine.Frame();
                Engine.Print("Player_Heli at " + Player.transform.position);
                break;
        }
    }

    /// <summary>
    /// Each touch gets a frame of its own because Engine clears touches at the end of every frame,
    /// so Began and Ended never arrive together.
    /// </summary>
    static void Touch(TouchPhase phase, Vector2 position, Vector2 delta)
    {
        Engine.Touches.Add(new Touch(phase, position, delta));
        Engine.Frame();
    }

    /// <summary>
    /// The invariant culture makes "0.5" parse the same under any locale.
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);
}
