/*
 * Runs the defeat screen. InitFail decides whether the wanted-point gauge appears, plays the lose
 * effect, and shows the one hint button and tip that match the failure type. The gauge starts at
 * the stored wanted point in InitWantedPoint. After SetTargetWantedPoint reads a new value,
 * UpdateWantedPoint animates it down every frame and plays an effect whenever the rank changes.
 * The remaining handlers leave for the scene that suits the hint or the mode, and pass the failure
 * type along where the target scene takes it.
 */
using static Enums.Ingame;
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    using Data;
    using Metadata;
    using Util;
    using Effect;
    using Enums;
    using Scene;

    [UIManager.UIAtt("UILose")]
    public class UILose : UI
    {
        [SerializeField]
        private Effect.BaseEffect effectPrefap = null;

        [SerializeField]
        private Util.TableText TipText = null;

        [SerializeField]
        private GameObject[] ButtonList = null;

        [SerializeField]
        private GameObject GunPowderBtn = null;

        [SerializeField]
        private UIImageText GunpowderCost = null;

        [SerializeField]
        private GameObject TipGo = null;

        [SerializeField]
        private GameObject wantedPointObj;

        [SerializeField]
        private UIImageText wantedPointMaxNum;

        [SerializeField]
        private UIImageText wantedPointCurNum = null;

        [SerializeField]
        private Util.TableText wantedPointText;

        [SerializeField]
        private Image wantedPointGradeImage;

        [SerializeField]
        private Image wantedPointGuage;

        /// <summary>
        /// Points per second, set by SetTargetWantedPoint. It is negative when the value drops.
        /// </summary>
        float wantedPointSpeed;
        /// <summary>
        /// Value the gauge currently displays. It moves toward targetWantedPoint.
        /// </summary>
        float nowWantedPoint;
        /// <summary>
        /// Id of the rank last displayed, used to spot a rank change while animating.
        /// </summary>
        int lastWantedPointGrade;

        float targetWantedPoint;

        FailType failType;
        /// <summary>
        /// Lose effect created in InitFail and destroyed in OnDestroy.
        /// </summary>
        private BaseEffect loseEff;

        public UILose()
        {
        }

        /// <summary>
        /// The wanted gauge shows only in RegionBattlePVP mode, not in a friendly match. The
        /// ButtonList indices 0 to 6 and the tip text ids below must match the prefab's button order.
        /// </summary>
        public void InitFail(FailType type)
        {
            if (InGameScene.Instance.CurMode != Enums.Ingame.GameMode.RegionBattlePVP || InGameScene.Instance.IsFriendly())
            {
                wantedPointObj.SetActive(false);
            }
            else
            {
                InitWantedPoint();
            }

            failType = type;

            // The effect is created on this panel's object and destroyed together with the panel.
            loseEff = BaseEffect.CreateEffectFromPrefab(
                effectPrefap.gameObject,
                gameObject,
                gameObject);


            switch (type)
            {
                case FailType.Fail:
                    // A plain failure has no hint, so the whole tip area is hidden instead of a
                    // button being shown.
                    TipGo.SetActive(false);
                    break;
                case FailType.NeedAwake:
                    ButtonList[0].SetActive(true);
                    TipText.Init(TextCategory.System, 270);
                    break;
                case FailType.NeedBoardPireates:
                    ButtonList[5].SetActive(true);
                    TipText.Init(TextCategory.System, 265);
                    break;
                case FailType.NeedEpicHire:
                    // Epic hire and normal hire share button 3 and differ only in their tip text.
                    ButtonList[3].SetActive(true);
                    TipText.Init(TextCategory.System, 271);
                    break;
                case FailType.NeedEquipWeapon:
                    ButtonList[1].SetActive(true);
                    TipText.Init(TextCategory.System, 266);
                    break;
                case FailType.NeedHire:
                    ButtonList[3].SetActive(true);
                    TipText.Init(TextCategory.System, 264);
                    break;
                case FailType.NeedLevelUp:
                    ButtonList[4].SetActive(true);
                    TipText.Init(TextCategory.System, 268);
                    break;
                case FailType.NeedRankUp:
                    ButtonList[2].SetActive(true);
                    TipText.Init(TextCategory.System, 269);
                    break;
                case FailType.NeedUpgradeCannon:
                    ButtonList[6].SetActive(true);
                    TipText.Init(TextCategory.System, 267);
                    break;

                case FailType.NotEnoughGunpowder:
                    GunPowderBtn.SetActive(true);
                    TipText.Init(TextCategory.System, 263);
                    // The shown cost is the GunpowderRecharge value of the metadata row for the
                    // player's current user level.
                    var curUserLevelMax = TableDataManager.GetMetadata<global::Metadata.UserLevel>(UserDataManager.Instance.UserLevel);
                    var gunpowderCost = curUserLevelMax.GunpowderRecharge;
                    var curGunpowderCost = gunpowderCost;
                    GunpowderCost.SetNum(curGunpowderCost);
                    break;
            }

            AdsManager.Instance.ShowFreeUserAds();
        }

        private void Update()
        {
            UpdateWantedPoint();
        }

        public void InitWantedPoint()
        {
            // The start value is read before the mode check, so it is set in every mode even when
            // nothing is drawn.
            nowWantedPoint = UserDataManager.Instance.WantedPoint;

            if (InGameScene.Instance.CurMode != Enums.Ingame.GameMode.RegionBattlePVP)
                return;


            // 현재 랭크 정보 설정 초기화
            global::Metadata.WantedRank curWantedRank = global::Metadata.WantedRank.CurWantedRank((int)nowWantedPoint);
            {
                if (curWantedRank != null)
                {
                    wantedPointCurNum.SetNum((int)nowWantedPoint);

                    // 랭크
                    wantedPointText.Init(curWantedRank.Name);

                    // 랭크 이미지
                    wantedPointGradeImage.sprite = curWantedRank.IconAsset;
                }
            }

            global::Metadata.WantedRank nextWantedRank = global::Metadata.WantedRank.NextWantedRank((int)nowWantedPoint);
            {
                if (nextWantedRank != null)
                {
                    wantedPointMaxNum.transform.parent.gameObject.SetActive(true);
                    wantedPointMaxNum.SetNum(nextWantedRank.WantedPoint);
                }
            }

            // At the top rank, or with a value below every rank, the max number is hidden and the
            // gauge is shown full.
            if (nextWantedRank == null || curWantedRank == null)
            {
                wantedPointMaxNum.transform.parent.gameObject.SetActive(false);
                wantedPointGuage.fillAmount = 1;
            }
            else
            {
                // Fill is the progress from the current rank's threshold to the next one. With
                // thresholds 800 and 1200 and a value of 1000, the fill is 0.5.
                wantedPointGuage.fillAmount = (nowWantedPoint - curWantedRank.WantedPoint) / (nextWantedRank.WantedPoint - curWantedRank.WantedPoint);
            }
            
            if (curWantedRank != null)
                lastWantedPointGrade = curWantedRank.Id;
        }

        public void SetTargetWantedPoint()
        {
            if (InGameScene.Instance.CurMode != Enums.Ingame.GameMode.RegionBattlePVP)
                return;

            wantedPointObj.SetActive(true);

            // Reads the wanted point from user data again, so it should be called after that value
            // has changed.
            targetWantedPoint = UserDataManager.Instance.WantedPoint;

            // The speed is fixed at 0.6 of the gap per second, so any change takes about 1.67 s.
            // From 1000 to 900, the speed is -60 per second.
            wantedPointSpeed = (targetWantedPoint - nowWantedPoint) * 0.6f;
        }


        void UpdateWantedPoint()
        {
            // Only a drop animates. If the target is higher, the gauge stays where it is. Before
            // SetTargetWantedPoint runs, the target is 0 and the speed is 0, so a positive value
            // is redrawn each frame without moving.
            if (nowWantedPoint > targetWantedPoint)
            {
                nowWantedPoint += Time.deltaTime * wantedPointSpeed;

                // Clamping stops the last frame from overshooting below the target.
                if (nowWantedPoint <= targetWantedPoint)
                {
                    nowWantedPoint = targetWantedPoint;
                }


                // 현재 랭크 정보 설정 초기화
                global::Metadata.WantedRank curWantedRank = global::Metadata.WantedRank.CurWantedRank((int)nowWantedPoint);
                {
                    if (curWantedRank != null)
                    {
                        wantedPointCurNum.SetNum((int)nowWantedPoint);

                        // 랭크
                        wantedPointText.Init(curWantedRank.Name);

                        // 랭크 이미지
                        wantedPointGradeImage.sprite = curWantedRank.IconAsset;
                    }
                }

                global::Metadata.WantedRank nextWantedRank = global::Metadata.WantedRank.NextWantedRank((int)nowWantedPoint);
                {
                    if (nextWantedRank != null)
                    {
                        wantedPointMaxNum.transform.parent.gameObject.SetActive(true);
                        wantedPointMaxNum.SetNum(nextWantedRank.WantedPoint);
                    }
                }

                if (nextWantedRank == null || curWantedRank == null)
                {
                    wantedPointMaxNum.transform.parent.gameObject.SetActive(false);
                    wantedPointGuage.fillAmount = 1;
                }
                else
                {
                    wantedPointGuage.fillAmount = (nowWantedPoint - curWantedRank.WantedPoint) / (nextWantedRank.WantedPoint - curWantedRank.WantedPoint);
                }

                // The value here only falls, so a new rank id means a lower rank. The down effect
                // plays once per change, because lastWantedPointGrade is updated right after.
                if (curWantedRank != null && lastWantedPointGrade != curWantedRank.Id)
                {
                    BaseEffect.CreateEffectFromPrefab(EffectManager.Instance.UIPanelEffects.Effect_WantedGrade_Down,
                        wantedPointGradeImage.gameObject,
                        wantedPointGradeImage.gameObject);
                }
                if (curWantedRank != null)
                    lastWantedPointGrade = curWantedRank.Id;
            }
        }

        public void OnClose()
        {
            // Each mode returns to its own hub (a friendly match to the harbour). A plunder search
            // or treasure loss restarts plunder free mode.
            if (InGameScene.Instance.CurMode == GameMode.Hgihkurd || InGameScene.Instance.IsFriendly())
            {
                Scene.PortScene.Option option = new Scene.PortScene.Option();
                SceneManager.Instance.LoadScene<PortScene>(option);
            }
            else if (InGameScene.Instance.CurMode == GameMode.PlunderSearch
                || InGameScene.Instance.CurMode == GameMode.PlunderTreasure)
            {
                Scene.InGameScene.SceneOption = new Scene.InGameScene.Option();
                Scene.InGameScene.SceneOption.PlunderFree = new Scene.InGameScene.Option.PlunderFreeOption();
                Scene.InGameScene.SceneOption.Mode = GameMode.PlunderFree;
                // Plunder free mode is chosen through the static option's Mode and initialiser
                // type, which the InGameScene reads when it loads.
                Scene.InGameScene.SceneOption.IniterType = typeof(Scene.InGameScene.PlunderFreeInietr);

                SceneManager.Instance.LoadScene<InGameScene>();
            }
            else if (InGameScene.Instance.CurMode == GameMode.Colosseum)
            {
                // In Colosseum, the loss is reported to the server before returning to the port,
                // and the boarding characters are then refreshed.
                Galrolio.Network.Write(new Message.Module.Colosseum.Clear { Win = false }, true);
                Scene.PortScene.Option option = new Scene.PortScene.Option();
                SceneManager.Instance.LoadScene<PortScene>(option);
                UserDataManager.Instance.OnRefreshBordingCharacters();
            }
            else
            {
                WorldmapScene.SceneOption = new WorldmapScene.Option();
                SceneManager.Instance.LoadScene<WorldmapScene>();
            }
        }

        /// <summary>
        /// This handler and the next three differ only in name. Each opens the world map with the
        /// failure type, so the map can react to the hint.
        /// </summary>
        public void OnEquipWeapon()
        {
            var option = new Scene.WorldmapScene.Option();
            option.failType = failType;
            Scene.WorldmapScene.SceneOption = option;
            SceneManager.Instance.LoadScene<WorldmapScene>(option);
        }

        public void OnAwake()
        {
            var option = new Scene.WorldmapScene.Option();
            option.failType = failType;
            Scene.WorldmapScene.SceneOption = option;
            SceneManager.Instance.LoadScene<WorldmapScene>(option);
        }

        public void OnEvolution()
        {
            var option = new Scene.WorldmapScene.Option();
            option.failType = failType;
            Scene.WorldmapScene.SceneOption = option;
            SceneManager.Instance.LoadScene<WorldmapScene>(option);
        }

        public void OnPub()
        {
            var option = new Scene.WorldmapScene.Option();
            option.failType = failType;
            Scene.WorldmapScene.SceneOption = option;
            SceneManager.Instance.LoadScene<WorldmapScene>(option);
        }

        /// <summary>
        /// Unlike the other hint buttons, training opens the world map without the failure type.
        /// </summary>
        public void OnTraining()
        {
            WorldmapScene.SceneOption = new WorldmapScene.Option();
            SceneManager.Instance.LoadScene<WorldmapScene>();
        }

        /// <summary>
        /// Opens the map tool in client mode and records the current scene type as the one to
        /// return to.
        /// </summary>
        public void OnDockyard()
        {
            Scene.MapToolScene.Option option = new Scene.MapToolScene.Option();

            MapToolScene.RunType = MapToolScene.ApllicationRunType.ClientMode;
            MapToolScene.PrevScene = SceneManager.Instance.CurrentScene.GetType();
            MapToolScene.SceneOption = option;

            // The failure type is set after the option is stored. The static field holds the same
            // object, so the value is still seen there.
            option.failType = failType;
            SceneManager.Instance.LoadScene<Scene.MapToolScene>(option);
        }

        public void OnCannonUpgrade()
        {
            Scene.MapToolScene.Option option = new Scene.MapToolScene.Option();

            MapToolScene.RunType = MapToolScene.ApllicationRunType.ClientMode;
            MapToolScene.PrevScene = SceneManager.Instance.CurrentScene.GetType();
            MapToolScene.SceneOption = option;

            option.failType = failType;
            SceneManager.Instance.LoadScene<MapToolScene>(option);
        }


        public void OnGunpowder()
        {
            Message.Module.Play.GunpowerRecharge recharge = new Message.Module.Play.GunpowerRecharge();

            // The request always sends Id 1.
            recharge.Id = 1;

            Galrolio.Network.Write(recharge, true);
        }

        /// <summary>
        /// The lose effect is destroyed here together with the panel.
        /// </summary>
        protected internal override void OnDestroy()
        {
            base.OnDestroy();
            if (loseEff != null)
                Destroy(loseEff.gameObject);
        }
    }
}
