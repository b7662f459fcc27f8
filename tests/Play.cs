using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game keeps its state in statics and PlayerPrefs, as Unity scripts do: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh run of the program for each test: the example's scenes and commands, output captured.</summary>
public abstract class Play : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    // Every static of the game's assembly as it stood before the first test: each test begins as a new run.
    static readonly (FieldInfo field, object value)[] initial = typeof(MovePlayer).Assembly.GetTypes()
        .Where(t => !t.Name.Contains('<') && !t.IsGenericTypeDefinition)
        .SelectMany(t =>
        {
            RuntimeHelpers.RunClassConstructor(t.TypeHandle);
            return t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
        })
        .Where(f => !f.IsLiteral && !f.IsInitOnly)
        .Select(f => (f, f.GetValue(null))).ToArray();

    protected Play()
    {
        foreach (var (field, value) in initial)
            field.SetValue(null, value is Array array ? array.Clone()
                : value == null || value is string || value.GetType().IsValueType ? value : Activator.CreateInstance(value.GetType()));
        Console.SetOut(output);
        Scenes.Register();
    }

    public void Dispose() { Console.SetOut(console); }

    protected string Output { get { return output.ToString(); } }

    protected static void Do(params string[] lines)
    {
        foreach (string line in lines)
            Commands.Run(line);
    }

    /// <summary>Loads a scene and runs its first frame, so its scripts have started.</summary>
    protected static void Load(string scene)
    {
        Engine.LoadScene(scene);
        Engine.Frame();
    }

    protected static void RunUntil(Func<bool> done, float seconds = 30f)
    {
        for (float waited = 0f; !done(); waited += Engine.FrameStep)
        {
            Assert.True(waited < seconds, "still waiting after " + seconds + " s");
            Engine.Frame();
        }
    }

    protected static GameObject Object(string name) { return Engine.Objects.First(o => o.name == name); }

    protected static string Shown(string text) { return Object(text).GetComponent<Text>().text; }

    /// <summary>The board point nearest to a token.</summary>
    protected static int Square(string token)
    {
        Vector3 at = Object(token).transform.position;
        return Enumerable.Range(0, 132).OrderBy(i => (Scenes.Point(i) - at).magnitude).First();
    }

    /// <summary>Stands a player's token on a board point, as if it had walked there.</summary>
    protected static void Place(int player, int point)
    {
        MovePlayer.my_curpos[player] = point;
        Object(player == 0 ? "ComPlayer" : "ComPlayer (1)").transform.position = Scenes.Point(point);
        if (SetandGetcurpos.w_player == player)
            SetandGetcurpos.curpos = point + 1;
    }

    /// <summary>The dice of the player whose turn it is come to rest on these faces (0..5).</summary>
    protected static void Roll(int die, int die1)
    {
        DiceRoll.curDie = die;
        DiceRoll.curDie1 = die1;
        DiceRoll.rollcomp = true;
        Engine.Frame();
    }

    /// <summary>The player's token stands on board point 125 and rolls onto the last square.</summary>
    protected static void Finish(int player)
    {
        SetandGetcurpos.w_player = player;
        Place(player, 125);
        Roll(2, 2);
        Engine.Run(10f);
    }

    protected static bool Reached(string panel)
    {
        return (Object("panobj").transform.position - Object(panel).transform.position).magnitude < 0.01f;
    }
}
