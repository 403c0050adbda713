/// <summary>
/// The game's fixed data: one episode of 18 levels and four players.
/// </summary>
public static class Constants
{
    public enum LevelType { HUMAN_KILLING }

    public static LevelType currentLevelType;

    // Each level's mission count, as [episode - 1, level].
    public static int[,] totalFoodPerLevel = { { 3, 3, 4, 4, 5, 5, 6, 6, 7, 7, 8, 8, 9, 9, 10, 10, 11, 12 } };

    // The coin price of each player; player 0 is free.
    public static int[] PLAYER_PRICES = { 0, 500, 1000, 1500 };
}
