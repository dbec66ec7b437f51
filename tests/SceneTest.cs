using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in and the container are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts with no scene and its own data folder.</summary>
public abstract class SceneTest : IDisposable
{
    protected SceneTest()
    {
        Engine.Clear();
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
    }

    public void Dispose() => Engine.Clear();

    /// <summary>Loads a scene as the host does: an inactive root holding the scene manager, made active.</summary>
    protected static PikachuGameViewModel StartScene()
    {
        Engine.Clear();
        var root = new GameObject("Scene");
        root.SetActive(false);
        root.AddComponent<MainSceneManagerBase>();
        root.SetActive(true);
        return GameManager.Container.Resolve<PikachuGameViewModel>("PikachuGame");
    }

    protected static void Wait(float seconds)
    {
        for (float t = 0f; t < seconds; t += 0.25f)
            Engine.RunFrame(0.25f);
    }
}
