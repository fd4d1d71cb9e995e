/*
 * Builds scenes on the stub engine, runs frames and checks the level marker, the horse spawner,
 * the reward panel and its close step. xUnit makes a new instance for each test, so the
 * constructor clears Engine.Scene every time, but PlayerPrefs and GameConstants.MapLevelNo are
 * static and carry over between tests.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
    public JobTests() => Engine.Scene.Clear();

    [Fact]
    public void MarkerPointsAtFirstLockedLevelAndHidesWhenAllAreDone()
    {
        var marker = new GameObject("Marker").AddComponent<PointNextLevel>();
        marker.Levels = new GameObject("Levels");
        for (int i = 0; i < 50; i++)
        {
            PlayerPrefs.SetInt("Level" + (i + 1), i < 3 ? 1 : 0);
            new GameObject("Level") { transform = { parent = marker.Levels.transform, position = new Vector3(i, 1, 2) } };
        }
        Engine.Frame(1);
        // Levels 1 to 3 are unlocked, so the marker should sit at child 3 (x 3) shifted by -2.69,
        // at a fixed y of 5.25, keeping the child's z of 2.
        Assert.Equal(new Vector3(3 - 2.69f, 5.25f, 2), marker.transform.localPosition);
        for (int i = 1; i <= 50; i++)
        {
            GameConstants.unlockItem("Level" + i);
        }
        // With all fifty levels unlocked, a second call through the shared instance is expected to
        // hide the marker.
        PointNextLevel.Share.pointNextLevel();
        Assert.False(marker.gameObject.activeSelf);
    }

    static void RunSpawner()
    {
        var spawner = new GameObject("Spawner").AddComponent<HorseSpawnManger>();
        spawner.horse = new[] { new GameObject("Horse") };
        spawner.spawnPoints = new[] { new GameObject("Point") { transform = { position = new Vector3(4, 0, 0) } }.transform };
        // Seven one-second frames let the spawner's timed calls come due.
        for (int i = 0; i < 7; i++)
        {
            Engine.Frame(1);
        }
    }

    [Fact]
    public void SpawnerSpawnsOnStageElseDestroysTheHorse()
    {
        new GameObject("Stage") { tag = "Stage" };
        RunSpawner();
        // Two clones should stand at the only spawn point, x 4.
        Assert.Equal(2, Engine.Scene.FindAll(g => g.name == "Horse(Clone)" && g.transform.position.x == 4).Count);
        // The second run has no Stage-tagged object, so the spawner should destroy the tagged
        // horse and every clone.
        Engine.Scene.Clear();
        var horse = new GameObject("Horse") { tag = "Horse" };
        RunSpawner();
        Assert.DoesNotContain(Engine.Scene, g => g == horse || g.name == "Horse(Clone)");
    }

    static UnlockRewardAfterMatch Panel(int level)
    {
        // Set before the panel is added and the frame runs, since Awake runs inside AddComponent.
        GameConstants.MapLevelNo = level;
        var panel = new GameObject("Panel") { transform = { parent = new GameObject("Canvas").transform } }.AddComponent<UnlockRewardAfterMatch>();
        panel.TotalAdds = panel.gameObject.AddComponent<Slider>();
        panel.NumberOfAdds = panel.gameObject.AddComponent<Text>();
        panel.PlayerPosition = new GameObject("Position") { transform = { parent = panel.transform } };
        // One frame sends Start and Update to the new panel.
        Engine.Frame(1);
        return panel;
    }

    [Fact]
    public void RewardPanelShowsProgressAndModelAndUnlocksOnFifthLevels()
    {
        // Reset because PlayerPrefs keeps values from earlier tests.
        PlayerPrefs.SetInt("Player16", 0);
        var panel = Panel(7);
        var animator = panel.model.GetComponent<Animator>();
        // Level 7 is second in its block of five: bar 2, "3" left, Player16 not yet unlocked.
        Assert.Equal((2f, "3", "3(Clone)", "Idle", true, 0), (panel.TotalAdds.value, panel.NumberOfAdds.text,
            panel.model.name, animator.state, animator.runtimeAnimatorController != null, PlayerPrefs.GetInt("Player16")));
        panel = Panel(10);
        // Level 10 closes the block: bar 5, "0" left, and (10 + 4) / 5 + 14 = 16 unlocks Player16.
        Assert.Equal((5f, "0", 1), (panel.TotalAdds.value, panel.NumberOfAdds.text, PlayerPrefs.GetInt("Player16")));
        // Level 51 is expected to load no model.
        Assert.Null(Panel(51).model);
    }

    [Fact]
    public void CloseAnimatesTheBoardsAndRemovesThePanelRoot()
    {
        var panel = Panel(7);
        var dialog = new GameObject("Dialog") { tag = "DialogBox" }.AddComponent<Animator>();
        var next = new GameObject("Next") { tag = "NextPlayerBg" }.AddComponent<Animator>();
        panel.Closed();
        Assert.Equal(("DialogBox", "NextPlayerBg"), (dialog.state, next.state));
        // Only the two boards should remain, so Closed removes the Canvas root with the panel and
        // its Position child.
        Assert.Equal(new[] { dialog.gameObject, next.gameObject }, Engine.Scene);
    }
}
