using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UI.Communication
{
    /// <summary>
    /// A tab's page button: a table text label and an "on" look. A click goes to the tab that made
    /// it (a tap on it is that click). A fixed button keeps the look it was made with.
    /// </summary>
    public class Button : MonoBehaviour, IPointerClickHandler
    {
        [SerializeField]
        private Text labelText;
        [SerializeField]
        private GameObject enableImage;

        private Tap parentTap;
        private bool fixBtnEnable;

        public void Init(int textIdx, bool isEnable, bool fixBtnEnable, Tap parentTap)
        {
            this.parentTap = parentTap;
            this.fixBtnEnable = false;

            Metadata.Text label = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, textIdx));
            labelText.text = label != null ? label.GetText() : string.Empty;
            // Named by its label, so the tab's page buttons can be told apart.
            name = labelText.text;
            SetBtnEnable(isEnable);

            this.fixBtnEnable = fixBtnEnable;
        }

        public void SetBtnEnable(bool isEnable)
        {
            if (fixBtnEnable)
            {
                return;
            }

            enableImage.SetActive(isEnable);
        }

        public void OnClick()
        {
            parentTap.OnClickButton(this);
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            OnClick();
        }
    }
}
