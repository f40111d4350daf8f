// Plain stand-ins for the hosts that can't be had here: the BepInEx loader and the game's save.
using System;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version) { }
    }

    public class BaseUnityPlugin
    {
        protected Logging.ManualLogSource Logger { get; } = new();
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        public void LogInfo(object data) => Console.WriteLine(data);
        public void LogError(object data) => Console.Error.WriteLine(data);
    }
}

namespace Landfall.TABS.Save
{
    public class TABSSave(params string[] unlockedSecrets)
    {
        public bool HasUnlockedSecret(string id) => Array.IndexOf(unlockedSecrets, id) >= 0;
    }
}
