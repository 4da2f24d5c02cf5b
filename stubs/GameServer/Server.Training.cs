// Stand-in for the game's server: the training ground. The account keeps its training slots
// (User.TrainingSlots). A slot's grade is a row of the client's Training table; a new slot costs
// the TrainingSlotOpen row of its number, a grade up the next Training row's price. A pirate put
// in a slot trains for the row's Duration and completes with the row's Point as experience.
using System;
using Message.Module.Port;
using Schema.Data;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>
        /// Fills the reply (msg) of the training requests; false for other messages.
        /// </summary>
        static bool AnswerTraining(User user, object msg)
        {
            TrainingSlot slot;
            switch (msg)
            {
                case AddTrainingSlot m:
                    var open = Tables.Row("TrainingSlotOpen", "Id", user.TrainingSlots.Count + 1);
                    m.Currency = user.Currency;
                    if (open == null)
                        m.Result = AddTrainingSlot.ErrorCode.ErrorArgument;
                    else if (!user.Pay(open["Currency"], open.Int("Price")))
                        m.Result = AddTrainingSlot.ErrorCode.NotEnoughCurrency;
                    else
                    {
                        // a new slot has the first grade
                        m.Slot = new TrainingSlot { SlotUID = user.TrainingSlots.Count + 1, Metadata = Tables.Rows("Training")[0].Int("Id") };
                        user.TrainingSlots.Add(m.Slot);
                    }
                    return true;
                case UpgradeTrainingSlot m:
                    slot = user.TrainingSlots.Find(s => s.SlotUID == m.SlotUID);
                    var next = slot == null ? null : Tables.Row("Training", "Id", slot.Metadata + 1);
                    m.Currency = user.Currency;
                    if (next == null)
                        m.Result = UpgradeTrainingSlot.ErrorCode.ErrorArgument;
                    else if (!user.Pay(next["Currency"], next.Int("Price")))
                        m.Result = UpgradeTrainingSlot.ErrorCode.NotEnoughCurrency;
                    else
                    {
                        slot.Metadata++;
                        m.Slot = slot;
                    }
                    return true;
                case TrainingPirate m:
                    slot = user.TrainingSlots.Find(s => s.SlotUID == m.SlotUID);
                    if (slot == null || slot.CharacterUID != 0 || !user.Pirates.Exists(p => p.UID == m.CharacterUID)
                        || user.TrainingSlots.Exists(s => s.CharacterUID == m.CharacterUID))
                    {
                        m.Result = TrainingPirate.ErrorCode.ErrorArgument;
                        return true;
                    }
                    DateTime now = DateTime.UtcNow;
                    slot.CharacterUID = m.CharacterUID;
                    slot.BeginTime = slot.UpdateTime = now.Ticks;
                    slot.ExpireTime = now.AddSeconds(Tables.Row("Training", "Id", slot.Metadata).Int("Duration")).Ticks;
                    m.Slot = slot;
                    return true;
                case CompleteTrainingPirate m:
                    slot = user.TrainingSlots.Find(s => s.SlotUID == m.SlotUID);
                    if (slot == null || slot.CharacterUID == 0 || DateTime.UtcNow.Ticks < slot.ExpireTime)
                    {
                        m.Result = CompleteTrainingPirate.ErrorCode.ErrorArgument;
                        return true;
                    }
                    m.Character = user.Pirate(slot.CharacterUID);
                    m.Character.Exp += Tables.Row("Training", "Id", slot.Metadata).Int("Point");
                    slot.CharacterUID = 0;
                    slot.BeginTime = slot.UpdateTime = slot.ExpireTime = 0;
                    return true;
            }
            return false;
        }
    }
}
