using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using Xunit;

// The game keeps its state in static fields, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the player as a new run of the program would: fresh statics, the given PlayerPrefs file.</summary>
static class Game
{
    /// <summary>What the game printed (ads, URLs) since the last Start.</summary>
    public static StringWriter Printed;

    /// <summary>A new PlayerPrefs file holding a saved game's "key=value" lines.</summary>
    public static string NewPrefs(params string[] saved)
    {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
        File.WriteAllLines(path, saved);
        return path;
    }

    public static Player Start(string prefs, string scene = "MainMenu")
    {
        Printed = new StringWriter();
        Console.SetOut(Printed);
        Console.SetError(TextWriter.Null);
        foreach (Assembly assembly in new[] { typeof(MainMenu1).Assembly, typeof(AdColony).Assembly })
        {
            foreach (Type type in assembly.GetTypes().Where(type => !type.Name.Contains('<')))
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (!field.IsLiteral && !field.IsInitOnly)
                    {
                        field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
                    }
                }
                if (type.TypeInitializer != null)
                {
                    // Reflection won't run a type initializer twice; a call from IL does.
                    DynamicMethod rerun = new DynamicMethod("rerun", null, Type.EmptyTypes, type.Module, true);
                    ILGenerator il = rerun.GetILGenerator();
                    il.Emit(OpCodes.Call, type.TypeInitializer);
                    il.Emit(OpCodes.Ret);
                    rerun.Invoke(null, null);
                }
            }
        }
        return new Player(prefs, scene);
    }

    public static GameObject Find(this Player player, string name)
    {
        return player.engine.objects.Single(gameObject => gameObject.name == name);
    }

    /// <summary>Whether the last repaint drew something with that texture name or text.</summary>
    public static bool Drew(this Player player, string label)
    {
        return player.engine.drawn.Any(drawn => drawn.label == label);
    }

    /// <summary>Runs the commands in order and returns what the player printed after the last.</summary>
    public static string Play(this Player player, params string[] commands)
    {
        string shown = null;
        foreach (string command in commands)
        {
            shown = player.Run(command);
            Assert.False(shown.StartsWith("no "), command + ": " + shown);
        }
        return shown;
    }
}
