public class LoadSceneButton
{
    // The level chosen and its scene's name.
    public static int LevelID;
    public static string levelName;
}
