using UnityEngine;

namespace UI
{
    /// <summary>
    /// A popup: Init shows the style child of the asked PopupStyle and hides the others. A button
    /// event added to the style closes the popup after it runs, and Escape closes it.
    /// </summary>
    [UIManager.UIAtt("UIPopup")]
    public class UIPopup : UI
    {
        public enum PopupStyle
        {
            CommonOk,
            CommonOkCancel,
            CommonOkCancelResource,
            NeedMaterial,
        }

        public delegate void EventDelegate();

        /// <summary>
        /// Text slots of the styles.
        /// </summary>
        public static class PopupText
        {
            public const int Main = 0;
        }

        public enum TextType
        {
            Content,
        }

        public enum Type
        {
            Ok,
        }

        [SerializeField]
        private Popup.DefualtPopupStyle commonOk;
        [SerializeField]
        private Popup.DefualtPopupStyle commonOkCancel;
        [SerializeField]
        private Popup.CommonOkCancelResourcePopupStyle commonOkCancelResource;
        [SerializeField]
        private Popup.NeedMaterial needMaterial;

        private Popup.DefualtPopupStyle style;

        public override bool IsStackable()
        {
            return true;
        }

        public override void OnClickEscape()
        {
            ClosePopup();
        }

        public Popup.DefualtPopupStyle Init(PopupStyle popupStyle)
        {
            Popup.DefualtPopupStyle[] styles = { commonOk, commonOkCancel, commonOkCancelResource, needMaterial };
            style = styles[(int)popupStyle];
            foreach (Popup.DefualtPopupStyle each in styles)
                each.gameObject.SetActive(each == style);
            style.Init(this);
            return style;
        }

        public void SetText(int uiIndex, Enums.TextCategory category, int tableIndex)
        {
            style.SetText(uiIndex, category, tableIndex);
        }

        public void ClosePopup()
        {
            UIManager.Instance.Destory(this);
        }
    }
}
