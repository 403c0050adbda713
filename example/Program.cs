using UnityEngine;

// The engine's part: load the saved data, build the gameplay scene, finish level 5 (index 4) as the
// newest unlocked level, and click Next on the level-complete screen.
UserPrefs.Load();
GameScene.Build();
Engine.Step();

UserPrefs.currentLevel = 4;
UserPrefs.unlockLevelsArrays[0] = 5;
SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.LEVELCOMPLETIONSOUND, GameManager.GameState.LEVELCOMPLETE);
Engine.Step();
System.Console.WriteLine("unlocked levels: " + UserPrefs.unlockLevelsArrays[0]);

UnityEngine.Object.FindObjectOfType<LevelCompleteListener>().onNextBtnClick();
Engine.Step();
System.Console.WriteLine("level: " + UserPrefs.currentLevel);
System.Console.WriteLine("mission count: " + Variables.currentMissionCount);
System.Console.WriteLine("game state: " + SingeltonBase<GameManager>.Instance.currentGameState);
System.Console.WriteLine("scene asked for: " + Application.loadedLevel);
System.Console.WriteLine("analytics events: " + string.Join(", ", SingeltonBase<GAManager>.Instance.events));
