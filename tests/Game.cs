using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using Xunit;

// The game keeps its state in static fields, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the player as a new run of the program would: fresh statics, the given PlayerPrefs file.</summary>
static class Game
{
    public static string NewPrefs()
    {
        return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
    }

    public static Player Start(string prefs, string scene = "MainMenu")
    {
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

    /// <summary>Runs the commands in order and returns what the player printed after the last.</summary>
    public static string Run(this Player player, params string[] commands)
    {
        string shown = null;
        foreach (string command in commands)
        {
            shown = player.Run(command);
        }
        return shown;
    }
}
