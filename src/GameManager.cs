using UnityEngine;

/// <summary>
/// Plays the sound of each state change and keeps the current and previous game state. The three
/// states shown over the level open their screen from Resources; the others come with the scene
/// loads that their callers make.
/// </summary>
public class GameManager : SingeltonBase<GameManager>
{
    public enum SoundState { NONE, BUTTONCLICKSOUND, LEVELCOMPLETIONSOUND }
    public enum GameState { MAINMENU, LOADING, GAMEPLAY, VEHICLESELECTIONMENU, LEVELSKIP, OUTOFCOINS, LEVELCOMPLETE }

    public GameState currentGameState;
    GameState previousGameState;

    public void ChangeState(SoundState soundState)
    {
        SingeltonBase<SoundManager>.Instance.PlaySound(soundState);
    }

    public void ChangeState(SoundState soundState, GameState gameState)
    {
        ChangeState(soundState);
        previousGameState = currentGameState;
        currentGameState = gameState;
        string screen = gameState switch
        {
            GameState.LEVELCOMPLETE => "LevelComplete",
            GameState.LEVELSKIP => "LevelSkip",
            GameState.OUTOFCOINS => "OutOfCoins",
            _ => null
        };
        if (screen != null)
            Instantiate(Resources.Load("uGUIMenus/" + screen));
    }

    public GameState GetPreviousGameState()
    {
        return previousGameState;
    }
}
