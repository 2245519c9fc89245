/*
 * Checks the road pieces that react to trigger messages: block recycling with coin sets, the far
 * tunnel view, the camera narrowing in tunnels, the siren and light bar blinking, and coin pickup.
 * Triggers are fired with SendMessage and a collider. In the trigger tests a Traffic-tagged
 * collider is sent first, as the case that must change nothing.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>J17 to J19: road and coins, the tunnel camera and the lights.</summary>
public class RoadTests : SceneTest
{
    [Fact]
    public void J17_Passing_moves_the_next_block_ahead_with_the_next_coin_set()
    {
        // Three coin-set prefabs are shared by two blocks, and each block uses itself as its coin
        // position.
        var sets = new[] { "Set A", "Set B", "Set C" }.Select(n => new GameObject(n).AsPrefab()).ToArray();
        var blocks = Enumerable.Range(0, 2).Select(i =>
        {
            var coins = new GameObject("Block " + i).AddComponent<Coins_Sets_Selection>();
            coins.Coin_Set = sets;
            coins.Coins_Pos = coins.transform;
            return coins;
        }).ToArray();
        var road = new GameObject("Road trigger").AddComponent<Road_Blocks_Replacement>();
        road.Current_Set = blocks.Select(b => b.gameObject).ToArray();
        road.Pos = new GameObject("Ahead").transform;
        road.Pos.position = new Vector3(0, 0, 500);
        Scene.Frame(0.02f);
        // Current_Set 2 yields Set A and Current_Set 0 yields Set B below. So each pass spawns the
        // set after the block's Current_Set, wrapping after the third.
        blocks[0].Current_Set = 2;
        blocks[1].Current_Set = 0;
        // A traffic car entering must move no block and spawn no set.
        road.SendMessage("OnTriggerEnter", new GameObject("Other", "Traffic").AddComponent<BoxCollider>());
        Assert.Equal(0, Scene.Objects.Count(o => o.name.StartsWith("Set")));
        road.SendMessage("OnTriggerEnter", Ambulance());
        Assert.Equal(500, blocks[0].transform.position.z);
        Assert.Equal(500, Scene.Objects.Single(o => o.name == "Set A").transform.position.z);
        // The second pass moves the other block to the new Pos, and after two passes Current_Block
        // is back at 0.
        road.Pos.position = new Vector3(0, 0, 1000);
        road.SendMessage("OnTriggerEnter", Ambulance());
        Assert.Equal(1000, blocks[1].transform.position.z);
        Assert.Equal(1, Spawned("Set B"));
        Assert.Equal(0, road.Current_Block);
        // With Allow 0 the block still moves ahead but spawns no coin set, so the count stays at
        // two.
        blocks[0].Allow = 0;
        road.SendMessage("OnTriggerEnter", Ambulance());
        Assert.Equal(1000, blocks[0].transform.position.z);
        Assert.Equal(2, Scene.Objects.Count(o => o.name.StartsWith("Set")));

        var far = new GameObject("Far view").AddComponent<Tunnel_Far_Distance_View>();
        far.Pos = road.Pos;
        far.Road_Block = new GameObject("Tunnel block").transform;
        far.SendMessage("OnTriggerEnter", Ambulance());
        Assert.Equal(1000, far.Road_Block.position.z);
    }

    [Fact]
    public void J18_Entering_a_tunnel_narrows_the_camera_and_leaving_restores_it()
    {
        var car = Ambulance();
        car.transform.position = new Vector3(1, 0, 50);
        var cam = MainCamera().gameObject.AddComponent<SmoothFollow>();
        cam.target = car.transform;
        var enter = new GameObject("Enter").AddComponent<Tunnel_Enter_Detection>();
        var exit = new GameObject("Exit").AddComponent<Tunnel_Exit_Detection>();
        enter.Exit_Obj = exit.gameObject;
        exit.Enter_Obj = enter.gameObject;
        // The tunnel targets are distance 6 and height 3; the camera starts at 10 and 5, as the
        // first check shows.
        enter.Set_Distance = 6;
        enter.Set_Height = 3;
        enter.Speed_Distance = exit.Speed_Distance = 4;
        enter.Speed_Height = exit.Speed_Height = 2;
        Scene.Frame(0.02f);
        enter.SendMessage("OnTriggerEnter", new GameObject("Other", "Traffic").AddComponent<BoxCollider>());
        Scene.Run(1);
        Assert.Equal((10f, 5f), (cam.distance, cam.height));
        enter.SendMessage("OnTriggerEnter", car);
        Scene.Run(2);
        Assert.InRange(cam.distance, 5.9f, 6f);
        Assert.InRange(cam.height, 2.95f, 3f);
        // The camera keeps following, staying distance units behind the car at z 50.
        Assert.Equal(50 - cam.distance, cam.transform.position.z, 3);
        exit.SendMessage("OnTriggerEnter", car);
        // Exiting clears the enter trigger's Set_New, and entering again later clears the exit
        // trigger's Set_Back.
        Assert.Equal(0, enter.Set_New);
        Scene.Run(2);
        Assert.InRange(cam.distance, 10f, 10.1f);
        Assert.InRange(cam.height, 5f, 5.05f);
        enter.SendMessage("OnTriggerEnter", car);
        Assert.Equal(0, exit.Set_Back);
    }

    [Fact]
    public void J19_Siren_and_extra_lights_alternate_at_the_set_rate()
    {
        var siren = Scene.Wire(new GameObject("Siren").AddComponent<Ambulance_Siren_Blink>());
        siren.Blink_Speed = 2;
        // The three components are held as dynamic so one loop can read the same field names on
        // three different types.
        var bars = new Component[]
        {
            new GameObject("Rear").AddComponent<Ambulance_Extra_Lights>(),
            new GameObject("Front").AddComponent<Ambulance_Extra_Lights_Front>(),
            new GameObject("Front 6").AddComponent<Ambulance_Extra_Lights_Front_6>(),
        }.Select(b => (dynamic)Scene.Wire(b)).ToArray();
        foreach (var bar in bars)
            bar.Blink_Speed = 4;
        Scene.Frame(0.02f);
        Assert.True(siren.Light_Blue_L.light.enabled && !siren.Light_Red_L.light.enabled);
        // The bars at Blink_Speed 4 are in their red phase at 0.42 s and their white phase at 0.62
        // s. The siren at 2 turns red by 1.12 s and blue again by 1.62 s.
        Scene.Run(0.4f);
        foreach (var bar in bars)
        {
            Assert.Same(bar.Mat_Red_ON, bar.Light_Red_M_1.renderer.material);
            Assert.Same(bar.Mat_White_OFF, bar.Light_White_M_2.renderer.material);
            Assert.True(bar.Light_Red_2.enabled && !bar.Light_White_1.enabled);
        }
        Scene.Run(0.2f);
        foreach (var bar in bars)
        {
            Assert.Same(bar.Mat_White_ON, bar.Light_White_M_1.renderer.material);
            Assert.Same(bar.Mat_Red_OFF, bar.Light_Red_M_2.renderer.material);
            Assert.True(bar.Light_White_2.enabled && !bar.Light_Red_1.enabled);
        }
        Scene.Run(0.5f);
        Assert.Same(siren.Mat_Red_ON, siren.Light_Red.renderer.material);
        Assert.Same(siren.Mat_Blue_OFF, siren.Light_Blue.renderer.material);
        Assert.True(siren.Light_Red_L.light.enabled && !siren.Light_Blue_L.light.enabled);
        Scene.Run(0.5f);
        Assert.Same(siren.Mat_Blue_ON, siren.Light_Blue.renderer.material);
    }

    [Fact]
    public void J17_Coins_touched_are_counted_and_removed()
    {
        var collector = new GameObject("Collector", "Coin_Object").AddComponent<Coin_Collection>();
        var coin = new GameObject("Coin", "Coin");
        var box = coin.AddComponent<BoxCollider>();
        var rock = new GameObject("Rock", "Obstacle").AddComponent<BoxCollider>();
        // Messages go first and removal is checked after the frame. The Coin-tagged box counts
        // once and is gone, while the Obstacle-tagged rock stays.
        collector.SendMessage("OnTriggerEnter", box);
        collector.SendMessage("OnTriggerEnter", rock);
        Scene.Frame(0.02f);
        Assert.Equal(1, collector.Coins);
        Assert.DoesNotContain(coin, Scene.Objects);
        Assert.Contains(rock.gameObject, Scene.Objects);
    }
}
