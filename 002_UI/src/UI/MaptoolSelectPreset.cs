/*
 * Preset slot selector that moves a marker object over the chosen deck slot button. Inside the map
 * tool, it saves the current map to the old slot, both locally and to the server, before
 * switching. Elsewhere it switches only when the new preset loads and has characters deployed.
 */
using UnityEngine;
using Metadata;
using Util;

namespace UI
{
    public class MaptoolSelectPreset : UI
    {
        [SerializeField]
        GameObject Selected;
        [SerializeField]
        GameObject[] DeckSlots;

        void Awake()
        {
            // Players at level 4 or lower get the object deactivated, and the marker is still
            // positioned below.
            if (UserDataManager.Instance.UserLevel <= 4)
            {
                gameObject.SetActive(false);
            }

           // Preset slots count from 1 and DeckSlots from 0, so slot 2 puts the marker on
           // DeckSlots[1].
           int cur = UserDataManager.Instance.SelectedPresetSlot - 1 ;
           Util.Debug.Log("CurPreset : " + cur);
           Selected.transform.position = DeckSlots[cur].transform.position;
        }

        public void Select(int deckNum)
        {
            if (Scene.MapToolScene.Instance != null)
            {
                Schema.Data.Preset originData = Scene.MapToolScene.Instance.GetMyShip().SaveShipNetwork();
                // The outgoing slot is saved before the new one is selected, so its layout is
                // kept.
                originData.Slot = UserDataManager.Instance.SelectedPresetSlot;
                UserDataManager.Instance.SetPreset(UserDataManager.Instance.SelectedPresetSlot, originData);
                Galrolio.Network.Write(new Message.Module.Port.SaveShip { Preset = originData });
                // deckNum is the 0-based button index, so button 0 selects slot 1.
                UserDataManager.Instance.SeletPreset(deckNum + 1);
                UserDataManager.Instance.SelectedPresetSlot = deckNum + 1;
                Galrolio.Network.Write(new Message.Module.Port.SelectPreset { Slot = deckNum + 1 });

                UIManager.Instance.Show<MiniWaitPanel>();
                Scene.MapToolScene.Instance.PresetChange();
            }
            else
            {
                // Kept to roll back when the newly loaded preset has no characters.
                int originalNum = UserDataManager.Instance.SelectedPresetSlot;
                if (!UserDataManager.Instance.SeletPreset(deckNum + 1))
                {
                    UIPopup pop = UIManager.Instance.Create<UIPopup>();
                    Popup.DefualtPopupStyle popStyle = pop.Init(UIPopup.PopupStyle.CommonOk);
                    popStyle.SetText(0, Enums.TextCategory.System, 446);
                    return;
                }

                // A slot that loads but has no deployed characters is refused with the same
                // message, and the old slot is reloaded. The server is told only after both checks
                // pass.
                if (UserDataManager.Instance.ShipDeployData.AllCharacters.Count <= 0)
                {
                    UIPopup pop = UIManager.Instance.Create<UIPopup>();
                    Popup.DefualtPopupStyle popStyle = pop.Init(UIPopup.PopupStyle.CommonOk);
                    popStyle.SetText(0, Enums.TextCategory.System, 446);
                    UserDataManager.Instance.SeletPreset(originalNum);
                    return;
                }
                Galrolio.Network.Write(new Message.Module.Port.SelectPreset { Slot = deckNum + 1 });
            }
            Selected.transform.position = DeckSlots[deckNum].transform.position;
        }
    }
}
