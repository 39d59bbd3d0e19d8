using UnityEngine;
using Xunit;

// Job 34: the localized texts come from the game's own Resources files.
public class LocalizationTests
{
    [Fact]
    public void LoadsTheGameResourceAndFallsBackForAnUnknownKey()
    {
        Engine.Reset();
        var manager = new GameObject("localization").AddComponent<LocalizationManager>();
        manager.LoadLocalizedText("localizedText_es");
        Assert.True(manager.GetIsReady());
        Assert.Equal("Muerto", manager.GetLocalizedValue("dead"));
        Assert.Equal("Localized text not found", manager.GetLocalizedValue("no such key"));
    }
}
