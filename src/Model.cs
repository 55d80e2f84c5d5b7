/// <summary>
/// Static counters and flags that outlive scene loads, since loads destroy only objects.
/// </summary>
public class Model
{
    public static int isTrialMode;
    public static int showReklam;
    public static int reklamCount;
    public static int oynamaSayisi;
    public static bool gameOver;
}
