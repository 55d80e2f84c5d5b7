/// <summary>
/// Keeps a level count in a static field that outlives scene loads.
/// </summary>
public class LevelController
{
    public static int currentLevelCount;
}
