/*
 * Applies Tool messages to the local user state. Each currency or stamina handler copies the
 * message values into UserDataManager. A successful character creation adds a card. An account
 * deletion returns to the title scene and ignores the message contents. Handlers left unoverridden
 * keep the empty base versions.
 */
using System;
using Engine.Framework;
using Message.Module.Tool;

namespace Galrolio
{
    public class Tool : Schema.Module.Tool
    {
        protected override void OnSetCash(Notifier notifier, SetCash msg)
        {
            UserDataManager.Instance.SetCashMoney(msg.Cash);
        }

        protected override void OnSetGold(Notifier notifier, SetGold msg)
        {
            UserDataManager.Instance.SetGameMoney(msg.Gold);
        }

        protected override void OnSetHonor(Notifier notifier, SetHonor msg)
        {
            UserDataManager.Instance.Honor = msg.Honor;
        }

        protected override void OnSetMagicBeer(Notifier notifier, SetMagicBeer msg)
        {
            UserDataManager.Instance.SetMagicBeer(msg.MagicBeer);
        }

        protected override void OnSetRudder(Notifier notifier, SetRudder msg)
        {
            UserDataManager.Instance.Rudder = msg.Rudder;
            // The refresh time goes to the single-argument DateTime constructor, so it is read as
            // a tick count; the ticket and black rudder handlers below do the same.
            UserDataManager.Instance.RefreshRudder = new DateTime(msg.RefreshTime);
        }

        protected override void OnSetTicket(Notifier notifier, SetTicket msg)
        {
            UserDataManager.Instance.Ticket = msg.Ticket;
            UserDataManager.Instance.RefreshTicket = new DateTime(msg.RefreshTime);
        }

        protected override void OnSetBlackRudder(Notifier notifier, SetBlackRudder msg)
        {
            UserDataManager.Instance.PlunderRudder = msg.BlackRudder;
            UserDataManager.Instance.RefreshPlunderRudder = new DateTime(msg.RefreshTime);
        }

        protected override void OnCreateCharacter(Notifier notifier, CreateCharacter msg)
        {
            // Any result other than Success leaves the card list unchanged.
            if (msg.Result != CreateCharacter.ErrorCode.Success)
            {
                return;
            }

            // Only UID, Id, Exp and Weapon are copied from the message into the new card.
            UserDataManager.Instance.AddCard(new Schema.Data.Character { UID = msg.UID, Id = msg.Id, Exp = msg.Exp, Weapon = msg.Weapon });
        }

        protected override void OnDeleteAccount(Notifier notifier, DeleteAccount msg)
        {
            AuthenticationManager.Instance.ToTitleScene();
        }
    }
}
