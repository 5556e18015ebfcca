/*
 * Plays one typed line of the game and prints what changed on screen. Run takes a snapshot of
 * every placeholder object (whether it is on, its text and its sprite name), then quits, pauses,
 * resumes, waits, lists a script's objects or presses a button. It advances the Engine by frames
 * and diffs a fresh snapshot against the old one through Report and Print. Engine.Scene and
 * Engine.Objects are the state shared with the engine: a scene change between the two snapshots
 * prints the new scene number and shows the new scene's objects as newly made.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: the build's scenes, the buttons pressed by name, the frames run and what
/// changed on screen.
/// </summary>
public class Host
{
    /// <summary>
    /// Engine.LoadScene makes one GameObject per type in this order and calls Awake in the same
    /// order, so the order here sets which script wakes first.
    /// </summary>
    static readonly Type[] MainScene =
    {
        typeof(Save1), typeof(Home), typeof(Donate), typeof(LeftAndRight), typeof(OpenShop), typeof(Work),
        typeof(School), typeof(GameDev), typeof(PDM), typeof(Pelmseh), typeof(Office), typeof(Shark),
        typeof(CarShop), typeof(HouseShop), typeof(RoomShop), typeof(People), typeof(Story)
    };

    /// <summary>
    /// What the store calls after a payment. No store runs here, so no line reaches them.
    /// </summary>
    static readonly string[] StoreCallbacks = { "Home.PlusMoney", "Donate.CompleteNoRek" };

    /// <summary>
    /// Boot reads PlayerPrefs and builds scene 0 at once, so a new Host starts from whatever save
    /// file is current.
    /// </summary>
    public Host()
    {
        // Scene 0 is the start screen, 1 the English main scene and 2 the Russian one.
        Engine.Boot(new List<Type[]> { new[] { typeof(Load) }, MainScene, MainScene });
    }

    /// <summary>
    /// Plays one line and prints what changed on screen; false once the game has quit.
    /// </summary>
    public bool Run(string line)
    {
        // RemoveEmptyEntries makes a blank or all-space line give no words, so it runs no frame
        // and prints nothing.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return true;
        }
        int scene = Engine.Scene;
        // The snapshot is taken before acting so that Report can diff against it.
        Dictionary<GameObject, string[]> before = Screen();
        switch (words[0])
        {
            case "quit":
                // Pause(true) sends OnApplicationPause(true) and plays one last frame; nothing is
                // reported, and Program also sends this line when input ends.
                Engine.Pause(true);
                return false;
            case "pause":
                // A second pause does nothing, because Engine.Pause returns early when the state
                // is unchanged.
                Engine.Pause(true);
                break;
            case "resume":
                Engine.Pause(false);
                // The frame is run after unpausing, because Frame returns at once while paused.
                Engine.Frame();
                break;
            // A missing or malformed number fails the guard and falls to default, which prints "no
            // button wait".
            case "wait" when words.Length == 2 && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds):
                // With 100 ms frames, "wait 1" runs 10 frames, "wait 0.1" runs 1 frame and "wait
                // 0.04" runs 0 frames, which prints nothing.
                for (int i = 0; i < Math.Round(seconds * 1000 / Engine.FrameMilliseconds); i++)
                {
                    Engine.Frame();
                    Report(scene, before);
                    // The scene and snapshot are refreshed after each frame, so each frame prints
                    // only its own changes.
                    scene = Engine.Scene;
                    before = Screen();
                }
                return true;
            case "show" when words.Length == 2:
                Show(words[1]);
                return true;
            default:
                // An unknown button returns without running a frame, so no report follows.
                if (!Press(words[0]))
                {
                    return true;
                }
                // One frame runs so that Start, Update and coroutines react before the report.
                Engine.Frame();
                break;
        }
        Report(scene, before);
        return true;
    }

    /// <summary>
    /// A new scene's objects are compared with blank placeholders.
    /// </summary>
    static void Report(int scene, Dictionary<GameObject, string[]> before)
    {
        if (Engine.Scene != scene)
        {
            Console.WriteLine("scene " + Engine.Scene);
            before.Clear();
        }
        Print(before, Screen());
    }

    bool Press(string button)
    {
        // Store callbacks are refused before the lookup, so pressing one never runs its method.
        if (StoreCallbacks.Contains(button))
        {
            Console.WriteLine(button + ": only the store calls this after a payment, and no store runs here");
            return false;
        }
        // A button must be exactly "Script.Method". Any other count of dots gives no method.
        string[] parts = button.Split('.');
        MonoBehaviour script = Engine.Scripts.Find(s => s.GetType().Name == parts[0]);
        // Only public instance methods declared on the script's own type and taking no arguments
        // count as buttons.
        MethodInfo method = parts.Length == 2 && script != null
            ? script.GetType().GetMethod(parts[1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly, Type.EmptyTypes)
            : null;
        if (method == null)
        {
            Console.WriteLine("no button " + button + " in scene " + Engine.Scene);
            return false;
        }
        // Engine.Invoke logs a script's exception and returns, so a failing button still counts as
        // pressed and its frame runs.
        Engine.Invoke(script, method);
        return true;
    }

    /// <summary>
    /// Each object's state: on or off, its text and its image's sprite.
    /// </summary>
    static Dictionary<GameObject, string[]> Screen()
    {
        Dictionary<GameObject, string[]> screen = new Dictionary<GameObject, string[]>();
        foreach (GameObject obj in Engine.Objects)
        {
            // Text is null only when there is no TextMeshProUGUI, which tells it apart from empty
            // text.
            screen[obj] = new[] { obj.activeSelf ? "on" : "off", obj.GetComponent<TextMeshProUGUI>()?.text, obj.GetComponent<Image>()?.sprite?.name };
        }
        return screen;
    }

    static void Print(Dictionary<GameObject, string[]> before, Dictionary<GameObject, string[]> after)
    {
        List<string> on = new List<string>();
        List<string> off = new List<string>();
        foreach (KeyValuePair<GameObject, string[]> obj in after)
        {
            // An object missing from before is taken as on, with empty text if it has a text
            // component and no sprite. An off object or a labelled one therefore prints.
            string[] old = before.TryGetValue(obj.Key, out string[] state) ? state : new[] { "on", obj.Value[1] == null ? null : "", null };
            // The list is chosen by the current state, so each object appears once, under on or
            // under off.
            if (old[0] != obj.Value[0])
            {
                (obj.Key.activeSelf ? on : off).Add(obj.Key.name);
            }
            if (old[1] != obj.Value[1])
            {
                Console.WriteLine(obj.Key.name + " = \"" + obj.Value[1] + "\"");
            }
            if (old[2] != obj.Value[2])
            {
                // A sprite that became null prints as "none".
                Console.WriteLine(obj.Key.name + " sprite = " + (obj.Value[2] ?? "none"));
            }
        }
        if (on.Count > 0)
        {
            Console.WriteLine("on: " + string.Join(", ", on));
        }
        if (off.Count > 0)
        {
            Console.WriteLine("off: " + string.Join(", ", off));
        }
    }

    static void Show(string script)
    {
        if (!Engine.Scripts.Exists(s => s.GetType().Name == script))
        {
            Console.WriteLine("no script " + script + " in scene " + Engine.Scene);
            return;
        }
        Dictionary<GameObject, string[]> own = Screen().Where(obj => obj.Key.name.StartsWith(script + ".")).ToDictionary(obj => obj.Key, obj => obj.Value);
        // The blank state "" matches neither "on" nor "off", so every listed object appears under
        // on or off along with its text and sprite.
        Dictionary<GameObject, string[]> blank = own.ToDictionary(obj => obj.Key, obj => new[] { "", obj.Value[1] == null ? null : "", null });
        Print(blank, own);
    }
}
