// The start: does the host's part. Loads the main menu, then reads commands from standard input, a
// command a line, runs one frame after each and prints the screen. Saves PlayerPrefs at the end.
//   Script.Method [argument]   presses a button, e.g. MainMenu.Shop, LevelsMenu.SelectedLevel Level2
//   Name value                 sets a control, e.g. MuteMusic true, BackgroundSlider 0.3
//   wait seconds               lets the game run that long
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Program
{
    /// <summary>
    /// Loading MainMenu builds its objects, and one Step runs their Start before the first screen
    /// is printed; after that, each input line is handled, a frame runs and the screen is printed
    /// again, until standard input ends.
    /// </summary>
    public static void Main()
    {
        SceneManager.LoadScene("MainMenu");
        Engine.Step();
        Print();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Splits into at most two trimmed parts, the command and the rest of the line as one
            // argument, so "LevelsMenu.SelectedLevel Level2" gives the method and "Level2"; a
            // blank or all-space line gives no parts and is skipped without a frame.
            string[] words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            if (words.Length == 0)
            {
                continue;
            }
            Console.WriteLine("> " + line.Trim());
            string error = Do(words[0], words.Length > 1 ? words[1] : null);
            if (error != null)
            {
                Console.WriteLine(error);
            }
            // A frame runs after every non-blank line, even one that returned an error, so "wait
            // 1" runs 50 frames of 0.02 s and then this one.
            Engine.Step();
            Print();
        }
        // Prefs reach the file only here, once standard input has ended.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Returns null on success or the message to print; the command's form picks the case: wait, a
    /// Script.Method button, or a control name.
    /// </summary>
    static string Do(string command, string argument)
    {
        if (command == "wait")
        {
            // A missing argument is null and fails to parse; the invariant culture makes "0.5"
            // read the same in every locale.
            if (!float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
            {
                return "wait takes a number of seconds.";
            }
            Engine.Run(seconds);
            return null;
        }

        if (command.Contains('.'))
        {
            string[] parts = command.Split('.', 2);
            // The part before the dot must be the full name of a type in this assembly, so only
            // scripts outside any namespace are found.
            Type type = typeof(Program).Assembly.GetType(parts[0]);
            // DeclaredOnly keeps to public instance methods the script itself declares, not
            // inherited ones such as GetComponent.
            MethodInfo method = type?.GetMethod(parts[1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
            Object script = type == null ? null : Object.FindObjectOfType(type);
            // A button is pressed only when an active object carries the script and the method's
            // parameter count matches: none without an argument, exactly one with one; the
            // argument is passed as a string.
            if (script == null || method == null || method.GetParameters().Length != (argument == null ? 0 : 1))
            {
                return $"No button {command}{(argument == null ? "" : " " + argument)} in this scene.";
            }
            method.Invoke(script, argument == null ? new object[0] : new object[] { argument });
            return null;
        }

        // Find sees active objects only, so a control inside a hidden menu is not found until that
        // menu is shown.
        GameObject control = GameObject.Find(command);
        Toggle toggle = control?.GetComponent<Toggle>();
        Slider slider = control?.GetComponent<Slider>();
        // A toggle is tried first; bool.TryParse takes true or false in any letter case, so
        // "MuteMusic yes" falls through to the error.
        if (toggle != null && bool.TryParse(argument, out bool on))
        {
            toggle.isOn = on;
        }
        else if (slider != null && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float value))
        {
            // The Slider clamps, so "BackgroundSlider 2" sets 1.
            slider.value = value;
        }
        else
        {
            return $"No control {command} that takes '{argument}' in this scene.";
        }
        return null;
    }

    /// <summary>The scene's name, a line per active object with what it shows, and the PlayerPrefs.</summary>
    static void Print()
    {
        Console.WriteLine($"== {SceneManager.GetActiveScene().name} ==");
        // Objects print in creation order; inactive ones and children of inactive ones are left
        // out.
        foreach (GameObject gameObject in Engine.objects.Where(o => o.activeInHierarchy))
        {
            string shown = "";
            foreach (Component component in gameObject.components)
            {
                // Each component adds its part in attach order, while the Transform and unlisted
                // types add nothing; a Text's color is shown only when it differs from a new
                // Text's default.
                shown += component switch
                {
                    Text text => $" text \"{text.text}\"" + (text.color.Equals(new Text().color) ? "" : $" {text.color}"),
                    Image image => $" sprite {image.sprite?.name ?? "none"}",
                    Toggle toggle => $" {(toggle.isOn ? "on" : "off")}",
                    Slider slider => string.Format(CultureInfo.InvariantCulture, " value {0:F2}", slider.value),
                    AudioSource audio => string.Format(CultureInfo.InvariantCulture, " mute {0} volume {1:F2}", audio.mute, audio.volume),
                    CharacterController => $" at {gameObject.transform.position}",
                    _ => "",
                };
            }
            Console.WriteLine($"  {gameObject.name}:{shown}");
        }
        // Entries come sorted by key, and invariant formatting prints floats with a dot.
        Console.WriteLine("  PlayerPrefs: " + string.Join(", ", PlayerPrefs.Entries.Select(p => string.Format(CultureInfo.InvariantCulture, "{0}={1}", p.Key, p.Value))));
    }
}
