using UnityEngine;
using Xunit;
using static Scenes;

public class LevelTests
{
    [Fact]
    public void FFF_tap_burns_and_fails_with_FFF()
    {
        UIGameManager ui = Level(9, "FFF | FFFFire");
        Add<FFF>("FFF").Action();
        Host.Run(0.1f);
        Assert.True(Obj("FFFFire").activeSelf);
        Assert.Equal("FFF", ui.failTitle.text);
        Assert.True(ui.failPanel.activeSelf);
    }
}
