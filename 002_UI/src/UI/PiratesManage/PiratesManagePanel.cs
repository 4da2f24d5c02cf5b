using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace UI.PiratesManage
{
    /// <summary>
    /// The crew screen. It runs one state at a time (list, info, combine, evolution, awake,
    /// favourite, item use...), each state being made once and kept; a state shows a left and a
    /// right tab and the panel's shared buttons, title and counters.
    /// </summary>
    [UIManager.UIAtt("PiratesManagePanel")]
    public class PiratesManagePanel : UI
    {
        public enum UIPosType
        {
            Center,
            Left,
        }

        public delegate void Calback();

        public GameObject preStateButton;
        public GameObject PirateClassCullingToggles;
        public Text TileText;
        public Text GuideText;
        public GameObject ConfirmButton;
        public GameObject PiratesManageButtons;
        public Material grayScale;
        public Image PiratesCombineStateButton;
        public Image PiratesEvolutionStateButton;
        public Image PiratesAwakeStateButton;
        public Image PiratesEquipItemStateButton;
        public Image PiratesUseItemStateButton;

        public LeftCharacterListOptionTap leftCharacterListOptionTap;
        public LeftCurrentCharacterInfoTap leftCurrentCharacterInfoTap;
        public RightCharacterListTap rightCharacterListTap;
        public RightCharacterInfoTap rightCharacterInfoTap;
        public RightItemListTap rightItemListTap;

        [SerializeField]
        private Transform centerPivot;
        [SerializeField]
        private Transform leftPivot;
        [SerializeField]
        private GameObject pirateNumBord;
        [SerializeField]
        private Text pirateNumText;
        [SerializeField]
        private GameObject selectionNumBord;
        [SerializeField]
        private Text selectionNumText;

        public BaseState CurState;

        /// <summary>
        /// Set by a state that waits for a server reply; the reply's handler fills MessegeData and
        /// calls it.
        /// </summary>
        public Calback NetworkCalback;
        public Data.Card MessegeData;

        private Dictionary<Type, BaseState> states = new Dictionary<Type, BaseState>();
        private int selectionNeed;

        public override bool IsStackable()
        {
            return true;
        }

        public override void OnClickEscape()
        {
            OnClickPreState();
        }

        public void Init(Type stateType, object arg)
        {
            ChangeState(stateType, arg);
            CurState.OnFirstState();
        }

        /// <summary>
        /// Leaves the current state and starts the new one; during its OnStartState CurState is
        /// still the state left (the first state sees itself). refresh redraws every pirate slot
        /// first, for a card changed by a sub panel.
        /// </summary>
        public void ChangeState(Type stateType, object data = null, bool refresh = false)
        {
            BaseState next;
            if (!states.TryGetValue(stateType, out next))
            {
                next = (BaseState)Activator.CreateInstance(stateType);
                next.Init(this);
                states.Add(stateType, next);
            }

            if (refresh)
            {
                rightCharacterListTap.RefreshAll();
            }

            if (CurState == null)
            {
                CurState = next;
            }
            else
            {
                CurState.OnExitState();
            }

            next.OnStartState(data);
            CurState = next;
        }

        /// <summary>
        /// The class toggles (PirateClassCullingToggles, one toggle group): the one turned on
        /// filters the list by the pirates' class.
        /// </summary>
        public void OnToggleAll(bool isOn) { SetClassFilter(isOn, Enums.CardMeta.ClassFilter.All); }
        public void OnToggleRed(bool isOn) { SetClassFilter(isOn, Enums.CardMeta.ClassFilter.Red); }
        public void OnToggleGreen(bool isOn) { SetClassFilter(isOn, Enums.CardMeta.ClassFilter.Green); }
        public void OnToggleBlue(bool isOn) { SetClassFilter(isOn, Enums.CardMeta.ClassFilter.Blue); }
        public void OnToggleGray(bool isOn) { SetClassFilter(isOn, Enums.CardMeta.ClassFilter.Gray); }

        private void SetClassFilter(bool isOn, Enums.CardMeta.ClassFilter filter)
        {
            if (!isOn)
            {
                return;
            }

            leftCharacterListOptionTap.ClassFilter = filter;
            leftCharacterListOptionTap.Init();
        }

        public void ChangeLeftPanel(MonoBehaviour tap)
        {
            leftCharacterListOptionTap.gameObject.SetActive(tap == leftCharacterListOptionTap);
            leftCurrentCharacterInfoTap.gameObject.SetActive(tap == leftCurrentCharacterInfoTap);
        }

        public void ChangeRightPanel(MonoBehaviour tap)
        {
            rightCharacterListTap.gameObject.SetActive(tap == rightCharacterListTap);
            rightCharacterInfoTap.gameObject.SetActive(tap == rightCharacterInfoTap);
            rightItemListTap.gameObject.SetActive(tap == rightItemListTap);
        }

        public void ToggleActivate(GameObject target, UIPosType posType)
        {
            target.SetActive(true);
            target.transform.position = (posType == UIPosType.Center ? centerPivot : leftPivot).position;
        }

        public void SetTitle(int textIndex, UIPosType posType)
        {
            TileText.text = GetText(textIndex);
            ToggleActivate(TileText.gameObject, posType);
        }

        private static string GetText(int textIndex)
        {
            Metadata.Text text = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, textIndex));
            return text != null ? text.GetText() : string.Empty;
        }

        /// <summary>
        /// Closes the pirate list, then lets the state reopen it for its current step.
        /// </summary>
        public void PlayClose()
        {
            SyncAnimation.OnCloseAnim(rightCharacterListTap.gameObject, () => CurState.OnScrollClosed());
        }

        public void DisableAllCountBord()
        {
            pirateNumBord.SetActive(false);
            selectionNumBord.SetActive(false);
        }

        public void EnablePirateNum()
        {
            pirateNumBord.SetActive(true);
            pirateNumText.text = UserDataManager.Instance.CharacterDatas.Count + "/" + Config.Inventory.Pirate;
        }

        public void EnableSelectionNum(int need)
        {
            selectionNeed = need;
            selectionNumBord.SetActive(true);
            RefreshSelectionNum();
        }

        private void RefreshSelectionNum()
        {
            selectionNumText.text = rightCharacterListTap.SelectSlotList.Count + "/" + selectionNeed;
        }

        private void Update()
        {
            if (CurState != null)
            {
                CurState.Update();
            }

            if (selectionNumBord.activeSelf)
            {
                RefreshSelectionNum();
            }
        }

        public void OnClickPreState()
        {
            if (CurState != null)
            {
                CurState.PreState();
            }
        }

        public void OnClickConfirm()
        {
            if (CurState != null)
            {
                CurState.OnConfirm();
            }
        }

        public void OnClickClose()
        {
            if (CurState != null)
            {
                CurState.OnClose();
            }
            UIManager.Instance.Hide<PiratesManagePanel>();
        }

        /// <summary>
        /// The info state's buttons act on the pirate it shows. Each refuses below its open level
        /// or when the sub panel's own check fails (that check shows what is missing).
        /// </summary>
        public void OnClickCombine()
        {
            Data.Card data = leftCurrentCharacterInfoTap.data;
            if (!IsOpen(Config.OpenLevel.Combine) || !PirateCombinePanel_New.HaveMaterial(data))
            {
                return;
            }

            UIManager.Instance.Show<PirateCombinePanel_New>().Init(data, PirateCombinePanel_New.GetMaterialList(data));
            leftCurrentCharacterInfoTap.SetSpineActive(false);
        }

        public void OnClickEvolution()
        {
            Data.Card data = leftCurrentCharacterInfoTap.data;
            if (!IsOpen(Config.OpenLevel.Evolution) || !PirateEvolutionPanel_New.HaveMaterial(data))
            {
                return;
            }

            UIManager.Instance.Show<PirateEvolutionPanel_New>().Init(data, PirateEvolutionPanel_New.GetMaterialList(data));
            leftCurrentCharacterInfoTap.SetSpineActive(false);
        }

        public void OnClickAwake()
        {
            if (!IsOpen(Config.OpenLevel.Awake) || !PirateAwakeState.HaveMaterial())
            {
                return;
            }

            ChangeState(typeof(PirateAwakeState));
        }

        public void OnClickEquipItem()
        {
            Data.Card data = leftCurrentCharacterInfoTap.data;
            UIManager.Instance.Show<PirateItemEquipPanel_New>().Init(data, PirateItemEquipPanel_New.GetMaterialList(data));
            leftCurrentCharacterInfoTap.SetSpineActive(false);
        }

        public void OnClickUseItem()
        {
            ChangeState(typeof(PirateItemUseState), leftCurrentCharacterInfoTap.data);
        }

        /// <summary>
        /// The list's favourite marking: a tapped pirate is marked or unmarked.
        /// </summary>
        public void OnClickFavorite()
        {
            ChangeState(typeof(PirateFavoriteState));
        }

        private static bool IsOpen(int openLevel)
        {
            if (UserDataManager.Instance.UserLevel >= openLevel)
            {
                return true;
            }

            PirateEvolutionState.LimitPopup();
            return false;
        }
    }
}
