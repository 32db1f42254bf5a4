// The program's start: one short example that plays the engine's part. It builds the scenes that
// src/ loads from the scripts' own fields, and passes frames, keys, trigger zones and button
// clicks to them from typed commands, one a line. Not the engine, and no game feature.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs one scene script at a time and feeds it commands. Load looks the scene name up in a fixed
/// table and creates the script by reflection. It fills each public instance field with a fresh
/// Text or GameObject, registers it under the field's name, then calls Start. Run turns a command
/// line into a frame, a key press, a trigger entry or a button click, then reads the static
/// Application flags the script may have set: a quit ends the session, and a requested level
/// replaces the script and every object. Main loops over standard input until a quit or the end of
/// input.
/// </summary>
public class Host
{
    /// <summary>
    /// Keys are the names scripts pass to LoadLevel; a name missing here makes Load throw, even
    /// when the request comes from inside Run.
    /// </summary>
    static readonly Dictionary<string, Type> Scenes = new Dictionary<string, Type>
    {
        ["2"] = typeof(settings),
        ["RCCDemo Scene (With UI)"] = typeof(Carpisma),
        ["OldCar(Touch)"] = typeof(GeriSayım),
    };
    /// <summary>
    /// Seconds per frame when "frame" has no argument, and for every "key" command.
    /// </summary>
    const float DefaultFrame = 0.02f;
    /// <summary>
    /// Non-public members are included so that private Start, Update and OnTriggerEnter are found;
    /// Call quietly returns null when the script lacks the method.
    /// </summary>
    const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    public string Scene;
    public MonoBehaviour Script;
    public bool Quit;
    /// <summary>
    /// State lists only entries of this map, so an object that is not registered here can never be
    /// shown, triggered or printed.
    /// </summary>
    readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
    readonly Dictionary<string, Text> texts = new Dictionary<string, Text>();

    public Host(string scene)
    {
        // These flags are static and outlive any one host, so a new host clears what an earlier
        // one left behind.
        Application.requestedLevel = null;
        Application.quitRequested = false;
        Load(scene);
    }

    /// <summary>Builds the scene anew: zones A1..A9 and the texts but Load are shown, the rest
    /// hidden; each zone is tagged with its field's name; the driving scene has a ground.</summary>
    void Load(string scene)
    {
        if (!Scenes.TryGetValue(scene, out Type type))
            throw new ArgumentException("no scene \"" + scene + "\"; scenes: " + string.Join(", ", Scenes.Keys));
        Scene = scene;
        Script = (MonoBehaviour)Activator.CreateInstance(type);
        objects.Clear();
        texts.Clear();
        // Only public instance fields are filled; private fields keep their defaults.
        foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (field.FieldType == typeof(Text))
            {
                Text text = texts[field.Name] = new Text();
                text.gameObject.SetActive(field.Name != "Load");
                field.SetValue(Script, text);
                objects[field.Name] = text.gameObject;
                continue;
            }
            // A field such as "B3" matches, gets the tag "B3" and starts hidden, while "A3" is
            // tagged and shown; "D1panel" fails the pattern, so it is untagged and hidden.
            bool zone = Regex.IsMatch(field.Name, "^[A-D][1-9]$");
            GameObject obj = new GameObject { tag = zone ? field.Name : null };
            obj.SetActive(zone && field.Name[0] == 'A');
            field.SetValue(Script, obj);
            objects[field.Name] = obj;
        }
        // The ground is not a field, so it can only be reached through "trigger zemin".
        if (type == typeof(Carpisma))
            objects["zemin"] = new GameObject { tag = "zemin" };
        // Start runs last, after every field has been set.
        Call("Start");
    }

    object Call(string method, params object[] args) =>
        Script.GetType().GetMethod(method, Members)?.Invoke(Script, args);

    /// <summary>Carries out one typed command, then a load or quit that it asked for; returns what
    /// the scene shows.</summary>
    public string Run(string command)
    {
        // Limiting the split to two parts keeps the argument whole, for example the scene name
        // after a command; "frame" alone gives an empty argument.
        string[] words = command.Trim().Split(' ', 2);
        string arg = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "frame":
                float seconds = DefaultFrame;
                // The invariant culture makes "0.4" parse the same in every locale; an unreadable
                // number falls through to the usage text.
                if (arg != "" && !float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
                    goto default;
                Frame(seconds, KeyCode.None);
                break;
            case "key":
                if (!Enum.TryParse(arg, out KeyCode key))
                    goto default;
                Frame(DefaultFrame, key);
                break;
            case "trigger":
                // Hidden zones are refused, so a chain cannot be entered past its current step.
                GameObject zone = objects.Values.FirstOrDefault(o => o.tag == arg);
                if (zone == null || !zone.activeSelf)
                    return "no shown object tagged \"" + arg + "\" to enter; " + State();
                // The collider carries the zone as its object, so the script reads the zone's tag
                // through it.
                Call("OnTriggerEnter", new Collider { gameObject = zone });
                break;
            case "click":
                // Only the script's own public methods qualify; inherited methods and methods that
                // take parameters are rejected below.
                MethodInfo button = Script.GetType().GetMethod(arg, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (button == null || button.GetParameters().Length > 0)
                    return "no button \"" + arg + "\" in this scene; " + State();
                button.Invoke(Script, null);
                break;
            default:
                return "commands: frame [SECONDS] | key Escape | trigger TAG | click METHOD";
        }
        // The quit flag is checked first, so a command that both quits and asks for a level simply
        // quits.
        if (Application.quitRequested)
        {
            Quit = true;
            return "the application quits";
        }
        if (Application.requestedLevel != null)
        {
            string next = Application.requestedLevel;
            // The request is cleared before Load, so a LoadLevel made during the new scene's Start
            // waits for the next command.
            Application.requestedLevel = null;
            Load(next);
        }
        return State();
    }

    void Frame(float seconds, KeyCode key)
    {
        // A key counts as down for this one Update only; deltaTime keeps its last value until the
        // next frame.
        Time.deltaTime = seconds;
        Input.down = key;
        Call("Update");
        Input.down = KeyCode.None;
    }

    /// <summary>
    /// Gives, for example, scene "2" | shown: Panel | quality Fastest; texts print as
    /// name="content".
    /// </summary>
    public string State() =>
        "scene \"" + Scene + "\" | shown: " + string.Join(" ", objects.Where(o => o.Value.activeSelf).Select(o =>
            texts.TryGetValue(o.Key, out Text text) ? o.Key + "=\"" + text.text + "\"" : o.Key))
        + " | quality " + QualitySettings.currentLevel;

    public static void Main(string[] args)
    {
        Host host = new Host(args.Length > 0 ? args[0] : "2");
        Console.WriteLine(host.State());
        string line;
        while (!host.Quit && (line = Console.ReadLine()) != null)
            Console.WriteLine(host.Run(line));
    }
}
