/*
 * Represents one view of a tab. Init sizes its board from a serialized size table. Search and
 * refresh clicks are forwarded to the owning Tap, after which both are blocked for three seconds.
 * Update counts the block down each frame and restores the buttons once it ends, and scroll
 * changes are passed on to the Tap.
 */
using UnityEngine;
using UnityEngine.UI;
using Util;

namespace UI.Communication
{
    public class State : MonoBehaviour
    {
        Tap parentTap;

        /// <summary>
        /// Heights for the list board, chosen by the size index given to Init.
        /// </summary>
        [SerializeField]
        float[] sizes;
        
        [SerializeField]
        public RectTransform ListBord;
        [SerializeField]
        public Transform ListParent;
        [SerializeField]
        public GameObject InputParent;
        [SerializeField]
        public TableText InpuNoticeTableText;
        [SerializeField]
        public Text SearchInputText;
        [SerializeField]
        public Transform InfoSlot;

        [SerializeField]
        private Text searchButtonText;
        [SerializeField]
        private Color searchButtonTextColoreOff = Color.black;
        [SerializeField]
        private Color searchButtonTextColoreOn = Color.black;
        [SerializeField]
        private Image[] searchButtons;

        [SerializeField]
        Material grayColorMaterial;
        /// <summary>
        /// Seconds left before search or refresh may be used again; a positive value means blocked.
        /// </summary>
        float serchBlockTimer;

        public void Init(Tap parentTap, int sizeIndex)
        {
            this.parentTap = parentTap;

            float size;

            // An index outside the table is logged and replaced by the first size.
            try
            {
                size = sizes[sizeIndex];
            }
            catch
            {
                Util.Debug.LogError("try over");
                size = sizes[0];
            }

            ListBord.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, size);
        }

        private void Update()
        {
            // The blocked flag is read before subtracting, so the buttons are re-enabled only on
            // the frame the timer crosses from above 0 to 0 or below. For example, with 0.01 left
            // and a 0.02 s frame, the flag changes from true to false.
            bool isRestrictedTime = serchBlockTimer > 0f;

            serchBlockTimer -= Time.deltaTime;

            if (serchBlockTimer > 0f != isRestrictedTime)
            {
                SetButtonEnable(true);
            }
        }

        void SetButtonEnable(bool enable)
        { // 머티리얼을 버튼 search 와 refresh 에 적용한다.
            for (int i = 0; i < searchButtons.Length; i++)
            {
                // A null material restores the default look, while the gray material marks the
                // buttons as disabled.
                searchButtons[i].material = enable ? null : grayColorMaterial;
            }

            searchButtonText.color = enable ? searchButtonTextColoreOn : searchButtonTextColoreOff;
        }

        public void OnClickSerch()
        {
            if (serchBlockTimer > 0f)
            {
                return;
            }

            parentTap.OnClickSerch(this);
            SetButtonEnable(false);
            serchBlockTimer = 3f;
        }

        public void OnClickRefresh()
        {
            if (serchBlockTimer > 0f)
            {
                return;
            }

            // Refresh is a search with the input cleared.
            SearchInputText.text = string.Empty;
            parentTap.OnClickSerch(this);
            SetButtonEnable(false);
            serchBlockTimer = 3f;
        }

        public void OnScrollChanged(Vector2 value)
        {
            parentTap.OnScrollChanged(this, value);
        }
    }
}
