/*
 * Loads each listed scene, runs it for one second, and requires that the engine recorded no
 * exceptions.
 */
using UnityEngine;
using Xunit;

public class ScenesTests : GameTest
{
    [Theory]
    [InlineData(Scenes.Splash)]
    [InlineData(Scenes.Garage)]
    [InlineData(Scenes.Level)]
    [InlineData(Scenes.Highlight)]
    public void EachSceneLoadsAndRunsWithoutAnError(string scene)
    {
        Load(scene);
        Do("wait 1");
        Assert.Empty(Engine.Exceptions);
    }
}
