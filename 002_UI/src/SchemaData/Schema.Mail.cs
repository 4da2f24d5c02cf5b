/*
 * Plain record of a mail's uid, sender, message, item value and PvP result details, with no
 * behaviour.
 */
using static Enums.Ingame;

namespace SchemaData
{
    public class Mail
    {
        public int Uid;        
        public string Sender;        
        public string Message;
        public int Item;
        public PVPResultType PVPResult;
        public int ReplayUid;
        public int PVPTargerUid;
        public int PVPTargerLevel;
    }
}
