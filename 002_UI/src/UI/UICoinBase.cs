using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    /// <summary>
    /// Base of the pirate and item coins: an illustration, a level and one grade mark per rank.
    /// The card's assets load at once or queued; a queued load shows the coin again when done.
    /// </summary>
    public abstract class UICoinBase : MonoBehaviour
    {
        [SerializeField]
        protected Image illust;
        [SerializeField]
        public UIImageText levelImageText;
        [SerializeField]
        private GameObject[] grades = new GameObject[0];

        public abstract void RefreshUI();

        protected void LoadAndShow(global::Metadata.Card metadata, bool async)
        {
            if (async)
            {
                ResourceManagerNew.Instance.LoadAsync(metadata, OnLoaded, 0);
            }
            else
            {
                ResourceManagerNew.Instance.Load(metadata);
            }
            RefreshUI();
        }

        // The coin may be gone before a queued load finishes.
        private void OnLoaded()
        {
            if (this != null)
                RefreshUI();
        }

        protected void ShowGrade(int grade)
        {
            for (int i = 0; i < grades.Length; i++)
                grades[i].SetActive(i < grade);
        }

        /// <summary>
        /// Greys the coin out, for one that cannot be picked.
        /// </summary>
        public void UIOff()
        {
            illust.color = Color.gray;
        }
    }
}
