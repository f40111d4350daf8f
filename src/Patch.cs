/*
 * Makes the game's secret-unlock check answer true while AchievementGuard.Active is false. On
 * load, Awake applies every Harmony patch in this assembly, then reads the patch info of
 * TABSSave.HasUnlockedSecret to log whether a postfix is attached.
 */
using System.Reflection;
using BepInEx;
using BepInEx.Logging;
using HarmonyLib;
using Landfall.TABS.Save;

namespace TabsUnlockAllSecrets
{
    [BepInPlugin(PluginGuid, PluginName, PluginVersion)]
    public class Plugin : BaseUnityPlugin
    {
        public const string PluginGuid = "norrivio.tabs.unlockallsecrets";
        public const string PluginName = "TabsUnlockAllSecrets";
        public const string PluginVersion = "1.0.0";

        internal static ManualLogSource Log;

        private void Awake()
        {
            Log = Logger;
            // PatchAll applies the attributed HasUnlockedSecretPatch; it must run before the check
            // below can see a postfix.
            new Harmony(PluginGuid).PatchAll(typeof(Plugin).Assembly);

            var method = AccessTools.Method(typeof(TABSSave), nameof(TABSSave.HasUnlockedSecret));
            // Postfixes lists postfixes from every Harmony owner, not only this plugin's.
            bool applied = method != null &&
                           Harmony.GetPatchInfo(method) is HarmonyLib.Patches info &&
                           info.Postfixes.Count > 0;
            if (applied)
                Log.LogInfo($"Patch aplicado: {method.DeclaringType.FullName}.{method.Name} agora retorna sempre true (secretos desbloqueados, incluindo de outros mods).");
            else
                Log.LogError("Falha ao aplicar o patch em TABSSave.HasUnlockedSecret.");
        }
    }

    [HarmonyPatch(typeof(TABSSave), nameof(TABSSave.HasUnlockedSecret))]
    internal static class HasUnlockedSecretPatch
    {
        /// <summary>
        /// Runs after the original method, so it replaces the original's answer; while the guard is
        /// set, that answer passes through unchanged.
        /// </summary>
        private static void Postfix(ref bool __result)
        {
            if (!AchievementGuard.Active)
                __result = true;
        }
    }

    public static class AchievementGuard
    {
        /// <summary>
        /// Defaults to false, so the override is on unless something sets this.
        /// </summary>
        public static bool Active;
    }
}
