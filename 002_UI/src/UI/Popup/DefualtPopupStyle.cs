/*
 * Popup body that a UIPopup configures: text slots and image-number slots are filled by index, and
 * button click handlers are stored by button index. Init must give it the popup before
 * AddButtonEvent is called with its close flag, since that flag appends popup.ClosePopup to the
 * handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UI;
using UnityEngine;
using UnityEngine.UI;

namespace UI.Popup
{
    public class DefualtPopupStyle : UI
    {
        UIPopup popup;
        [SerializeField] 
        protected Text[] textUIs;
        [SerializeField] 
        protected Transform[] UIParent;
        [SerializeField]
        protected UIImageText[] imgTexts;
        [SerializeField] private List<GameObject> Buttons = new List<GameObject>();

        /// <summary>
        /// Keyed by button index; each index can hold one handler, as SortedList.Add throws on a
        /// duplicate key.
        /// </summary>
        protected SortedList<int, UIPopup.EventDelegate> buttonEvents = new SortedList<int, UIPopup.EventDelegate>();

        public void Init(UIPopup popup)
        {
            this.popup = popup;
        }

        public void SetImgTextNum(int uiIndex, int num)
        {
            imgTexts[uiIndex].SetNum(num);
        }

        public UIImageText GetImageText(int uiIndex)
        {
            return imgTexts[uiIndex];
        }

        /// <summary>
        /// Out-of-range indices are ignored here, unlike in SetImgTextNum and GetImageText.
        /// </summary>
        public void SetText(int uiIndex, Metadata.Text text)
        {
            if(uiIndex < 0) 
                return;
            if(uiIndex >= textUIs.Length)
                return;

            textUIs[uiIndex].text = text.GetText();
        }

        public void SetText(int uiIndex, Enums.TextCategory category = Enums.TextCategory.System, int tableIndex = 10)
        {
            SetText(uiIndex, TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(category, tableIndex)));
        }

        public void SetText(int uiIndex, string textString)
        {
            if(uiIndex < 0) 
                return;
            if(uiIndex >= textUIs.Length)
                return;

            textUIs[uiIndex].text = textString;
        }

        public void AddButtonEvent(int buttonIndex, UIPopup.EventDelegate buttonEvent, bool isCloseButton = true)
        {
            if(isCloseButton)
            {
                // ClosePopup is appended after the handler, so the handler runs before the popup
                // closes.
                buttonEvent += popup.ClosePopup;
            }
            buttonEvents.Add(buttonIndex, buttonEvent);
        }

        public bool PlayButtonEvent(int index)
        {
            UIPopup.EventDelegate closeEvent = null;
            buttonEvents.TryGetValue(index, out closeEvent);

            if(closeEvent == null)
            {
                return false;
            }
            
            closeEvent();
            // All handlers are cleared after one runs, so later clicks return false until events
            // are added again.
            buttonEvents.Clear();

            return true;
        }

        public bool OnButtonClick(GameObject button)
        {
            // The button's position in Buttons is the key used in buttonEvents; an unlisted button
            // returns false.
            int index = Buttons.IndexOf(button);

            if (index == -1)
            {
                return false;
            }

            return PlayButtonEvent(index);
        }
    }
}
