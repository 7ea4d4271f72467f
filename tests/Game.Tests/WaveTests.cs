using UnityEngine;
using Xunit;

public class WaveTests
{
    // GameChuguai's wave interest: money_xs sums the lixi entries and caps the total at 5%.
    [Fact]
    public void Interest_sums_the_entries_and_caps_at_five_percent()
    {
        EngineHost.Reset();
        GameChuguai chuguai = SceneKit.Add<GameChuguai>(SceneKit.Obj("GameChuguai"));
        Assert.Equal(0f, chuguai.money_xs);
        chuguai.bo_money_xs.Add(new lixi(0.02f));
        chuguai.bo_money_xs.Add(new lixi(0.01f));
        Assert.Equal(0.03f, chuguai.money_xs, 5);
        chuguai.bo_money_xs.Add(new lixi(0.04f));
        Assert.Equal(0.05f, chuguai.money_xs);
    }
}
