// The typed commands: press, key escape, swipe, type, slide, wait, show (see the README).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Commands
{
    public static void Run(string line)
    {
        // Splits into at most three words (command, object name, rest), so the rest keeps its
        // spaces: "type PlayerName Ann Lee" gives words[2] "Ann Lee". A blank or all-space line
        // gives no words and does nothing.
        string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        // A command with no second word gets an empty name, which matches no object, so press,
        // type and slide then print " is not shown".
        string name = words.Length > 1 ? words[1] : string.Empty;
        switch (words[0])
        {
            case "press":
                var button = Shown<Button>(name);
                if (button == null) break;
                button.onClick.Invoke();
                Host.Frame();
                break;
            // Only "key escape" matches; any other key name falls through to default and prints
            // Unknown command.
            case "key" when name == "escape":
                Host.KeyDown(KeyCode.Escape);
                Host.Frame();
                break;
            case "swipe" when "left right up down".Split(' ').Contains(name):
                // Swipes start at (540, 960) and end 300 units away in the named direction, with
                // up as a larger y. For example, left ends at (240, 960). The press and the
                // release each get their own frame.
                var to = name == "left" ? new Vector3(240, 960) : name == "right" ? new Vector3(840, 960)
                    : name == "up" ? new Vector3(540, 1260) : new Vector3(540, 660);
                Host.Mouse(new Vector3(540, 960), true);
                Host.Frame();
                Host.Mouse(to, false);
                Host.Frame();
                break;
            case "type":
                var field = Shown<InputField>(name);
                if (field == null) break;
                // With no third word the field is emptied. onEndEdit is invoked by hand, so its
                // listeners get the text as if editing had ended.
                field.text = words.Length > 2 ? words[2] : string.Empty;
                field.onEndEdit.Invoke(field.text);
                Host.Frame();
                break;
            case "slide":
                var slider = Shown<Slider>(name);
                if (slider == null) break;
                // The invariant culture makes "0.5" parse the same on every machine.
                slider.value = float.Parse(words[2], CultureInfo.InvariantCulture);
                Host.Frame();
                break;
            case "wait":
                // Host.Run turns seconds into 0.02 s frames, rounded, so "wait 1" runs 50 frames
                // and "wait 0.01" runs none.
                Host.Run(float.Parse(name, CultureInfo.InvariantCulture));
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("Unknown command: " + line);
                break;
        }
    }

    /// <summary>The shown object of that name with that component, or null (and says so).</summary>
    static T Shown<T>(string name) where T : class
    {
        // Takes objects in creation order and skips hidden ones. Prefabs report activeInHierarchy
        // false, so they are skipped too. It returns the first match that has a T, so a same-named
        // object without T doesn't block a later one.
        var found = Host.Objects.Where(g => g.name == name && g.activeInHierarchy)
            .Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
        if (found == null) Console.WriteLine(name + " is not shown");
        return found;
    }

    /// <summary>Prints the scene's name and each shown object with what it shows.</summary>
    public static void Show()
    {
        Console.WriteLine("Scene " + Host.SceneName);
        // Lists only objects active in the hierarchy, with world positions.
        foreach (var g in Host.Objects.Where(g => g.activeInHierarchy))
        {
            string line = "  " + g.name + " " + g.transform.position;
            var text = g.GetComponent<Text>();
            if (text != null) line += " text \"" + text.text + "\" " + text.color;
            var image = g.GetComponent<Image>();
            if (image != null) line += " image " + image.color;
            var slider = g.GetComponent<Slider>();
            if (slider != null) line += " value " + slider.value.ToString("F2", CultureInfo.InvariantCulture);
            var field = g.GetComponent<InputField>();
            if (field != null) line += " input \"" + field.text + "\"";
            var audio = g.GetComponent<AudioSource>();
            if (audio != null) line += " volume " + audio.volume.ToString("F2", CultureInfo.InvariantCulture);
            Console.WriteLine(line);
        }
    }
}
