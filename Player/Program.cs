// The start: does Unity's part for the game and no more. It loads the first level, runs frames of
// 1/30 s and reads one command a line from standard input (see the README).
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Plays the game from standard input: Main loads Logo and hands each line's words to Run, which
/// steps the engine, presses keys, sends messages, sets fields by reflection or prints the active
/// objects. Time moves only through wait and key; an exception from a line is printed and reading
/// goes on until input ends or the game quits.
/// </summary>
public static class Program
{
    const float Frame = 1f / 30;

    public static void Main()
    {
        Levels.Register();
        Application.LoadLevel("Logo");
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            // Quoted runs stay one word with their quotes trimmed, so click "Main Menu" Play gives
            // three words.
            var words = Regex.Matches(line, "\"[^\"]*\"|\\S+").Select(m => m.Value.Trim('"')).ToArray();
            try
            {
                if (words.Length > 0) Run(words);
            }
            catch (Exception e)
            {
                Console.WriteLine($"cannot read '{line}': {e.Message}");
            }
        }
    }

    static void Run(string[] words)
    {
        var target = words.Length > 1 ? GameObject.Find(words[1]) : null;
        switch (words[0])
        {
            case "wait":
                // Seconds become whole frames: wait 1.5 gives 1.5 / (1/30) = 45 steps, ending
                // early once the game quits.
                for (var n = Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Frame); n > 0 && !Engine.quit; n--) Engine.Step(Frame);
                break;
            case "key":
                Engine.Press(Enum.Parse<KeyCode>(words[1]));
                Engine.Step(Frame);
                break;
            // The when guard covers both click and set and must come before their own cases, which
            // would otherwise call into a null target.
            case "click" or "set" when target == null:
                Console.WriteLine("nothing found at " + words[1]);
                break;
            case "click":
                target.SendMessage(words[2], words.Length > 3 ? Value(words[3]) : null);
                break;
            case "set":
                var component = target.GetComponent(words[2]);
                var field = component.GetType().GetField(words[3]);
                // The text is converted to the field's type, so set ScriptsHolder WaveSystem
                // bulletsLeft 9 stores the int 9.
                field.SetValue(component, Convert.ChangeType(words[4], field.FieldType, CultureInfo.InvariantCulture));
                break;
            case "show":
                foreach (var gameObject in Engine.All().Where(o => o.activeInHierarchy)) Console.WriteLine(Path(gameObject) + Shown(gameObject));
                break;
            default:
                throw new FormatException("no such command");
        }
    }

    /// <summary>
    /// Tries bool before float: true gives a bool, 3 the float 3 and anything else the string
    /// itself.
    /// </summary>
    static object Value(string word) =>
        bool.TryParse(word, out var flag) ? flag : float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out var number) ? number : word;

    /// <summary>
    /// Built root first, as /Parent/Child.
    /// </summary>
    static string Path(GameObject gameObject) => (gameObject.transform.parent ? Path(gameObject.transform.parent.gameObject) : "") + "/" + gameObject.name;

    static string Shown(GameObject gameObject) =>
        gameObject.GetComponent<UILabel>() is UILabel label ? $" \"{label.text}\"" :
        gameObject.GetComponent<UIToggle>() is UIToggle toggle ? (toggle.isChecked ? " [x]" : " [ ]") : "";
}
