/*
 * Shows one combine option: how many eligible material characters the user owns against how many
 * are needed, and the gold cost, each in red when short. It also places a coin image of the
 * combine rank under coinSpot. Init must run before Onclick, because Onclick reuses the count and
 * metadata that Init stores. On click, a shortfall opens a need-material popup listing both
 * requirements. Otherwise the combine metadata goes to the pirate manage panel's combine state,
 * and this select panel is hidden.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    public class PirateCombineSelectPanelSlot : MonoBehaviour
    {
        [SerializeField]
        private Transform coinSpot;
        [SerializeField]
        private Text needMaterialNum;
        [SerializeField]
        private Text haveMaterialNum;
        [SerializeField]
        private UIImageText cost;

        private Metadata.Combine combineMeta;
        /// <summary>
        /// Filled by Init's scan and read again by Onclick to decide whether the combine can start.
        /// </summary>
        private int haveMaterialCount = 0;

        public void Init(Metadata.Combine combineMeta)
        {
            this.combineMeta = combineMeta;

            var alldata = UserDataManager.Instance.CharacterDatas;
            foreach (var data in alldata)
            {
                // A character counts as material only when its grade equals the combine rank, it
                // is not a favorite and it is not in a preset.
                if (data.Value.Data.Rank.Grade != combineMeta.Rank) continue;
                if (data.Value.SchemaData.Favorite) continue;
                if (UserDataManager.Instance.IsInPreset(data.Key)) continue;

                haveMaterialCount++;
            }

            // The color is only ever set to red here, when the owned count is below
            // combineMeta.Material.
            if (haveMaterialCount < combineMeta.Material)
            {
                haveMaterialNum.color = Color.red;
            }

            haveMaterialNum.text = haveMaterialCount.ToString();
            needMaterialNum.text = combineMeta.Material.ToString();

            if (UserDataManager.Instance.GameMoney < combineMeta.Gold)
            {
                cost.FontColor = Color.red;
            }

            cost.SetNum(combineMeta.Gold);

            var coin2D = UIManager.Instance.Create<UICoin2D>();
            coin2D.InitGrade(combineMeta.Rank);
            coin2D.transform.SetParent(coinSpot, false);
        }

        public void Onclick()
        {
            if (UserDataManager.Instance.GameMoney < combineMeta.Gold ||
                haveMaterialCount < combineMeta.Material)
            {
                // The popup is cast with "as", so if this style does not yield a NeedMaterial
                // popup the click does nothing more.
                var popup = UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.NeedMaterial) as global::UI.Popup.NeedMaterial;
                if (popup == null)
                    return;

                // This text row supplies the material label, which GetSubstituteText fills with
                // the combine rank; if the row is missing the popup is left without prices.
                Metadata.Text text = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 634));

                if (text == null) return;

                popup.SetText(0, Enums.TextCategory.System, 639);
                // Row 0 shows owned versus needed materials and row 1 shows owned versus needed
                // gold, with GameMoney cast to int.
                popup.SetPrice(0, text.GetSubstituteText(combineMeta.Rank), haveMaterialCount, combineMeta.Material);
                popup.SetPrice(1, Enums.Common.Currency.Gold, (int)UserDataManager.Instance.GameMoney, combineMeta.Gold);
            }
            else
            {
                var manage = UIManager.Instance.Get<PiratesManage.PiratesManagePanel>();
                // If the combine state is already current it is restarted with the new metadata,
                // since ChangeState is only used to switch from a different state.
                if (manage.CurState.GetType() == typeof(PiratesManage.PirateCombineState))
                {
                    (manage.CurState as PiratesManage.PirateCombineState).OnStartState(combineMeta);
                }else
                    manage.ChangeState(typeof(PiratesManage.PirateCombineState), combineMeta);

                UIManager.Instance.Hide<PirateCombineSelectPanel>();
            }
        }
    }
}
