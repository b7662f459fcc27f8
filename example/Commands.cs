// The user's side of the start: one command a line, each run as frames of the engine stand-in.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using GooglePlayGames;

public static class Commands
{
    /// <summary>
    /// Printed for an unknown first word, and by the start before it reads any line.
    /// </summary>
    public const string Help = "commands: wait S | tap [X Y] | key NAME | click Component.method | show NAME | opponent NAME | invite [auto] | peer B0 B1 ... | quit";

    /// <summary>
    /// Kept between lines, so an invite goes to the name from the last opponent command, or to
    /// Player2 if there was none.
    /// </summary>
    static string opponent = "Player2";

    /// <summary>
    /// Uses invariant culture, so 0.5 parses on any locale; a bad word throws, and the read loop
    /// prints the error.
    /// </summary>
    static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

    public static void Run(string line)
    {
        // Runs of spaces give no empty words; a blank line gives no words, so the null case skips
        // it.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var realTime = PlayGamesPlatform.Instance.RealTime;
        switch (words.FirstOrDefault())
        {
            case null:
                break;
            case "wait":
                // Runs round(S / FrameStep) frames, so wait 1 runs 30 frames.
                Engine.Run(Number(words[1]));
                break;
            case "tap":
                // Without both coordinates, this taps the first object with a Rigidbody, which in
                // the board scenes is the first die at (14, 5).
                var at = words.Length > 2 ? new Vector3(Number(words[1]), Number(words[2]), 0f)
                    : Engine.Objects.Select(o => o.GetComponent<Rigidbody>()).First(b => b != null).transform.position;
                // Press and release go in separate frames because each frame clears the input it
                // was given.
                Engine.Press(at);
                Engine.Frame();
                Engine.Release(at);
                Engine.Frame();
                break;
            case "key":
                Engine.Hold(Enum.Parse<KeyCode>(words[1]));
                Engine.Frame();
                break;
            case "click":
                var target = words[1].Split('.');
                var component = Engine.Objects.Select(o => o.GetComponent(target[0])).FirstOrDefault(c => c != null);
                if (component == null)
                    Console.WriteLine("no " + target[0] + " in this scene");
                else
                    Engine.Frame(() => component.GetType().GetMethod(target[1]).Invoke(component, null));
                break;
            case "show":
                // Takes the rest of the line, so names with spaces such as ComPlayer (1) can
                // match.
                foreach (var shown in Engine.Objects.Where(o => o.name == line.Trim().Substring(5)))
                    Console.WriteLine(shown.name + " at " + shown.transform.position + (shown.activeSelf ? ", shown" : ", hidden"));
                break;
            case "opponent":
                opponent = words[1];
                Engine.Frame(() => realTime.Opponent(opponent));
                break;
            case "invite":
                Engine.Frame(() => realTime.Invite(opponent, words.Length > 1 && words[1] == "auto"));
                break;
            case "peer":
                Engine.Frame(() => realTime.Deliver(words.Skip(1).Select(byte.Parse).ToArray()));
                break;
            case "quit":
                Application.Quit();
                break;
            default:
                Console.WriteLine(Help);
                break;
        }
    }
}
