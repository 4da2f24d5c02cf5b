// Stand-in for the Partytrack tracking plug-in: events and payments are reported to nowhere.
public static class Partytrack
{
    public static void start(int appId, string appKey)
    {
    }

    public static void sendEvent(int eventId)
    {
    }

    public static void sendPayment(string itemName, int itemNum, string currency, double price)
    {
    }
}
