using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene and empty prefs kept in a file of its own.</summary>
public abstract class SceneTest : IDisposable
{
    protected readonly Mesh[] Digits = Environment_Scene.Digits();
    private readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

    protected SceneTest()
    {
        Scene.Reset();
        PlayerPrefs.FilePath = prefs;
        Car_Movement.Speed = 0;
        Respawn_On_Collision.IsHit = 0;
    }

    public void Dispose() => File.Delete(prefs);

    /// <summary>The digits that a row of digit objects shows, e.g. "00742".</summary>
    protected static string Shown(params GameObject[] row) => Environment_Scene.Read(row);

    protected static int Spawned(string name) => Scene.Objects.Count(o => o.name == name);

    /// <summary>The player car's box, as trigger and collision messages carry it.</summary>
    protected static BoxCollider Ambulance() => new GameObject("Ambulance", "Ambulance").AddComponent<BoxCollider>();

    /// <summary>A touch that begins and ends at one point, a frame each.</summary>
    protected static void Tap(float x, float y)
    {
        Touch(x, y, TouchPhase.Began);
        Touch(x, y, TouchPhase.Ended);
    }

    /// <summary>Taps each button in turn.</summary>
    protected static void Tap(params GameObject[] buttons)
    {
        foreach (var b in buttons)
            Tap(b.transform.position.x, b.transform.position.y);
    }

    protected static void Touch(float x, float y, TouchPhase phase)
    {
        Input.touches.Clear();
        Input.touches.Add(new Touch { position = new Vector2(x, y), phase = phase });
        Scene.Frame(0.02f);
        Input.touches.Clear();
    }

    /// <summary>A button: a tagged box at a screen point.</summary>
    protected static GameObject Button(string tag, float x, float y = 0)
    {
        var go = Scene.Plain(tag, tag);
        go.transform.localScale = new Vector3(9, 9, 1);
        go.transform.position = new Vector3(x, y, 5);
        go.AddComponent<BoxCollider>();
        return go;
    }

    protected static Camera MainCamera()
    {
        var cam = Scene.Plain("Main Camera", "MainCamera");
        cam.transform.position = new Vector3(0, 0, -10);
        return cam.AddComponent<Camera>();
    }
}
