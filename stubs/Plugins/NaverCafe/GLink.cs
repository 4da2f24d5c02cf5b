// Stand-in for the Naver Cafe SDK (GLink): there is no cafe screen to open, so executeHome does nothing.
public class GLink
{
    static GLink instance;

    public static GLink sharedInstance()
    {
        return instance ?? (instance = new GLink());
    }

    public void executeHome()
    {
    }
}
