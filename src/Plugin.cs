/*
 * Multiplies the speed of each newly created assembler by a configured factor: the factor is bound
 * from config at startup, then a Harmony prefix rewrites the speed argument before the game's
 * method uses it.
 */
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;

namespace DSPFasterAssembler;

[BepInPlugin(GUID, NAME, VERSION)]
[BepInProcess(GAME_PROCESS)]
public class Plugin : BaseUnityPlugin
{
    public const string GUID = "cn.talvomex.dsp.fasterassembler";
    public const string NAME = "FasterAssembler";
    public const string VERSION = "1.0";
    public const string GAME_VERSION = "0.6.15.5706";

    private const string GAME_PROCESS = "DSPGAME.exe";
    private static ConfigEntry<int> MULTIPLE;

    private void Start()
    {
        // Binding must come before PatchAll, because the prefix reads MULTIPLE.Value whenever an
        // assembler is created.
        MULTIPLE = Config.Bind(NAME, "multiple", 2, "合成台速度倍率。");

        new Harmony(GUID).PatchAll();
        _OnStart();
    }

    void _OnStart()
    {
        Logger.LogInfo($"Current Version: {VERSION}");
        Logger.LogInfo($"For Game Version: {GAME_VERSION}");
        Logger.LogInfo($"Current Game Version: {GameConfig.gameVersion.ToFullString()}");
    }

    [HarmonyPatch(typeof(FactorySystem), nameof(FactorySystem.NewAssemblerComponent))]
    class Patch
    {
        static void Prefix(ref int speed)
        {
            // With the default 2, a speed of 3 becomes 6. A value of 1 leaves speed unchanged, and
            // 0 makes it zero.
            speed *= MULTIPLE.Value;
        }
    }
}
