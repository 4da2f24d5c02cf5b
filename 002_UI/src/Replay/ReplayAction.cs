/*
 * Player commands replayed from a recording. ReplayManager calls Start on each one once the
 * playback clock passes its time, and each Start returns without effect while no in-game scene
 * instance exists.
 */
namespace Replay
{
    public class SpellChange : ReplayAction
    {
        public override void Start()
        {
            // Values[0] holds values1 of the saved record, which is cast here to a spell type.
            int spellID = this.Values[0];
            if (Scene.InGameScene.Instance == null)
                return;

            Scene.InGameScene.Instance.OnSpellClick((Spell.Type)spellID);
        }
    }

    public class SwitchCannonSlot : ReplayAction
    {
        public override void Start()
        {
            if (Scene.InGameScene.Instance == null)
                return;
            
            // Only the player's own ship is used, and a missing ship or cannon ends the action
            // without effect.
            ShipMap shipMap = Scene.InGameScene.Instance.myShip;

            if (shipMap == null)
                return;

            CharacterCannon cannon = shipMap.CharacterCannon;
            if (cannon == null)
                return;

            cannon.SwitchCannonSlot();
        }
    }

    public class Withdraw : ReplayAction
    {
        public override void Start()
        {
            if (Scene.InGameScene.Instance == null)
                return;

            // Replaying a withdraw only opens a one-button popup showing system text 699.
            var popup = UIManager.Instance.Create<UI.UIPopup>();
            var style = popup.Init(UI.UIPopup.PopupStyle.CommonOk);
            style.SetText(0, Enums.TextCategory.System, 699);
        }
    }
    
}
