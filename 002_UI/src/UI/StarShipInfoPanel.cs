using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    /// <summary>
    /// The enemy of a region battle: name, level and the stars its best clear earned.
    /// </summary>
    [UIManager.UIAtt("StarShipInfoPanel")]
    public class StarShipInfoPanel : UI
    {
        [SerializeField] Text nameText;
        [SerializeField] Text levelText;
        [SerializeField] GameObject[] stars;

        public override bool IsStackable()
        {
            return true;
        }

        /// <summary>
        /// A clear record shows as record minus one stars, as the world map labels show it.
        /// </summary>
        public void Init(Metadata.RegionEnemy enemy)
        {
            nameText.text = enemy.mName.GetText();
            levelText.text = enemy.Level.ToString();

            int record = Override.Achievements.ClearRegion.Instance.GetRecord(enemy.Id);
            for (int i = 0; i < stars.Length; i++)
                stars[i].SetActive(i < record - 1);
        }

        public void OnClickClose()
        {
            UIManager.Instance.Hide<StarShipInfoPanel>();
        }
    }
}
