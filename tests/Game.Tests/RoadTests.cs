using UnityEngine;
using Xunit;

public class RoadTests : SceneTest
{
    [Fact]
    public void J17_Coins_touched_are_counted_and_removed()
    {
        var collector = new GameObject("Collector", "Coin_Object").AddComponent<Coin_Collection>();
        var coin = new GameObject("Coin", "Coin");
        var box = coin.AddComponent<BoxCollider>();
        var rock = new GameObject("Rock", "Obstacle").AddComponent<BoxCollider>();
        collector.SendMessage("OnTriggerEnter", box);
        collector.SendMessage("OnTriggerEnter", rock);
        Scene.Frame(0.02f);
        Assert.Equal(1, collector.Coins);
        Assert.DoesNotContain(coin, Scene.Objects);
        Assert.Contains(rock.gameObject, Scene.Objects);
    }
}
