// Plays the Unity engine's part: builds what the game's scenes would hold, adds the scripts and runs frames.
using UnityEngine;
using UnityEngine.UI;
using static System.Console;

// Needs two integer arguments; with fewer, args[0] or args[1] throws IndexOutOfRangeException.
// Marks Level1 to LevelN unlocked in PlayerPrefs, N being args[0].
for (int i = 1; i <= int.Parse(args[0]); i++)
{
    GameConstants.unlockItem("Level" + i);
}
GameConstants.MapLevelNo = int.Parse(args[1]);
// AddComponent sends Awake at once, so Levels, set on the next line, is in place only by the first
// Engine.Frame, which sends Start.
var marker = new GameObject("Marker").AddComponent<PointNextLevel>();
marker.Levels = new GameObject("Levels");
for (int i = 0; i < 50; i++)
{
    // Fifty level children, 3 apart along x; GetChild finds them in scene order.
    new GameObject("Level") { transform = { parent = marker.Levels.transform, position = new Vector3(i * 3, 0, 0) } };
}
new GameObject("Stage") { tag = "Stage" };
var spawner = new GameObject("Spawner").AddComponent<HorseSpawnManger>();
spawner.horse = new[] { new GameObject("BrownHorse"), new GameObject("WhiteHorse") };
spawner.spawnPoints = new[] { new GameObject("Left").transform, new GameObject("Right") { transform = { position = new Vector3(8, 0, 0) } }.transform };
var referee = new GameObject("Referee").AddComponent<refereeMovement>();
var dialog = new GameObject("DialogBox") { tag = "DialogBox" }.AddComponent<Animator>();
new GameObject("NextPlayerBg") { tag = "NextPlayerBg" }.AddComponent<Animator>();
var panel = new GameObject("Panel") { transform = { parent = new GameObject("Canvas").transform } }.AddComponent<UnlockRewardAfterMatch>();
panel.TotalAdds = panel.gameObject.AddComponent<Slider>();
panel.NumberOfAdds = panel.gameObject.AddComponent<Text>();
panel.PlayerPosition = new GameObject("PlayerPosition") { transform = { parent = panel.transform } };
// Ten one-second frames: the first sends Start, and each advances Engine.time so repeating invokes
// become due.
for (int i = 0; i < 10; i++)
{
    Engine.Frame(1);
}

WriteLine($"Marker at {marker.transform.localPosition}, shown: {marker.gameObject.activeSelf}; referee at {referee.transform.position}");
foreach (var horse in Engine.Scene.FindAll(g => g.name.EndsWith("Horse(Clone)")))
{
    WriteLine($"{horse.name} at {horse.transform.position}");
}
// (MapLevelNo + 4) / 5 rounds MapLevelNo / 5 up, so level 7 gives 11 / 5 = 2 and Player16, and
// level 10 gives 14 / 5 = 2, also Player16.
var player = "Player" + ((GameConstants.MapLevelNo + 4) / 5 + 14);
WriteLine($"Bar {panel.TotalAdds.value}, levels left {panel.NumberOfAdds.text}, model {panel.model?.name} plays {panel.model?.GetComponent<Animator>().state}, {player} unlocked: {PlayerPrefs.GetInt(player) == 1}");
panel.Closed();
// Closed is expected to remove the panel with its Canvas root, so this should print False.
WriteLine($"Closed: DialogBox plays {dialog.state}, panel in scene: {Engine.Scene.Contains(panel.gameObject)}");
