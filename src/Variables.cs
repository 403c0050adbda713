/// <summary>
/// The running game's values. Reset puts the level's values back to their start values.
/// </summary>
public static class Variables
{
    public static int currentMissionCount;
    public static bool isPaused;
    public static bool neverRateUs;
    public static bool isBtnRestoreSource;

    public static void Reset()
    {
        currentMissionCount = 0;
        isPaused = false;
    }
}
