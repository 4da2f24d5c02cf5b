/*
 * Inspector triggers that set account currencies. Each raised flag sends its own set message in
 * the same frame, and every flag is cleared afterwards.
 */
using UnityEngine;
using Message.Module.Tool;

public class _DebugSetCurrency : MonoBehaviour {
    public bool Cashactive;
    public int CashValue;

    public bool Goldactive;
    public int GoldValue;

    public bool Honoractive;
    public int HonorValue;

    public bool MagicBeeractive;
    public int MagicBeerValue;

    public bool Rudderactive;
    public int RudderValue;
    /// <summary>
    /// Seconds added to the current UTC time to form the rudder refresh time; the ticket and black
    /// rudder fields work the same way.
    /// </summary>
    public int RudderRefreshTimeFromNow;

    public bool Ticketactive;
    public int TicketValue;
    public int TicketRefreshTimeFromNow;

    public bool BlackRudderactive;
    public int BlackRudderValue;
    public int BlackRudderRefreshTimeFromNow;

	// Update is called once per frame
	void Update () {
        if (Cashactive)
        {

            Galrolio.Network.Write(new SetCash() { Cash = CashValue }, true);
        }
        if (Goldactive)
        {
            Galrolio.Network.Write(new SetGold() { Gold = GoldValue }, true);
        }
        if (Honoractive)
        {

            Galrolio.Network.Write(new SetHonor() { Honor = HonorValue }, true);
        }
        if (MagicBeeractive)
        {
            Galrolio.Network.Write(new SetMagicBeer() { MagicBeer = MagicBeerValue }, true);
        }
        if (Rudderactive)
        {
            // RefreshTime is the current UTC time plus the given seconds, in .NET ticks of 100 ns,
            // so 60 adds 600,000,000 ticks. Negative values give a refresh time in the past.
            Galrolio.Network.Write(new SetRudder() { Rudder = RudderValue , RefreshTime = System.DateTime.UtcNow.Add(new System.TimeSpan(0,0,RudderRefreshTimeFromNow)).Ticks}, true);
        }
        if (Ticketactive)
        {
            Galrolio.Network.Write(new SetTicket() { Ticket = TicketValue ,RefreshTime = System.DateTime.UtcNow.Add(new System.TimeSpan(0,0,TicketRefreshTimeFromNow)).Ticks}, true);
        }

        if (BlackRudderactive)
        {
            Galrolio.Network.Write(new SetBlackRudder() { BlackRudder = BlackRudderValue, RefreshTime = System.DateTime.UtcNow.Add(new System.TimeSpan(0, 0, BlackRudderRefreshTimeFromNow)).Ticks }, true);
        }

        // All flags are cleared every frame, so each raise sends its message once.
        Cashactive = false;
        Goldactive = false;
        Honoractive = false;
        MagicBeeractive = false;
        Rudderactive = false;
        BlackRudderactive = false;
        Ticketactive = false;
	}
}
