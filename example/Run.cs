#:project ../src/TabsUnlockAllSecrets.csproj
#:property PublishAot=false
// Does BepInEx's part: creates the plug-in and calls its Awake as Unity would.
using HarmonyLib;
using Landfall.TABS.Save;
using TabsUnlockAllSecrets;

AccessTools.Method(typeof(Plugin), "Awake").Invoke(new Plugin(), null);
foreach (var id in args)
    System.Console.WriteLine($"{id}: {new TABSSave().HasUnlockedSecret(id)}");
