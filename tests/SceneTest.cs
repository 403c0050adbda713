using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The game's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an emptied scene, built again by the example's set-up, with the saved data
/// and the run's values at their start.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Clear();
        UserPrefs.currentEpisode = 1;
        UserPrefs.currentLevel = UserPrefs.playerID = UserPrefs.totalCoins = 0;
        UserPrefs.unlockLevelsArrays = new[] { 1 };
        UserPrefs.episodeUnlockArray = new[] { true };
        UserPrefs.playerUnlockArray = new[] { true, false, false, false };
        UserPrefs.isSound = true;
        UserPrefs.recordEnabled = UserPrefs.isRatesUS = UserPrefs.isAmazonBuild = false;
        Variables.Reset();
        Variables.neverRateUs = false;
        GameScene.Build();
        Engine.Step();
    }

    protected static GameManager Game => SingeltonBase<GameManager>.Instance;
    protected static SoundManager Sound => SingeltonBase<SoundManager>.Instance;
    protected static List<string> Events => SingeltonBase<GAManager>.Instance.events;

    protected static T Find<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

    /// <summary>A screen tagged as its scripts find it, with a T on each named child.</summary>
    protected static T[] Screen<T>(string tag, params string[] children) where T : Component, new()
    {
        Transform screen = new GameObject(tag) { tag = tag }.transform;
        T[] parts = new T[children.Length];
        for (int i = 0; i < children.Length; i++)
        {
            parts[i] = GameScene.Add<T>(children[i]);
            parts[i].transform.SetParent(screen);
        }
        return parts;
    }
}
