/*
 * Runs the plug-in's Awake as the loader would, then checks that HasUnlockedSecret reports any
 * secret as unlocked until AchievementGuard.Active is set, when only the save's own list counts.
 */
#:package xunit.v3@3.2.2
#:project ../src/TabsUnlockAllSecrets.csproj
#:property PublishAot=false
using HarmonyLib;
using Landfall.TABS.Save;
using TabsUnlockAllSecrets;
using Xunit;

public class PluginTests
{
    [Fact]
    public void AwakePatchesSaveToAnswerTrueUnlessGuarded()
    {
        var output = new System.IO.StringWriter();
        // The stub logger writes to Console, so redirecting it captures the patch message.
        System.Console.SetOut(output);
        AccessTools.Method(typeof(Plugin), "Awake").Invoke(new Plugin(), null);
        Assert.Contains("Patch aplicado", output.ToString());

        var save = new TABSSave("found");
        Assert.True(save.HasUnlockedSecret("other"));
        AchievementGuard.Active = true;
        Assert.True(save.HasUnlockedSecret("found"));
        Assert.False(save.HasUnlockedSecret("other"));
        AchievementGuard.Active = false;
    }
}
