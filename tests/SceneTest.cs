using UnityEngine;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on a new scene, built as the example builds it.</summary>
public abstract class SceneTest
{
    protected readonly Scene Scene;

    protected SceneTest()
    {
        Engine.Clear();
        Scene = new Scene();
    }

    /// <summary>Runs the loading to its end, then taps Play and lets the menu fade out.</summary>
    protected void Play()
    {
        Scene.Wait(2);
        Scene.Menu.ButtonPlay();
        Scene.Wait(1);
    }
}
