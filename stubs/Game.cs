// Stands in for the game and BepInEx, the host programs that load the plugin, and does the host's part.
using System;
using System.IO;
using System.Linq;
using System.Reflection;

// Calls the plugin's Start as Unity would, then builds one assembler per argument.
typeof(DSPFasterAssembler.Plugin).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new DSPFasterAssembler.Plugin(), null);
foreach (var arg in args) new FactorySystem().NewAssemblerComponent(int.Parse(arg));

public class GameConfig { public static Version gameVersion; }
public struct Version { public string ToFullString() => "0.6.15.5706"; }
public class FactorySystem { public void NewAssemblerComponent(int speed) => Console.WriteLine($"Assembler built at speed {speed}"); }

namespace BepInEx
{
    public class BepInPlugin(string GUID, string Name, string Version) : Attribute { public string GUID = GUID; }
    public class BepInProcess(string ProcessName) : Attribute;
    public class BaseUnityPlugin
    {
        public Configuration.ConfigFile Config => new($"BepInEx/config/{GetType().GetCustomAttribute<BepInPlugin>().GUID}.cfg");
        protected ManualLogSource Logger { get; } = new();
    }
    public class ManualLogSource { public void LogInfo(object data) => Console.WriteLine(data); }
}

namespace BepInEx.Configuration
{
    public class ConfigFile(string path)
    {
        /// <summary>
        /// Unlike BepInEx, ignores section, matches the key anywhere and never writes the file.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description) =>
            new() { Value = File.Exists(path) && File.ReadLines(path).Select(l => l.Split('=', 2)).FirstOrDefault(p => p.Length == 2 && p[0].Trim() == key) is { } line ? (T)Convert.ChangeType(line[1].Trim(), typeof(T)) : defaultValue };
    }
    public class ConfigEntry<T> { public T Value { get; set; } }
}
