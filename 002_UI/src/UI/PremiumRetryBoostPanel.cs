/*
 * Shows a retry-boost screen with a selected reward coin, up to eleven coins built from the saved
 * premium pack list, and a text with the count of saved retry boosts whose UID is 0. Init runs
 * CreateSeletedCard first. If any retry boosts are saved, it then switches to the two-button
 * layout and lays out the pack coins, marking those with a matching zero-UID boost. OnRetryBoost
 * opens the network wait panel and sends a RetryBoost message. OpenEffect hides the reward behind
 * CoinBack, and the effect's event time shows it again.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using Effect;
using Schema;

namespace UI
{
    [UIManager.UIAtt("PremiumRetryBoostPanel")]
    public class PremiumRetryBoostPanel : UI, EffectEventReceiver
    {
        [SerializeField]
        GameObject[] listPos;
        [SerializeField]
        Text text;
        [SerializeField]
        GameObject Onebtn;
        [SerializeField]
        GameObject Twobtn;
        [SerializeField]
        Material grayScale;
        [SerializeField]
        GameObject SelecterPrefab;
        [SerializeField]
        GameObject SelectedRewardPos;
        [SerializeField]
        GameObject CoinBack;
        [SerializeField]
        Text priceText;

        UICoin2D SelectedReward;
        private List<UICoin2D> listCoin = new List<UICoin2D>();
        private List<GameObject> listSelect = new List<GameObject>();


        public override bool IsStackable()
        {
            return true;
        }

        public override void OnClickEscape()
        {
            OnClickClose();
        }

        public void OnClickClose()
        {
            // Close is handed to the close animation helper instead of being called here directly.
            SyncAnimation.OnCloseAnim(gameObject, Close);
        }

        void Close()
        {
            UIManager.Instance.Hide<PremiumRetryBoostPanel>();
        }

        public void OnRetryBoost()
        {
            UIManager.Instance.Show<NetworkPreWaitPanel>();
            Message.Module.Shop.RetryBoost message = new Message.Module.Shop.RetryBoost();
            Galrolio.Network.Write(message, true);
        }

        public void CreateSeletedCard(Data.Card card)
        {
            // The previous reward coin is destroyed first, so only one sits under
            // SelectedRewardPos.
            if (SelectedReward != null)
            {
                Destroy(SelectedReward.gameObject);
            }
            SelectedReward = UIManager.Instance.Create<UICoin2D>(SelectedRewardPos.transform);
            SelectedReward.Init(card, true);
            SelectedReward.LoadAsset();
            // Any pack coin with the same metadata id as the chosen card is hidden; during the
            // first Init, listCoin is still empty at this point.
            for (int i = 0; i < listCoin.Count; i++)
            {
                if (listCoin[i].Data.metadata.Id == card.metadata.Id)
                {
                    listCoin[i].gameObject.SetActive(false);
                }
            }
            int cnt = 0;
            foreach(Schema.Data.RetryBoost retry in GlobalSave.Instance.listRetryBoost)
            {
                if(retry.UID == 0)
                {
                    cnt++;
                }
            }
            text.text = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 535)).GetSubstituteText(cnt);
            // With no zero-UID boosts left, the layout switches to the single button.
            if(cnt == 0)
            {
                Onebtn.SetActive(true);
                Twobtn.SetActive(false);
            }
        }


        public void OpenEffect(Effect.BaseEffect fx)
        {
            // The reward stays hidden behind CoinBack until OnEffectReachedEventTime turns it back
            // on.
            SelectedReward.gameObject.SetActive(false);
            CoinBack.SetActive(true);
            BaseEffect.CreateEffectFromPrefab(fx.gameObject, SelectedRewardPos, SelectedRewardPos, this, null);
        }

        public void Init(Data.Card card)
        {
            CreateSeletedCard(card);
            CoinBack.SetActive(false);
            // With no saved retry boosts, the price, the button swap and the pack coins are
            // skipped, leaving the layout CreateSeletedCard set.
            if (GlobalSave.Instance.listRetryBoost.Count <= 0)
            {
                return;
            }
            priceText.text = Config.Boost.Retry.ToString();
            Onebtn.SetActive(false);
            Twobtn.SetActive(true);
            int cnt = 0;
            foreach (Schema.Data.RetryBoost retry in GlobalSave.Instance.listRetryBoost)
            {
                if (retry.UID == 0)
                {
                    cnt++;
                }
            }
            text.text = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 535)).GetSubstituteText(cnt);
            int i = 0;
            foreach (int uid in GlobalSave.Instance.listPremiumPack)
            {
                // The check runs before placing, so indices 0 through 10 are used: at most eleven
                // coins, each under listPos[i].
                if (i > 10)
                {
                    return;
                }
                bool isRetried = false;
                foreach (Schema.Data.RetryBoost retry in GlobalSave.Instance.listRetryBoost)
                {
                    // A pack entry counts as retried when any saved boost names that card with UID
                    // 0. Only those coins get a button and a selector marker at 0.75 scale; the
                    // rest get UIOff.
                    if (retry.Card == uid && retry.UID == 0)
                    {
                        isRetried = true;
                    }
                }

                UICoin2D coin = UIManager.Instance.Create<UICoin2D>(listPos[i].transform);
                Data.Card tmp = Data.Card.GenerateDataWithSchemaData(uid, 1, 0);
                coin.Init(tmp, true);
                coin.LoadAsset();
                listCoin.Add(coin);

                if (isRetried)
                {
                    Button btn = coin.gameObject.AddComponent<Button>();
                    btn.onClick.AddListener(coin.OnClickInformation);

                    GameObject select = Object.Instantiate<GameObject>(SelecterPrefab);
                    select.transform.SetParent(coin.gameObject.transform);
                    select.transform.localPosition = Vector3.zero;
                    select.transform.localScale = Vector3.one * 0.75f;
                    select.SetActive(true);
                }
                else
                {
                    coin.UIOff();
                }
                i++;
            }
        }
        public void OnEffectReachedTargetObject(BaseEffect effect, GameObject targer)
        {
        }

        public void OnEffectReachedEventTime(BaseEffect effect, int eventIndex, BaseEffect.TimeEvent timeEvent = null)
        {
            // Unity's overloaded equality reports a destroyed component as null, so this keeps the
            // callback from touching widgets of a panel destroyed while the effect played.
            if (this == null)
            {
                return;
            }
            CoinBack.SetActive(false);
            SelectedReward.gameObject.SetActive(true);
        }

        public void OnEffectStarted(BaseEffect effect)
        {
        }

        public void OnEffectFinished(BaseEffect effect)
        {
        }

        public bool IsNull()
        {
            return (this == null);
        }
    }
}
