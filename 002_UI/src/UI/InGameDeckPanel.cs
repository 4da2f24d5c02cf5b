/*
 * Runs the in-game deck panel: it builds one slot per crew member or preset card, plus one slot
 * per spell unlocked by the wanted rank, and keeps a set of gauges on screen. Init builds slots
 * from ship characters, while InitColosseum builds them from Colosseum preset cards; afterwards
 * CurrentShip being null marks a card-based deck. Every FixedUpdate re-runs RefreshDeck to show or
 * hide each slot by its state, the game mode and the colour filter in culling. It also steps the
 * shown gunpowder, spell mana, fever and PvP gauges toward values held in UserDataManager. Other
 * code moves the gunpowder target through SetDestGunpowder, and RefreshCannonCost redraws the pips
 * and dims the slots while gunpowder is under 100. Back picks the next scene from the game mode; a
 * plunder countdown calls it once when time runs out.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    [UIManager.UIAtt("InGameDeckPanel")]
    public class InGameDeckPanel : UI
    {
        /// <summary>
        /// Set by Init and left null by InitColosseum, so RefreshDeck and InitColosseum branch on
        /// it: non-null means slots hold live Characters, null means slots hold card data only.
        /// </summary>
        public ShipMap CurrentShip;
        [SerializeField]
        private GameObject moveButton;
        [SerializeField]
        private GameObject backButton;
        [SerializeField]
        private GameObject Tip;
        [SerializeField]
        private Util.TableText TipText;

        [SerializeField]
        public GameObject ResistanceImage;

        /// <summary>
        /// Taken from the ship in Init and null until then; FixedUpdate skips the selected-slot
        /// count while it is null.
        /// </summary>
        private CharacterCannon cannon;

        [SerializeField]
        private GameObject AutoPlay;
        [SerializeField]
        private GameObject autoPlayOn;
        [SerializeField]
        private GameObject autoPlayOff;

        public int BlockCannonChange = 0;

        [SerializeField]
        private GameObject StarPanel;
        /// <summary>
        /// SetStarCnt turns on the first cnt entries and turns the rest off.
        /// </summary>
        [SerializeField]
        private GameObject[] StarList;

        /// <summary>
        /// ColosseumUpdate indexes entries 0 to 7 of this array and of ColoEnemyGuage, so both need
        /// at least eight entries.
        /// </summary>
        [SerializeField]
        private GameObject[] ColoAllyGuage;
        [SerializeField]
        private GameObject[] ColoEnemyGuage;

        [SerializeField]
        private Text allyNick;
        [SerializeField]
        private Text enemyNick;

        [SerializeField]
        private GameObject SlotChange;
        [SerializeField]
        private UIImageText SlotCnt;
        [SerializeField]
        private UIImageText SlotMax;

        [SerializeField]
        private GameObject SlotText;

        /// <summary>
        /// Foreground pips, each standing for 100 gunpowder; RefreshCannonCost fills them from the
        /// current shown amount.
        /// </summary>
        [SerializeField]
        private List<GameObject> listGunpowder = new List<GameObject>();
        /// <summary>
        /// Background pips; InitGunpowder turns on one for each full 100 of MaxGunpowder.
        /// </summary>
        [SerializeField]
        private List<GameObject> backGunPowder = new List<GameObject>();

        [SerializeField]
        private GameObject SpellDeck;

        [SerializeField]
        private Image SpellGuage;

        [SerializeField]
        private UIImageText SpellMana;
        [SerializeField]
        private UIImageText SpellManaMax;

        [SerializeField]
        private GameObject PvpExitTip;

        public bool visibleGunpowderTip = true;
        [SerializeField]
        private GameObject autoTip;
        [SerializeField]
        private GameObject[] chattingNewMarks;

        [SerializeField]
        private GameObject[] chattingButtons;

        [SerializeField]
        private Image FeverGuage;
        [SerializeField]
        private Animator FeverAni;

        [SerializeField]
        private GameObject FeverGameObj;

        [SerializeField]
        private GameObject FeverEffect;

        [SerializeField]
        private Image PvpKillGuage;

        [SerializeField]
        private GameObject PvpKillGameObj;

        [SerializeField]
        private GameObject PvpWin;
        [SerializeField]
        private GameObject PvpPerfect;

        [SerializeField]
        private GameObject SpellChange;

        [SerializeField]
        private Text FPS;

        /// <summary>
        /// Shown mana, which SpellManaUpdate moves one unit per tick toward
        /// UserDataManager.SpellMana; Init starts it at the maximum.
        /// </summary>
        private int CurSpellMana = 0;
        /// <summary>
        /// Smoothed copy of FeverCnt that FeverUpdate eases toward the real value.
        /// </summary>
        private float Fever = 0;
        /// <summary>
        /// Count of enemy-team characters still on the enemy ship's stage; it is recounted every
        /// tick in PvP modes.
        /// </summary>
        private float PvpKill;
        /// <summary>
        /// Enemy-team count taken once in Init; PvpKill is measured against it.
        /// </summary>
        private float PvpKillMax;
        [SerializeField]
        private GameObject PlunderPanel;
        [SerializeField]
        private Text leftTimeText;

        /// <summary>
        /// Holds the deadline, not the start: InitPlunder sets it to now plus the time limit.
        /// </summary>
        private System.DateTime BeginTime;
        /// <summary>
        /// Makes the time-out Back call in UpdatePlunder happen only once.
        /// </summary>
        private bool isClosed;
        private bool isPlunder = false;

        [SerializeField]
        private GameObject GunpowderIcon;
        [SerializeField]
        private GameObject GunpowderNowPos;
        private Animator gunpowderAni;
        [SerializeField]
        private GameObject GunpowderTip;
        [SerializeField]
        private GameObject CannonCost;
        [SerializeField]
        private GameObject ColosseumScore;
        /// <summary>
        /// Amount drawn on the pips; GunpowderUpdate steps it toward destGunpowder.
        /// </summary>
        private int curGunpowder = 0;
        private int destGunpowder = 0;

        /// <summary>
        /// True while slot images are dimmed; RefreshCannonCost recolours only when cost crosses
        /// 100, not on every redraw.
        /// </summary>
        private bool disableChacaters = false;

        /// <summary>
        /// Last mana value drawn; it starts at 0, so the gauge is first drawn when the shown mana
        /// differs from 0.
        /// </summary>
        private int prevSpellMana = 0;

        private int class_eastereggCnt = 0;

        [SerializeField]
        private GameObject classEasterEgg;

        [SerializeField]
        [Header("Deck")]
        public Transform DeckSelecterParent;
        [SerializeField]
        private Material grayscaleMaterial;

        [SerializeField]
        private UIInGameDeckSlot slotPrefab;
        [SerializeField]
        public Util.UUIOverScrollRecter ScrollRect;
        [SerializeField]
        private Toggle[] cullingToglles;
        [SerializeField]
        private Image[] cullingImages;

        private Animator deckAnimator;
        private Animator spelldeckAnimator;

        private List<UIInGameDeckSlot> slots = new List<UIInGameDeckSlot>();
        private List<UIInGameSpellSlot> spellSlots = new List<UIInGameSpellSlot>();
        /// <summary>
        /// Tracks which deck animation was played last, so ShowDeck and HideDeck play a clip only
        /// when the state changes.
        /// </summary>
        private bool isShowDeck = false;
        public bool IsOpendInfo = false;
        [SerializeField]
        private UIInGameSpellSlot slotPrefab_Spell;

        /// <summary>
        /// Active colour filter; starts as All, so nothing is culled until a filter toggle is
        /// chosen.
        /// </summary>
        private CullingType culling = CullingType.All;

        /// <summary>
        /// Values double as indexes into cullingToglles and cullingImages, so both arrays need six
        /// entries in this order.
        /// </summary>
        public enum CullingType
        {
            Red = 0,
            Blue = 1,
            Green = 2,
            Gray = 3,
            All = 4,
            Favorite = 5,
        }

        public override bool IsStackable()
        {
            return true;
        }

        /// <summary>
        /// Escape first turns auto play off; only when auto play is already off does it open the
        /// leave confirmation.
        /// </summary>
        public override void OnClickEscape()
        {
            if (Scene.InGameScene.Instance.GetIsAutoPlay())
            {
                Scene.InGameScene.Instance.SetAutoPlay(false);
                autoPlayOn.SetActive(false);
                autoPlayOff.SetActive(true);
            }
            else
            {
                OnBackButtonClick();
            }
        }

        /// <summary>
        /// Percentage of the starting enemies that are gone, e.g. PvpKillMax 8 and PvpKill 2 give
        /// 100 - (int)(0.25 * 100) = 75. It returns 100 when no enemies were counted. PvpKill is
        /// only updated in PvP modes.
        /// </summary>
        public int GetPvpKillPercent()
        {
            if (PvpKillMax == 0)
            {
                return 100;
            }

            int val = 100 - (int)((PvpKill / (float)PvpKillMax) * 100);
            return val;
        }

        private void Awake()
        {
            deckAnimator = ScrollRect.GetComponent<Animator>();
            spelldeckAnimator = SpellDeck.GetComponent<Animator>();

            // The tip stays visible until the player closes it once; OnClickCloseAutoTip stores
            // that choice.
            autoTip.SetActive(!ClientOption.Instance.AutoTip);

            if (Scene.InGameScene.Instance != null)
            {
                // Chat buttons are hidden for a player with no guild (no guild data or guild
                // number 0) and in Ground and LogBook modes; null entries are skipped.
                if (UserDataManager.Instance.GuildData == null || UserDataManager.Instance.GuildData.No == 0 || Scene.InGameScene.Instance.CurMode == Enums.Ingame.GameMode.Ground || Scene.InGameScene.Instance.CurMode == Enums.Ingame.GameMode.LogBook)
                {
                    for (int i = 0; i < chattingButtons.Length; i++)
                    {
                        if (chattingButtons[i] == null)
                        {
                            continue;
                        }

                        chattingButtons[i].SetActive(false);
                    }
                }
            }
            if (UserDataManager.Instance.UserLevel < Config.OpenLevel.Fever)
            {
                FeverGameObj.SetActive(false);
            }
            // Hidden here for every mode; Init turns it back on only for the two region PvP modes.
            PvpKillGameObj.SetActive(false);

            // Same layout as OnCannonModeClick uses for point mode, applied at load from the saved
            // option.
            if (ClientOption.Instance.cannonMode != Enums.Ingame.CannonMode.Normal)
            {
                SlotChange.SetActive(false);
                if (Scene.InGameScene.Instance.CurMode == Enums.Ingame.GameMode.RegionBattlePVP)
                {
                    SpellChange.SetActive(true);
                }
            }
        }

        public void OnClickCloseAutoTip()
        {
            autoTip.SetActive(false);
            // Saving the flag makes Awake hide the tip on later loads.
            ClientOption.Instance.AutoTip = true;
            ClientOption.Instance.Save();
        }

        public void OnChatting()
        {
            UIManager.Instance.Show<ChattingPanel>();
        }

        /// <summary>
        /// Relies on cannon having been set by Init.
        /// </summary>
        public void CannonSlotChange()
        {
            cannon.MsgCannonSlotChange();
        }

        public void SlotViewChange()
        {
            // Flips the cannon's slot swap, then shows SlotText only when the swap is now on.
            cannon.SwitchCannonSlot();
            if (cannon.GetSlotSwap())
            {
                SlotText.SetActive(true);
            }
            else
            {
                SlotText.SetActive(false);
            }
        }

        /// <summary>
        /// Toggles the saved cannon mode between Normal and Point and sets the same buttons Awake
        /// sets. Entering Point mode also opens the deck. In both cases the cannon's character
        /// selection is cleared at the end.
        /// </summary>
        public void OnCannonModeClick()
        {
            if (ClientOption.Instance.cannonMode == Enums.Ingame.CannonMode.Normal)
            {
                ClientOption.Instance.cannonMode = Enums.Ingame.CannonMode.Point;
                SlotChange.SetActive(false);
                if (Scene.InGameScene.Instance.CurMode == Enums.Ingame.GameMode.RegionBattlePVP)
                {
                    SpellChange.SetActive(true);
                }
                ShowDeck();
                ClientOption.Instance.Save();

            }
            else
            {
                ClientOption.Instance.cannonMode = Enums.Ingame.CannonMode.Normal;
                SlotChange.SetActive(true);
                SpellChange.SetActive(false);
                ClientOption.Instance.Save();
            }

            cannon.MsgDiseletCharacter();
        }

        public void Init(ShipMap ship)
        {
            CurrentShip = ship;
            List<Character> chars = CurrentShip.GetCharactersInShip();
            // Sorted by Character.PowerCompare and then reversed, so slots appear in the reverse
            // of that comparer's order.
            chars.Sort(Character.PowerCompare);
            chars.Reverse();

            cannon = ship.CharacterCannon;

            for (int i = 0; i < chars.Count; i++)
            { //배치
                Character curChar = chars[i];

                // Characters already on the cannon get no slot at all; RefreshDeck separately
                // hides slots whose character starts firing later.
                if (curChar.GetIsFiring())
                { //대포에 올라탄녀석은 패스.
                    continue;
                }

                UIInGameDeckSlot slot = UnityEngine.Object.Instantiate<UIInGameDeckSlot>(slotPrefab);
                slot.Init(curChar);
                // Each clone goes under the prefab's parent with local layout kept
                // (worldPositionStays false); names count from slots.Count, so they stay
                // consecutive even when characters are skipped.
                slot.transform.SetParent(slotPrefab.transform.parent, false);
                slot.SetSlotName("DeckCoinSlot" + slots.Count.ToString());
                slots.Add(slot);
            }

            Metadata.WantedRank curRank = Metadata.WantedRank.CurWantedRank(UserDataManager.Instance.WantedPoint);

            ArrayList spells = TableDataManager.GetMetadatas<Metadata.Spell>();
            for (int i = 0; i < spells.Count; i++)
            {
                Metadata.Spell spell = spells[i] as Metadata.Spell;
                // Spells unlock by wanted rank: a spell is listed when its Lv is not above the
                // rank Id, e.g. rank Id 3 lists spells of Lv 1 to 3.
                if (spell.Lv > curRank.Id)
                {
                    continue;
                }
                UIInGameSpellSlot slot = UnityEngine.Object.Instantiate<UIInGameSpellSlot>(slotPrefab_Spell);
                slot.Init(spell);
                slot.transform.SetParent(slotPrefab_Spell.transform.parent, false);
                slot.gameObject.SetActive(true);
                slot.SetSlotName("SpellDeckCoinSlot" + spellSlots.Count.ToString());
                spellSlots.Add(slot);
            }

            // Starting at the maximum makes the gauge count down to the real mana over the first
            // ticks.
            CurSpellMana = (int)UserDataManager.Instance.MaxSpellMana;

            // The slots must exist before SetGunpowder, because RefreshCannonCost dims them when
            // the amount is under 100, and InitGunpowder resets the dim flag first.
            RefreshUI();
            InitGunpowder();
            SetGunpowder((int)UserDataManager.Instance.GunpowderCost);

            if (UserDataManager.Instance.UserLevel < Config.OpenLevel.Multishot)
            {
                SlotChange.SetActive(false);
            }

            if (Scene.InGameScene.Instance != null)
            {
                if (Scene.InGameScene.Instance.CurMode == Enums.Ingame.GameMode.RegionBattlePVP)
                {
                    // The exit tip appears only in a fight against another player's ship;
                    // dismissing it starts the plunder timer.
                    if (!Scene.InGameScene.Instance.IsSelf)
                    {
                        PvpExitTip.SetActive(true);
                    }
                }

                if (Scene.InGameScene.Instance.CurMode == Enums.Ingame.GameMode.RegionBattlePVP
                    || Scene.InGameScene.Instance.CurMode == Enums.Ingame.GameMode.RegionReplayPVP)
                {
                    PvpKillGameObj.SetActive(true);
                    // Counted once at the start and never recounted, so later enemy losses lower
                    // PvpKill but not this total; null entries and other teams are skipped.
                    PvpKillMax = 0;
                    List<Character> enemys = Scene.InGameScene.Instance.enemyShip.naviStage.charactersInNaviStage;
                    for (int i = 0; i < enemys.Count; i++)
                    {
                        if (enemys[i] == null)
                        {
                            continue;
                        }

                        if (enemys[i].GetCurTeam() == Enums.Pirate.Team.Enemy)
                        {
                            PvpKillMax += 1;
                        }
                    }



                }

            }


            ShowDeck();
        }

        /// <summary>
        /// Closing the tip is what starts the plunder countdown.
        /// </summary>
        public void OffPvpExitTip()
        {
            PvpExitTip.SetActive(false);
            InitPlunder();
        }

        public void SpellResetSelect()
        {
            int cnt = spellSlots.Count;
            for (int i = 0; i < cnt; i++)
            {
                spellSlots[i].DisSelected();
            }
        }

        /// <summary>
        /// Hides the cannon, fever and PvP controls that ground fights do not use.
        /// </summary>
        public void InitGround()
        {
            SlotChange.SetActive(false);
            CannonCost.SetActive(false);
            FeverGameObj.SetActive(false);
            PvpKillGameObj.SetActive(false);
        }

        /// <summary>
        /// Builds the deck from the Colosseum preset's card data instead of ship characters, unless
        /// Init already made the ship crew's slots. If there is no preset, the deck stays empty.
        /// </summary>
        public void InitColosseum(string nick)
        {
            List<Data.Card> curDatas = new List<Data.Card>();

            // Overwritten by TryGetValue when a preset exists; the loop runs only while no ship
            // deck has been built.
            Schema.Data.Preset preset = new Schema.Data.Preset();
            if (CurrentShip == null && UserDataManager.Instance.ShipPresets.TryGetValue(ShipPresetType.Colosseum, out preset))
            {
                List<Schema.Data.Preset.ShipChracter> chars = preset.Characters;
                for (int i = 0; i < chars.Count; i++)
                {
                    SchemaDataMatch<Schema.Data.Character, Data.Card> one = UserDataManager.Instance.GetCharacterData(chars[i].uid);
                    curDatas.Add(one.Data);
                }
            }


            foreach (var data in curDatas)
            {
                UIInGameDeckSlot slot = UnityEngine.Object.Instantiate<UIInGameDeckSlot>(slotPrefab);
                slot.Init(data);
                slot.transform.SetParent(slotPrefab.transform.parent, false);
                slot.SetSlotName("DeckCoinSlot" + slots.Count.ToString());
                slots.Add(slot);
            }

            // Same order as Init: slots first, then gunpowder, so the dimming under 100 reaches
            // the new slots.
            RefreshUI();
            InitGunpowder();
            SetGunpowder((int)UserDataManager.Instance.GunpowderCost);
            SlotChange.SetActive(false);
            CannonCost.SetActive(false);
            ColosseumScore.SetActive(true);
            FeverGameObj.SetActive(false);
            PvpKillGameObj.SetActive(false);

            enemyNick.text = nick;
            allyNick.text = UserDataManager.Instance.UserName;
        }

        /// <summary>
        /// A score of n lights the first n of eight pips on each side, e.g. allyScore 3 lights
        /// entries 0 to 2; scores of 8 or more light all, and 0 or below lights none.
        /// </summary>
        public void ColosseumUpdate(int allyScore, int enemyScore)
        {
            for (int i = 0; i < 8; i++)
            {
                ColoAllyGuage[i].SetActive(i < allyScore);
                ColoEnemyGuage[i].SetActive(i < enemyScore);
            }
        }

        public void ShowStarPanel()
        {
            StarPanel.SetActive(true);
        }


        public void SetStarCnt(int cnt)
        {
            for (int i = 0; i < StarList.Length; i++)
            {
                if (i < cnt)
                {
                    StarList[i].SetActive(true);
                }
                else
                {
                    StarList[i].SetActive(false);
                }
            }
        }




        /// <summary>
        /// Colosseum and Arena hide the auto play button; in every mode the off indicator follows
        /// the SuperAutoPlay flag.
        /// </summary>
        public void ActiveAutoPlay()
        {
            if (Scene.InGameScene.Instance != null && Scene.InGameScene.SceneOption != null && (Scene.InGameScene.SceneOption.Mode == Enums.Ingame.GameMode.Colosseum || Scene.InGameScene.SceneOption.Mode == Enums.Ingame.GameMode.Arena))
            {
                autoPlayOn.SetActive(false);
                autoPlayOff.SetActive(GlobalSave.Instance.SuperAutoPlay);
            }
            else
            {
                autoPlayOn.SetActive(true);
                autoPlayOff.SetActive(GlobalSave.Instance.SuperAutoPlay);
            }
        }

        public void OnAutoPlay()
        {
            // When super auto play is on, it is switched off and its panel hidden before the
            // scene's auto play toggle runs; otherwise only the scene toggle runs.
            if (GlobalSave.Instance.SuperAutoPlay)
            {
                UIManager.Instance.Hide<AutoPlayPanel>();
                GlobalSave.Instance.SuperAutoPlay = false;
                autoPlayOff.SetActive(GlobalSave.Instance.SuperAutoPlay);
                Scene.InGameScene.Instance.OnAutoPlay();
            }
            else
            {
                Scene.InGameScene.Instance.OnAutoPlay();
            }
        }

        public void SetTipText(Metadata.Text txt)
        {
            TipText.Init(txt);
        }

        public void ShowBackButton(bool active)
        {
            backButton.SetActive(active);
        }

        /// <summary>
        /// Called every FixedUpdate and by each filter handler, so slot visibility follows
        /// character state without explicit calls.
        /// </summary>
        public override void RefreshUI()
        {
            RefreshDeck();
        }

        public void Clear()
        {
            ClearDeck();
        }

        /// <summary>
        /// All gauge steps are counted per physics tick, so their speed follows the fixed timestep
        /// rather than the frame rate.
        /// </summary>
        private void FixedUpdate()
        {
            RefreshUI();

            GunpowderUpdate();

            SpellManaUpdate();
            FeverUpdate();
            PvpKillGuageUpdate();

            UpdatePlunder();

            if (cannon != null)
            {
                // Requires Init to have set cannon; before that the count is left as it was.
                SlotCnt.SetNum(cannon.GetSelectedCharacterSize());
            }

            ShowBackButton(GlobalSave.Instance.ScriptShowBackBtn);

            for (int i = 0; i < chattingNewMarks.Length; i++)
            {
                if (chattingNewMarks[i] == null)
                {
                    continue;
                }

                chattingNewMarks[i].SetActive(ChattingPanel.HaveNewChatting);
            }
        }

        /// <summary>
        /// Seconds until the deadline, negative once it has passed; 10000 means no countdown is
        /// running.
        /// </summary>
        public double GetLeftPlunderTime()
        {
            if (!isPlunder)
            {
                return 10000;
            }

            return (BeginTime - DateTime.Now).TotalSeconds;
        }

        public void InitPlunder()
        {
            PlunderPanel.SetActive(true);
            isPlunder = true;
            BeginTime = System.DateTime.Now;
            // E.g. a limit of 600 puts the deadline ten minutes from now; calling this again moves
            // the deadline.
            BeginTime = BeginTime.AddSeconds(Config.WorldmapPvP.Timelimit);
        }

        public void UpdatePlunder()
        {
            if (!isPlunder)
            {
                return;
            }

            // TimeSpan Minutes and Seconds are components, e.g. 150 s left gives 2 and 30 for the
            // text.
            TimeSpan Time = BeginTime - System.DateTime.Now;
            leftTimeText.text = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 471)).GetSubstituteText(Time.Minutes, Time.Seconds);

            // Colour turns yellow at 180 s or less and red at 60 s or less; above 180 s the text
            // keeps its current colour.
            if (Time.TotalSeconds <= 60.0)
            {
                leftTimeText.color = Color.red;
            }
            else if (Time.TotalSeconds <= 180.0)
            {
                leftTimeText.color = Color.yellow;
            }

            // Expiry is checked every tick, so isClosed makes Back run only on the first tick past
            // the deadline.
            if (Time.TotalSeconds <= 0.0)
            {
                if (isClosed)
                {
                    return;
                }

                isClosed = true;
                // Time is up: the fight ends unwon, as a withdrawal ends it.
                Back();
            }
        }


        #region Gunpowder Pride

        /// <summary>
        /// Only moves the target; GunpowderUpdate animates the shown amount toward it.
        /// </summary>
        public void SetDestGunpowder(int g)
        {
            destGunpowder = g;
        }

        public void SetGunpowder(int g)
        {
            // Jumps the shown amount and the target together, with no animation, and redraws at
            // once.
            destGunpowder = curGunpowder = g;
            RefreshCannonCost(curGunpowder);
        }

        public void GunpowderFireAni()
        {
            // gunpowderAni stays null until InitGunpowder has run.
            if (gunpowderAni != null)
            {
                gunpowderAni.Play("GunpowderIconFire", 0);
            }
        }

        public GameObject GetGunPowder()
        {
            return GunpowderIcon;
        }

        public GameObject GetFeverObj()
        {
            return FeverGameObj;
        }

        #endregion

        private void SpellManaUpdate()
        {
            // Moves one unit per tick, e.g. shown 10 and real 7 give 9, 8, 7 over three ticks.
            if (CurSpellMana > (int)UserDataManager.Instance.SpellMana)
            {
                CurSpellMana -= 1;
            }
            if (CurSpellMana < (int)UserDataManager.Instance.SpellMana)
            {
                CurSpellMana += 1;
            }

            // Redraws only when the shown value changed, to avoid setting the gauge and digits
            // every tick.
            if (CurSpellMana == prevSpellMana)
            {
                return;
            }

            prevSpellMana = CurSpellMana;
            SpellGuage.fillAmount = (float)CurSpellMana / (float)UserDataManager.Instance.MaxSpellMana;
            SpellMana.SetNum(CurSpellMana);
            SpellManaMax.SetNum((int)UserDataManager.Instance.MaxSpellMana);
        }

        public void OnFeverAni()
        {
            FeverAni.Play("FeverAni", 0);
        }

        private void FeverUpdate()
        {
            // Closes 20% of the gap per tick, e.g. from 0 toward 50 it goes 10, 18, 24.4; a
            // FeverCnt of 100 fills the gauge.
            Fever = Fever + ((int)UserDataManager.Instance.FeverCnt - Fever) * 0.2f;
            FeverGuage.fillAmount = Fever / 100;

            if (UserDataManager.Instance.FeverBool == 0)
            {
                FeverGuage.color = Color.white;
                FeverEffect.SetActive(false);
            }
            else
            {
                FeverGuage.color = Color.red;
                FeverEffect.SetActive(true);

                Vector3 vec = FeverEffect.transform.localPosition;
                float fill = FeverGuage.fillAmount;
                // Keeps the effect at the gauge's fill edge: fill 0 puts it at x -50, fill 0.5 at
                // 0 and fill 1 at 50.
                vec.x = -50 + (100 * fill);
                FeverEffect.transform.localPosition = vec;
            }
        }

        private void PvpKillGuageUpdate()
        {
            // Only the two region PvP modes have a kill gauge; other modes return before reading
            // the enemy ship.
            if (Scene.InGameScene.Instance.CurMode != Enums.Ingame.GameMode.RegionBattlePVP && Scene.InGameScene.Instance.CurMode != Enums.Ingame.GameMode.RegionReplayPVP)
            {
                return;
            }

            PvpKill = 0;

            List<Character> enemys = Scene.InGameScene.Instance.enemyShip.naviStage.charactersInNaviStage;
            for (int i = 0; i < enemys.Count; i++)
            {
                if (enemys[i] == null)
                {
                    continue;
                }

                if (enemys[i].GetCurTeam() == global::Enums.Pirate.Team.Enemy)
                {
                    PvpKill += 1;
                }
            }

            // Fill is the share of starting enemies gone, e.g. 3 left of 8 gives 0.625, which is
            // above 0.5, so the perfect mark shows instead of the win mark.
            PvpKillGuage.fillAmount = 1 - (PvpKill / PvpKillMax);

            if (PvpKillGuage.fillAmount > 0.5f)
            {
                PvpPerfect.SetActive(true);
                PvpWin.SetActive(false);
            }
            else
            {
                PvpPerfect.SetActive(false);
                PvpWin.SetActive(true);
            }
        }

        private void GunpowderUpdate()
        {
            if (destGunpowder != curGunpowder)
            {
                // Rises by 3 while more than 3 below the target and by 1 after that, e.g. 100
                // toward 107 goes 103, 106, 107. Falls by 5 while more than 5 above and by 1 after
                // that, e.g. 120 toward 107 goes 115, 110, 109, 108, 107.
                if (destGunpowder > curGunpowder)
                {
                    if (destGunpowder > curGunpowder + 3)
                    {
                        curGunpowder += 3;
                    }
                    else
                    {
                        curGunpowder += 1;
                    }
                    // The icon animation plays only on rises, once per step.
                    if (gunpowderAni != null)
                    {
                        gunpowderAni.Play("GunpowderIcon", 0);
                    }
                }
                else
                {
                    if (destGunpowder < curGunpowder - 5)
                    {
                        curGunpowder -= 5;
                    }
                    else
                    {
                        curGunpowder -= 1;
                    }
                }
                RefreshCannonCost(curGunpowder);
            }
        }

        public void InitGunpowder()
        {
            foreach (UnityEngine.GameObject go in backGunPowder)
            {
                go.SetActive(false);
            }
            // One background pip per full 100, e.g. a maximum of 450 shows four pips; integer
            // division drops the remainder.
            int maxPirde = (int)UserDataManager.Instance.MaxGunpowder / 100;

            for (int i = 0; i < maxPirde; i++)
            {
                // Pips beyond the list are ignored by returning from the method.
                if (i >= backGunPowder.Count)
                {
                    return;
                }
                backGunPowder[i].SetActive(true);
            }

            disableChacaters = false;

            // Must run before the fire and rise animations can play; until then gunpowderAni is
            // null.
            gunpowderAni = GunpowderIcon.GetComponent<Animator>();
        }

        public void RefreshCannonCost(int cost)
        {



            // All pips are turned off first, so pips above the current amount stay hidden.
            for (int i = 0; i < listGunpowder.Count; i++)
            {
                listGunpowder[i].SetActive(false);
            }

            // Full pips come from cost / 100; cost 250 gives two full gold pips, and pip 2 below
            // gets fill 0.5.
            int c = cost / 100;
            for (int i = 0; i < c; i++)
            {
                if (listGunpowder.Count <= i)
                {
                    continue;
                }

                listGunpowder[i].SetActive(true);
                var image = listGunpowder[i].GetComponent<Image>();
                image.fillAmount = 1f;
                image.color = new Color(0.98828125f, 0.734375f, 0.24609375f);
            }

            // When cost / 100 reaches the list length there is no partial pip to draw and the
            // marker stays where it was.
            if (c < listGunpowder.Count)
            {
                int fill = cost % 100;

                listGunpowder[c].SetActive(true);
                var image2 = listGunpowder[c].GetComponent<Image>();
                image2.fillAmount = fill * 0.01f;
                image2.color = Color.white;

                // The marker moves under the partial pip and sits at fill * 32 - 25, e.g. fill 0.5
                // puts it at x -9.
                GunpowderNowPos.transform.SetParent(listGunpowder[c].transform);
                Vector3 vec = GunpowderNowPos.transform.localPosition;
                vec.x = (image2.fillAmount * 32) - 25;
                GunpowderNowPos.transform.localPosition = vec;
            }

            // At full gunpowder the marker is hidden, because no pip is partly filled.
            if (cost == UserDataManager.Instance.MaxGunpowder)
            {
                GunpowderNowPos.SetActive(false);
            }
            else
            {
                GunpowderNowPos.SetActive(true);
            }




            // Under 100 the slots are dimmed to 0.6 grey (alpha kept), and at 100 or more they
            // return to white. Every Image under each slot is recoloured, so any tint those images
            // had before is replaced.
            if (cost < 100)
            {
                GunpowderTip.SetActive(visibleGunpowderTip);
                if (disableChacaters == false)
                {
                    for (int i = 0; i < slots.Count; i++)
                    {
                        var go = slots[i];
                        var images = go.GetComponentsInChildren<Image>();

                        foreach (var image in images)
                        {
                            var color = image.color;
                            color.r = 0.6f;
                            color.g = 0.6f;
                            color.b = 0.6f;
                            image.color = color;
                        }
                    }
                }
                disableChacaters = true;
            }
            else
            {
                GunpowderTip.SetActive(false);
                if (disableChacaters == true)
                {
                    for (int i = 0; i < slots.Count; i++)
                    {
                        var go = slots[i];
                        var images = go.GetComponentsInChildren<Image>();

                        foreach (var image in images)
                        {
                            var color = image.color;
                            color.r = 1f;
                            color.g = 1f;
                            color.b = 1f;
                            image.color = color;
                        }
                    }
                }
                disableChacaters = false;
            }
        }

        /// <summary>
        /// Opens an OK/Cancel popup; Back runs only from button 0.
        /// </summary>
        public void OnBackButtonClick()
        {
            var popup = UIManager.Instance.Create<UIPopup>();
            var okPopup = popup.Init(UIPopup.PopupStyle.CommonOkCancel);

            if (Scene.InGameScene.Instance != null && Scene.InGameScene.Instance.IsActivateBattle && Scene.InGameScene.Instance.CurMode == global::Enums.Ingame.GameMode.RegionBattlePVP)
            {
                okPopup.SetText(0, global::Enums.TextCategory.System, 87);
            }
            else
            {
                okPopup.SetText(0, global::Enums.TextCategory.System, 87);
            }

            okPopup.AddButtonEvent(0, Back);
        }

        /// <summary>
        /// Always clears super auto play, then picks the next scene from the current mode. The
        /// options for the next scene are built before it loads.
        /// </summary>
        private void Back()
        {
            if (GlobalSave.Instance.SuperAutoPlay)
            {
                GlobalSave.Instance.SuperAutoPlay = false;
            }
            if (Scene.InGameScene.Instance.CurMode == Enums.Ingame.GameMode.Hgihkurd)
            {
                Scene.PortScene.Option option = new Scene.PortScene.Option();

                SceneManager.Instance.LoadScene<Scene.PortScene>(option);
            }
            else if (Scene.InGameScene.Instance.CurMode == Enums.Ingame.GameMode.Colosseum || Scene.InGameScene.Instance.CurMode == Enums.Ingame.GameMode.Arena)
            {
                Scene.PortScene.Option option = new Scene.PortScene.Option();
                option.colosseumPopup = true;
                SceneManager.Instance.LoadScene<Scene.PortScene>(option);
            }
            else if (Scene.InGameScene.Instance.CurMode == Enums.Ingame.GameMode.PlunderTreasure || Scene.InGameScene.Instance.CurMode == Enums.Ingame.GameMode.PlunderSearch)
            {
                // A fresh SceneOption replaces the current one before the in-game scene reloads in
                // PlunderFree mode, and LoadScene gets null.
                Scene.InGameScene.SceneOption = new Scene.InGameScene.Option();
                Scene.InGameScene.SceneOption.PlunderFree = new Scene.InGameScene.Option.PlunderFreeOption();
                Scene.InGameScene.SceneOption.Mode = Enums.Ingame.GameMode.PlunderFree;
                Scene.InGameScene.SceneOption.IniterType = typeof(Scene.InGameScene.PlunderFreeInietr);
                SceneManager.Instance.LoadScene<Scene.InGameScene>(null);

            }
            else
            {
                // Fights the player runs on their own map return to the map tool in client mode,
                // and the current scene type is recorded as the one to come back to.
                if (Scene.InGameScene.Instance.IsSelf)
                {
                    Scene.MapToolScene.Option option = new Scene.MapToolScene.Option();
                    Scene.MapToolScene.RunType = Scene.MapToolScene.ApllicationRunType.ClientMode;
                    Scene.MapToolScene.PrevScene = SceneManager.Instance.CurrentScene.GetType();

                    SceneManager.Instance.LoadScene<Scene.MapToolScene>(option);
                }
                else
                {
                    // Leaving a live PvP fight counts as a loss. The withdraw action is written
                    // into the replay before the replay is serialized and sent with Win false and
                    // 0 stars (a friendly match sends only its end). The mode is then set to
                    // Unknown, so a later Back call takes the world map branch.
                    if (Scene.InGameScene.Instance.CurMode == Enums.Ingame.GameMode.RegionBattlePVP && Scene.InGameScene.Instance.IsActivateBattle)
                    {
                        //강제 전멸처리..나오면은..
                        UILose panelLose = UIManager.Instance.Show<UILose>();
                        panelLose.InitFail(Enums.Ingame.FailType.Fail);
                        ReplayManager.Instance.SaveAction(Replay.ActionType.Withdraw, 0, 0, 0, 0, 0); //지휘관..도망간당.
                        if (Scene.InGameScene.Instance.IsFriendly())
                            Galrolio.Network.Write(new Message.Module.Play.ExhibitionMatchClear());
                        else
                        Galrolio.Network.Write<Message.Module.Play.WorldPvPClearEx>(new Message.Module.Play.WorldPvPClearEx
                        {
                            Win = false,
                            Idx = GlobalSave.Instance.pvpIdx,
                            Region = GlobalSave.Instance.pvpRegion,
                            Replay = ReplayManager.Instance.ToServerReplay(Scene.InGameScene.SceneOption.PVP.pvpEnemyPreset),
                            Stars = 0
                        });

                        // Back does not load a scene on this path; the panel is hidden and the
                        // lose panel stays up.
                        UIManager.Instance.Hide<InGameDeckPanel>();
                        Scene.InGameScene.Instance.CurMode = Enums.Ingame.GameMode.Unknown;
                    }
                    else
                    {
                        // A replay left part-way leaves none of its actions to the next fight.
                        ReplayManager.Instance.ClearAction();
                        SceneManager.Instance.LoadScene<Scene.WorldmapScene>();
                    }
                }
            }
        }

        public void OnCannonClick()
        {
            // Finds the cannon in the scene each time instead of using the cannon field, which
            // this local hides.
            CharacterCannon cannon = GameObject.FindObjectOfType<CharacterCannon>();
            cannon.Selected();
        }

        public void OnMoveClick()
        {
            var ig = Scene.InGameScene.Instance;

            // Does nothing outside the in-game scene; otherwise the camera goes back to its
            // previous view.
            if (ig == null)
            {
                return;
            }

            CameraManager.Instance.RollbackCurCamera();
        }

        public void OnCannonRelease()
        {

        }

        public void OnCannonSelected()
        {

        }

        public void OnCannonPressed()
        {

        }

        public void ClassEastereggCnt()
        {
            // The egg appears on the 21st call; the count then restarts, so it reappears after
            // another 21 calls.
            class_eastereggCnt++;

            if (class_eastereggCnt > 20)
            {
                class_eastereggCnt = 0;

                classEasterEgg.SetActive(true);
            }
        }

        public void OnAskBtn()
        {
            // Only region battles with normal options have an enemy to show; other modes return
            // silently.
            if (Scene.InGameScene.SceneOption == null)
            {
                return;
            }

            if (Scene.InGameScene.SceneOption.RegionBattleNormal == null)
            {
                return;
            }

            var popup = UIManager.Instance.Show<StarShipInfoPanel>();
            popup.Init(Scene.InGameScene.SceneOption.RegionBattleNormal.CurrentRegionEnemy);

        }

        public void ClearDeck()
        {
            // Removes deck slots only; spell slots are kept.
            foreach (var slot in slots)
            {
                GameObject.Destroy(slot.gameObject);
            }

            slots.Clear();
        }

        public void RefreshDeck()
        {
            // Every filter toggle but All is first disabled and greyed. The loop below re-enables
            // a toggle for each colour, and for Favorite, that has at least one candidate slot.
            for (int i = 0; i < cullingToglles.Length; ++i)
            {
                if (i == (int)CullingType.All)
                {
                    continue;
                }

                cullingToglles[i].interactable = false;
                cullingImages[i].material = grayscaleMaterial;
            }

            for (int i = 0; i < slots.Count; ++i)
            {
                UIInGameDeckSlot slot = slots[i];

                // For a ship deck, a slot is hidden when it has no character, the character is on
                // the cannon, is dead, or stands in a sector of another stage.
                if (slot.Character == null && CurrentShip != null)
                {
                    slot.gameObject.SetActive(false);
                    continue;
                }

                if (slot.Character != null && slot.Character.GetIsFiring())
                {
                    slot.gameObject.SetActive(false);
                    continue;
                }

                if (slot.Character != null && (slot.Character.IsLive == false))
                {
                    slot.gameObject.SetActive(false);
                    continue;
                }

                if (CurrentShip != null)
                {
                    NaviSector currentSector = slot.Character.GetCurSector();
                    // A character with no sector yet keeps its slot.
                    if (currentSector != null && slot.Character.GetCurSector().parentStage != CurrentShip.naviStage)
                    {
                        slot.gameObject.SetActive(false);
                        continue;
                    }
                }
                else
                {
                    // For a card deck, Colosseum and Arena show only cards whose UID is in the
                    // ally list. If the options or that list are missing, the slot is skipped and
                    // keeps its current active state.
                    if (Scene.InGameScene.Instance.CurMode == Enums.Ingame.GameMode.Colosseum)
                    {
                        if (Scene.InGameScene.SceneOption == null)
                        {
                            continue;
                        }

                        if (Scene.InGameScene.SceneOption.colo == null)
                        {
                            continue;
                        }

                        if (Scene.InGameScene.SceneOption.colo.Character_Ally == null)
                        {
                            continue;
                        }

                        int sameCnt = Scene.InGameScene.SceneOption.colo.Character_Ally.Count;

                        bool sameCheck = false;
                        for (int k = 0; k < sameCnt; k++)
                        {
                            if (Scene.InGameScene.SceneOption.colo.Character_Ally[k].GetUID() == slot.Data.schemadata.UID)
                            {
                                sameCheck = true;
                            }
                        }

                        if (sameCheck == false)
                        {
                            slot.gameObject.SetActive(false);
                            continue;
                        }
                    }

                    else if (Scene.InGameScene.Instance.CurMode == Enums.Ingame.GameMode.Arena)
                    {
                        if (Scene.InGameScene.SceneOption == null)
                        {
                            continue;
                        }

                        if (Scene.InGameScene.SceneOption.arena == null)
                        {
                            continue;
                        }

                        if (Scene.InGameScene.SceneOption.arena.Character_Ally == null)
                        {
                            continue;
                        }

                        int sameCnt = Scene.InGameScene.SceneOption.arena.Character_Ally.Count;

                        bool sameCheck = false;
                        for (int k = 0; k < sameCnt; k++)
                        {
                            if (Scene.InGameScene.SceneOption.arena.Character_Ally[k].GetUID() == slot.Data.schemadata.UID)
                            {
                                sameCheck = true;
                            }
                        }

                        if (sameCheck == false)
                        {
                            slot.gameObject.SetActive(false);
                            continue;
                        }
                    }

                    else if (UserDataManager.Instance.BoardingCharacterDatas.ContainsKey(slot.Data.schemadata.UID) == false)
                    {
                        slot.gameObject.SetActive(false);
                        continue;
                    }
                }

                // Toggles are enabled by every candidate, including those the active filter hides,
                // so a filter can be switched to even while it shows nothing else.
                CullingType type = GetCullingTypeFromData(slot.Data);
                cullingToglles[(int)type].interactable = true;
                cullingImages[(int)type].material = null;

                if (slot.Data.schemadata.Favorite)
                {
                    cullingToglles[(int)CullingType.Favorite].interactable = true;
                    cullingImages[(int)CullingType.Favorite].material = null;
                }

                if (IsCulledPirate(slot.Data))
                {
                    slot.gameObject.SetActive(false);
                }
                else
                {
                    slot.gameObject.SetActive(true);
                }
            }

            // When the active filter has no candidates left, the All toggle is turned on.
            if (cullingToglles[(int)culling].interactable == false)
            {
                cullingToglles[(int)CullingType.All].isOn = true;
            }
        }

        public void ShowDeck()
        {
            // The tip shows only at user level 1 or below.
            if (UserDataManager.Instance.UserLevel <= 1)
            { //1레벨에만 팁밥.
                Tip.SetActive(true);
            }

            // Clip names run opposite: the deck plays InGameDeck_Return when shown, while the
            // spell deck plays InGameDeck, and only in RegionBattlePVP.
            moveButton.SetActive(false);
            if (isShowDeck == false)
            {
                isShowDeck = true;
                deckAnimator.Play("InGameDeck_Return");
                if (Scene.InGameScene.Instance.CurMode == Enums.Ingame.GameMode.RegionBattlePVP)
                {
                    spelldeckAnimator.Play("InGameDeck");
                }
            }
            // OnSpell(-1) passes the Spell.Type with value 0, and every spell slot is then
            // deselected.
            OnSpell(-1);
            SpellResetSelect();
        }

        public void HideDeck()
        {
            Tip.SetActive(false);
            // The move button only exists in Normal cannon mode.
            if(ClientOption.Instance.cannonMode == Enums.Ingame.CannonMode.Normal)
            {
                moveButton.SetActive(true);
            }
            if (isShowDeck == true)
            {
                isShowDeck = false;
                deckAnimator.Play("InGameDeck");
                if (Scene.InGameScene.Instance.CurMode == Enums.Ingame.GameMode.RegionBattlePVP)
                {
                    spelldeckAnimator.Play("InGameDeck_Return");
                }
            }
        }

        public CullingType GetCullingTypeFromData(Data.Card data)
        {
            // Classes pair up into four colours; a class not listed maps to All.
            switch (data.metadata.Class)
            {
                case Enums.CardMeta.ClassType.Sword:
                    return CullingType.Red;
                case Enums.CardMeta.ClassType.Pistol:
                    return CullingType.Red;
                case Enums.CardMeta.ClassType.Lance:
                    return CullingType.Blue;
                case Enums.CardMeta.ClassType.Rifle:
                    return CullingType.Blue;
                case Enums.CardMeta.ClassType.Hammer:
                    return CullingType.Green;
                case Enums.CardMeta.ClassType.HeavyGun:
                    return CullingType.Green;
                case Enums.CardMeta.ClassType.Normal:
                    return CullingType.Gray;
                case Enums.CardMeta.ClassType.Range:
                    return CullingType.Gray;
                default:
                    return CullingType.All;
            }
        }

        /// <summary>
        /// Culled means hidden. It reads the slot's card, so card slots with no pirate (Colosseum and
        /// Arena) are filtered too. The Favorite filter reads pirate.schemadata, and the class filters
        /// map pirate through GetCullingTypeFromData; a class outside the switch maps to All,
        /// so it is hidden under every class filter and shown only under All.
        /// </summary>
        private bool IsCulledPirate(Data.Card pirate)
        {

            if (culling == CullingType.All)
            {
                return false;
            }

            if (culling == CullingType.Favorite)
            {
                return (pirate.schemadata.Favorite == false);
            }

            if (GetCullingTypeFromData(pirate) != culling)
            {
                return true;
            }

            return false;
        }

        public void ShowSimpleInfo(Data.Card data)
        {
            // Scrolling is disabled while the info popup is open; HideSimpleInfo turns it back on.
            ScrollRect.enabled = false;
            IsOpendInfo = true;
            var popup = UIManager.Instance.Show<SimpleCardInfoPanel>();
            popup.Init(data, SimpleCardInfoPanel.CloseTypeEnum.Nothing, SimpleCardInfoPanel.PosType.Top);
        }

        public void HideSimpleInfo()
        {
            ScrollRect.enabled = true;
            IsOpendInfo = false;
            SimpleCardInfoPanel.Close();
        }

        /// <summary>
        /// Each filter handler ignores toggle-off events and a repeat of the active filter, so only
        /// switching on a new filter sets culling and refreshes the deck.
        /// </summary>
        public void OnClickAllCulling(bool isToggle)
        {
            if (isToggle == false)
            {
                return;
            }

            if (culling == CullingType.All)
            {
                return;
            }

            culling = CullingType.All;

            RefreshUI();
        }

        public void OnClickRedCulling(bool isToggle)
        {
            if (isToggle == false)
            {
                return;
            }

            if (culling == CullingType.Red)
            {
                return;
            }

            culling = CullingType.Red;

            RefreshUI();
        }

        public void OnClickBlueCulling(bool isToggle)
        {
            if (isToggle == false)
            {
                return;
            }

            if (culling == CullingType.Blue)
            {
                return;
            }

            culling = CullingType.Blue;

            RefreshUI();
        }

        public void OnClickGreenCulling(bool isToggle)
        {
            if (isToggle == false)
            {
                return;
            }

            if (culling == CullingType.Green)
            {
                return;
            }

            culling = CullingType.Green;

            RefreshUI();
        }

        public void OnClickGrayCulling(bool isToggle)
        {
            if (isToggle == false)
            {
                return;
            }

            if (culling == CullingType.Gray)
            {
                return;
            }

            culling = CullingType.Gray;

            RefreshUI();
        }

        public void OnClickFavoriteCulling(bool isToggle)
        {
            if (isToggle == false)
            {
                return;
            }

            if (culling == CullingType.Favorite)
            {
                return;
            }

            culling = CullingType.Favorite;

            RefreshUI();
        }

        public void OnSpell(int id)
        {
            // The id is cast and then shifted by one, e.g. id 2 gives the Spell.Type with value 3.
            Scene.InGameScene.Instance.OnSpellClick((Spell.Type)id + 1);
        }
    }
}
