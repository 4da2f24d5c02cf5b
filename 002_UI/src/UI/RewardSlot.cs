using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    /// <summary>
    /// One day of the daily reward: its name, the spot its coin sits on, and the mark of a day
    /// already taken.
    /// </summary>
    public class RewardSlot : MonoBehaviour
    {
        public GameObject CoinPos;

        [SerializeField]
        private Text nameText;
        [SerializeField]
        private GameObject getAlready;

        void Awake()
        {
            getAlready.SetActive(false);
        }

        public void SetNameText(string name)
        {
            nameText.text = name;
        }

        public void OnGetAlready()
        {
            getAlready.SetActive(true);
        }
    }
}
