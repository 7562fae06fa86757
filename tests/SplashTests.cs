/*
 * Checks that the splash scene is still active at 1.4 s, the menu is active by 1.6 s, and From
 * reads Splash.
 */
using UnityEngine;
using Xunit;

public class SplashTests
{
    [Fact]
    public void SplashOpensTheMenuAfterOneAndAHalfSecondsAndMarksWhereTheMenuCameFrom()
    {
        TestGame.Start(0);
        PlayerLoop.Step(1.4f);
        Assert.Equal(0, PlayerLoop.ActiveSceneIndex);
        PlayerLoop.Step(0.2f);
        Assert.Equal("MainCanvas", PlayerLoop.ActiveSceneName);
        Assert.Equal("Splash", PlayerPrefs.GetString("From"));
    }
}
