/*
 * Drives the game from standard input: it starts the engine at scene 0 with the creators in
 * Scenes.All, prints the screen, then runs each input line as one command and prints again. The
 * loop ends when input runs out or when Application.Quit sets Engine.quit. A malformed command
 * throws FormatException, ArgumentException or IndexOutOfRangeException, and Main turns any of
 * these into a usage line. type and click each advance exactly one frame, while hold and wait
 * advance the given count of frames.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: loads scene 0 and runs frames from commands read one a line, printing the screen
/// after each
/// </summary>
public static class Program
{
    public static void Main()
    {
        Engine.Start(Scenes.All);
        Print();
        string line;
        // Checking quit before ReadLine means that once the game quits, the loop ends without
        // waiting for another line.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            try
            {
                Run(line);
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
            {
                Console.WriteLine("Commands: type TEXT, click NAME, hold KEY+KEY FRAMES, wait FRAMES");
            }
            Print();
        }
    }

    // Runs one command: type TEXT, click NAME, hold KEYS FRAMES or wait FRAMES
    public static void Run(string line)
    {
        // TrimStart lets leading spaces through, and the limit of 2 keeps the rest whole: "hold
        // LeftArrow+Space 30" gives "hold" and "LeftArrow+Space 30". An empty line reaches the
        // default case and shows the usage line.
        var words = line.TrimStart().Split(' ', 2);
        string argument = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "type":
                var initial = (Initial)UnityEngine.Object.FindObjectOfType(typeof(Initial));
                if (initial == null) Console.WriteLine("No name field on screen");
                else initial.SetGameName(argument);
                // The frame runs even when no name field was found.
                Engine.Step();
                break;
            case "click":
                Click(argument);
                Engine.Step();
                break;
            case "hold":
                var parts = argument.Split(' ');
                // "LeftArrow+Space" gives LeftArrow and Space. An unknown key name makes
                // Enum.Parse throw ArgumentException, and a missing frame count makes parts[1]
                // throw IndexOutOfRangeException.
                var keys = parts[0].Split('+').Select(Enum.Parse<KeyCode>).ToArray();
                Steps(int.Parse(parts[1]), keys);
                break;
            case "wait":
                Steps(int.Parse(argument));
                break;
            default:
                throw new FormatException();
        }
    }

    // Presses the button of that name, or the Buy button of the shop item with that title
    private static void Click(string name)
    {
        // A button whose object has this name wins; otherwise the first shop item whose title text
        // matches gives its buyButton, and the null-conditional yields null when neither is found.
        var button = UnityEngine.Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.gameObject.name == name)
            ?? UnityEngine.Object.FindObjectsOfType<ItemDisplay>().FirstOrDefault(d => d.itemTitle.text == name)?.buyButton;
        if (button == null) Console.WriteLine("No button " + name + " on screen");
        else button.onClick.Invoke();
    }

    private static void Steps(int frames, params KeyCode[] keys)
    {
        // A count of zero or less runs no frame, and the loop stops early once quit is set.
        for (int i = 0; i < frames && !Engine.quit; i++)
        {
            Engine.Step(keys);
        }
    }

    // Prints the frame, the texts, the screens shown, the sounds playing and what is in play
    private static void Print()
    {
        Console.WriteLine("frame " + Engine.frame);
        foreach (var text in UnityEngine.Object.FindObjectsOfType<Text>().Where(t => t.enabled))
        {
            Console.WriteLine("  " + text.gameObject.name + ": " + text.text);
        }
        // A screen counts as shown while the last trigger its Animator received is "Show".
        var screens = UnityEngine.Object.FindObjectsOfType<Animator>().Where(a => a.lastTrigger == "Show");
        Console.WriteLine("  screens shown: " + string.Join(", ", screens.Select(a => a.gameObject.name)));
        // Before an AudioManager exists, an empty array keeps the Join below working.
        var sounds = AudioManager.Instance == null ? new Sound[0] : AudioManager.Instance.sounds.Where(s => s.source.isPlaying);
        Console.WriteLine("  sounds playing: " + string.Join(", ", sounds.Select(s => s.name)));
        var theGame = (TheGame)UnityEngine.Object.FindObjectOfType(typeof(TheGame));
        // The counts of what is in play are printed only in the scene that has a TheGame.
        if (theGame == null) return;
        Console.WriteLine("  bugs " + UnityEngine.Object.FindObjectsOfType<Bug>().Length
            + ", exceptions " + UnityEngine.Object.FindObjectsOfType<ExceptionEnemy>().Length
            + ", projectiles " + UnityEngine.Object.FindObjectsOfType<Projectile>().Length
            + ", cannons " + UnityEngine.Object.FindObjectsOfType<Cannon>().Length
            + ", angle " + theGame.transform.eulerAngles.z.ToString("F0"));
    }
}
