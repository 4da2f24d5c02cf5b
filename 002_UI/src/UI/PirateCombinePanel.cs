/*
 * Runs a stackable panel that combines the material pirate cards it is given into one card.
 * Callers add each material with AddMaterialPirate, then RefreshUI places a coin for each one and
 * reads the gold cost from Combine metadata keyed by the first material's grade. Pressing evolve
 * only sets a flag; Update sends the combine request once that flag is set. When
 * PiratesCombieSucceed receives the resulting card, EvolutionCoroutine moves the coins together,
 * plays the hammer and grade effects, starts the board shake that UpdateShake runs each frame, and
 * finally shows the new card's coin.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UI.PiratesManage;
using Metadata;
using Data;
using Card = Data.Card;
using Util;
using Random = UnityEngine.Random;
using Enums;
using Effect;

namespace UI
{
    [UIManager.UIAtt("PirateCombinePanel")]
    public class PirateCombinePanel : UI
    {
        [SerializeField]
        UIImageText needMoneyImageText;
        [SerializeField]
        Transform hammerPos;
        [SerializeField]
        Transform mainCoinPos;
        [SerializeField]
        Transform[] subCoinOddPoses;
        [SerializeField]
        Transform[] subCoinEvenPoses;
        [SerializeField]
        TableText noticeText;
        [SerializeField]
        GameObject evolutionButton;
        [SerializeField]
        GameObject closeButton;
        [SerializeField]
        GameObject succeedCloseButton;
        [SerializeField]
        UIImageText goldImageText;

        /// <summary>
        /// Set in RefreshUI and read in Update for the request's Rank, so RefreshUI must run before
        /// evolve is pressed.
        /// </summary>
        private Combine CombineMeta;
        /// <summary>
        /// Holds the slot transforms that received coins. The animation moves and destroys these
        /// slots, not the coin objects directly.
        /// </summary>
        List<Transform> activedPoses = new List<Transform>();
        List<Card> materialPirates = new List<Card>();
        private Card CombinedCharacter = null;

        float coinWaitTime = 1.0f;
        float coinMoveTime = 0.18f;

        /// <summary>
        /// directionStarted ensures the request is sent only once per panel. onclickEvoution and
        /// resourceLoaded are both checked by Update before it sends.
        /// </summary>
        bool directionStarted;
        bool onclickEvoution;
        bool resourceLoaded;

        public override bool IsStackable()
        {
            return true;
        }

        public override void OnClickEscape()
        {
            // While the success close button is showing, Escape takes the success path, which also
            // opens the new card's info.
            if (succeedCloseButton.activeSelf)
            {
                this.OnClickSucceedCloseButton();
            }
            else
            {
                this.OnClickClose();
            }
        }

        void Awake()
        {
            ResourceManagerNew.Instance.Load(this);
            // Set right after the synchronous load, so Update's resource check passes from here
            // on.
            resourceLoaded = true;
        }

        public void ResourceLoaded()
        {
            resourceLoaded = true;
        }

        public void AddMaterialPirate(Card data)
        {
            materialPirates.Add(data);
        }

        public override void RefreshUI()
        {
            this.goldImageText.SetNum((int)UserDataManager.Instance.GameMoney);
            Transform[] poses = null;
            // The number of materials picks the slot layout. For example, 3 materials use
            // subCoinOddPoses[0..2], so each array needs at least as many slots as there are
            // materials.
            if (materialPirates.Count % 2 == 0)
            {
                poses = subCoinEvenPoses;
            }
            else
            {
                poses = subCoinOddPoses;
            }
            for (int i = 0; i < materialPirates.Count; ++i)
            {
                var coin = UIManager.Instance.Create<UICoin2D>();
                coin.Init(materialPirates[i], true);
                coin.transform.SetParent(poses[i], false);
                activedPoses.Add(poses[i]);
            }

            // Indexes the first material, so at least one must have been added. The cost comes
            // only from that card's grade.
            CombineMeta = TableDataManager.GetMetadata<Combine>(materialPirates[0].Rank.Grade);
            needMoneyImageText.SetNum(CombineMeta.Gold);
            // With too little gold, a system notice is shown and the evolve button is hidden, so
            // only closing is possible.
            if ((int)UserDataManager.Instance.GameMoney < CombineMeta.Gold)
            {
                noticeText.Init(Enums.TextCategory.System, 4);
                evolutionButton.SetActive(false);
            }
        }

        void Update()
        {
            // The shake runs before the early returns, so it keeps animating after the request has
            // been sent.
            this.UpdateShake();

            if(directionStarted)
            {
                return;
            }
            if (!onclickEvoution)
            {
                return;
            }
            if (!resourceLoaded)
            {
                return;
            }
            // Set before the write, so later frames return early and the request is not sent
            // again.
            directionStarted = true;

            var request = new Message.Module.Port.Combine();
            request.Rank = CombineMeta.Rank;
            foreach(Card card in materialPirates)
            {
                request.Materials.Add(card.schemadata.UID);
            }
            Galrolio.Network.Write(request, true);
        }

        /// <summary>
        /// Does nothing if no PirateCombinePanel is open.
        /// </summary>
        public static void PiratesCombieSucceed(Card combinedCard)
        {
            PirateCombinePanel panel;
            if (UIManager.Instance.TryGetPanel(out panel))
            {
                panel.CombinedCharacter = combinedCard;
                ResourceManagerNew.Instance.Load(combinedCard);
                panel.PostLoad();
            }
        }

        public void PostLoad()
        {
            StartCoroutine(EvolutionCoroutine());
        }

        public IEnumerator EvolutionCoroutine()
        {
            this.goldImageText.SetNum((int)UserDataManager.Instance.GameMoney);
            var mainCoin = UIManager.Instance.Create<UICoin2D>();
            mainCoin.Init(CombinedCharacter, true);
            mainCoin.transform.SetParent(mainCoinPos, false);
            // Kept hidden until the merge effects finish.
            mainCoin.gameObject.SetActive(false);

            // Each coin move starts 0.05s after the one before and runs in parallel. With 3
            // materials the loop takes 0.15s, so the hammer appears at about 0.85s, the shake
            // starts at 1.15s and the grade effect plays at 1.75s.
            foreach (var pos in activedPoses)
            {
                StartCoroutine(CoinMoveCoroutine(pos, mainCoinPos));
                yield return new WaitForSeconds(0.05f);
            }

            yield return new WaitForSeconds(0.7f);
            BaseEffect.CreateEffectFromPrefab(EffectManager.Instance.UIPanelEffects.Effect_Promotion_Hammer, this.gameObject, hammerPos.gameObject);

            yield return new WaitForSeconds(0.3f);
            ShackPanel();
            yield return new WaitForSeconds(0.6f);

            // Only grades 1 to 6 have an effect; any other grade skips straight to the reveal.
            switch (CombinedCharacter.Rank.Grade)
            {
                case 1:
                    BaseEffect.CreateEffectFromPrefab(EffectManager.Instance.UIPanelEffects.Effect_Promotion_Employment_1, mainCoinPos.gameObject, mainCoinPos.gameObject);
                    break;
                case 2:
                    BaseEffect.CreateEffectFromPrefab(EffectManager.Instance.UIPanelEffects.Effect_Promotion_Employment_2, mainCoinPos.gameObject, mainCoinPos.gameObject);
                    break;
                case 3:
                    BaseEffect.CreateEffectFromPrefab(EffectManager.Instance.UIPanelEffects.Effect_Promotion_Employment_3, mainCoinPos.gameObject, mainCoinPos.gameObject);
                    break;
                case 4:
                    BaseEffect.CreateEffectFromPrefab(EffectManager.Instance.UIPanelEffects.Effect_Promotion_Employment_4, mainCoinPos.gameObject, mainCoinPos.gameObject);
                    break;
                case 5:
                    BaseEffect.CreateEffectFromPrefab(EffectManager.Instance.UIPanelEffects.Effect_Promotion_Employment_5, mainCoinPos.gameObject, mainCoinPos.gameObject);
                    break;
                case 6:
                    BaseEffect.CreateEffectFromPrefab(EffectManager.Instance.UIPanelEffects.Effect_Promotion_Employment_6, mainCoinPos.gameObject, mainCoinPos.gameObject);
                    break;
                default:
                    break;
            }

            // The material coins were parented under these slots, so destroying a slot removes its
            // coin as well.
            foreach (var pos in activedPoses)
            {
                Destroy(pos.gameObject);
            }

            mainCoin.gameObject.SetActive(true);
            succeedCloseButton.SetActive(true);
        }

        /// <summary>
        /// Moves the given transform toward target in fixed 0.02s steps, then snaps it onto the
        /// target.
        /// </summary>
        public IEnumerator CoinMoveCoroutine(Transform coin, Transform target)
        {
            var sgap = coin.position - target.position;
            var gap = coin.localPosition - target.localPosition;

            var timeGape = 0.02f;
            // speed is 0.02/0.18, about 0.111, so each step removes roughly a ninth of the
            // starting world offset. The timer starts at 0.02, which gives about eight steps
            // before the snap closes the rest.
            var speed = timeGape / coinMoveTime;
            var timer = timeGape;
            while (timer < coinMoveTime)
            {
                coin.position -= sgap * speed;
                gap = coin.localPosition - target.localPosition;
                yield return new WaitForSeconds(timeGape);
                timer += timeGape;
            }
            coin.position = target.position;

            yield return new WaitForEndOfFrame();
            // Plays the coin effect at the slot once it has arrived.
            BaseEffect Promotion_Coin = BaseEffect.CreateEffectFromPrefab(EffectManager.Instance.UIPanelEffects.Effect_Promotion_Coin, this.gameObject, coin.gameObject);

            // EvolutionCoroutine starts this coroutine without waiting on it, so this pause does
            // not delay the main sequence.
            yield return new WaitForSeconds(coinWaitTime);
        }

        public void OnClickClose()
        {
            // Ignored once evolve has hidden the close button, so the panel cannot be closed while
            // a combine is in flight.
            if (!closeButton.activeSelf)
            {
                return;
            }
            SyncAnimation.OnCloseAnim(this.gameObject, Close);
        }

        public void OnClickEvolution()
        {
            onclickEvoution = true;
            evolutionButton.SetActive(false);
            closeButton.SetActive(false);
        }

        public void OnClickSucceedCloseButton()
        {
            PiratesManagePanel panel;
            if (UIManager.Instance.TryGetPanel(out panel))
            {
                // Switches the manage panel, if it is open, to the info state for the combined
                // card.
                panel.ChangeState(typeof(PirateInfoState), CombinedCharacter, true);
            }
            SyncAnimation.OnCloseAnim(this.gameObject, Close);
        }

        private void Close()
        {
            UIManager.Instance.Hide<PirateCombinePanel>();
        }

        [SerializeField]
        Transform panelBord;// The panel board
        private float oscillationTime;
        private float shakePower;

        public void ShackPanel()
        {
            // Lasts 0.8s. UpdateShake counts this down and scales the offset by the square of the
            // time left.
            oscillationTime = 0.8f;
            shakePower = 120f;
        }

        void UpdateShake()
        {
            if (oscillationTime > 0)
            {
                oscillationTime -= Time.deltaTime;

                // Example: with 0.8s left, 0.64*120 = 76.8, so the offset stays within ±38.4; with
                // 0.4s left, 19.2 gives ±9.6.
                float coeff = oscillationTime * oscillationTime;
                float tempAmp = coeff * shakePower;
                float pos_x = Random.Range(-tempAmp * 0.5f, tempAmp * 0.5f);
                float pos_y = Random.Range(-tempAmp * 0.5f, tempAmp * 0.5f);

                if (panelBord != null)
                {
                    panelBord.localPosition = new Vector3(pos_x, pos_y, 0);
                }

            }
            else
            {
                // After the shake ends, the board is put back at its local origin every frame.
                if (panelBord != null)
                    panelBord.localPosition = new Vector3(0, 0, 0);
            }
        }
    }
}
