// The start: does the engine player's part. It loads a scene through SceneManager, runs frames until
// nothing is pending, then reads taps from standard input, one a line, as the engine's buttons call
// the scripts: "<GameObject name> <public method> [one argument]". At the end of input it saves
// PlayerPrefs, as the engine does on quit.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Game
{
    /// <summary>After a tap, frames run until nothing is pending, for this much game time at most.</summary>
    public const float MaxSettleSeconds = 10f;

    public static void Main(string[] args)
    {
        Load(args.Length > 0 ? args[0] : "GameScene");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length > 0) Tap(line);
        }
        PlayerPrefs.Save();
    }

    public static void Load(string scene)
    {
        Engine.SceneBuilder = Scenes.Build;
        SceneManager.LoadScene(scene);
        Settle();
    }

    /// <summary>Calls the named public method of a script (or component) on the named GameObject.</summary>
    public static void Tap(string line)
    {
        string[] parts = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        GameObject target = Engine.objects.FirstOrDefault(o => o.name == parts[0]);
        if (target == null)
        {
            Engine.Print("no object named " + parts[0]);
            return;
        }
        int argCount = parts.Length > 2 ? 1 : 0;
        var found = target.components
            .Select(c => (component: c, method: parts.Length > 1 ? c.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == parts[1] && m.GetParameters().Length == argCount) : null))
            .FirstOrDefault(x => x.method != null);
        if (found.method == null)
        {
            Engine.Print(parts[0] + " has no method " + (parts.Length > 1 ? parts[1] : "") + " taking " + argCount + " argument(s)");
            return;
        }
        object[] args = new object[argCount];
        try
        {
            if (argCount == 1) args[0] = Convert.ChangeType(parts[2], found.method.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture);
        }
        catch (FormatException)
        {
            Engine.Print(parts[2] + " is not a " + found.method.GetParameters()[0].ParameterType.Name);
            return;
        }
        Engine.Run(() => { found.method.Invoke(found.component, args); return true; });
        Settle();
    }

    /// <summary>Runs one frame, then more until no Invoke, coroutine, tween or scene load is pending.</summary>
    static void Settle()
    {
        float time = 0f;
        do
        {
            Engine.Step();
            time += Engine.FrameLength;
        }
        while (Engine.Pending && time < MaxSettleSeconds);
    }
}
