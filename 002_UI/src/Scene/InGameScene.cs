/*
 * Runs one battle between the player's ship and an enemy ship. OnSceneStart reads the static
 * SceneOption and builds both ships through the Initer it names, then sets up replay recording,
 * the camera and the panels for the mode. After that, FixedUpdate ticks the fight each physics
 * step: auto play first, then the coin score and colosseum pips, then CheckBattleEnd. EndBattle
 * sends the message for the mode and shows the clear or lose panel, and ResumeBattle can return to
 * Battle from End. The state field gates input: taps, spells and the per-step checks act only in
 * Battle, and dance presses only in Dance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UI;

namespace Scene
{
    /// <summary>
    /// Battle scene. The caller fills the static SceneOption (mode and initer type) before loading
    /// it; the initer names the two ships. The player's ship is on the left and its crew is the
    /// deck of the cannon; pirates fired onto the enemy ship fight its crew there. The battle is
    /// won when no enemy is left, and lost when nobody fights on the enemy ship and no shot is
    /// left (gunpowder or crew).
    /// </summary>
    public class InGameScene : ShipScene<InGameScene, InGameScene.Option>
    {
        /// <summary>
        /// Start is before the battle (the crew idles), End after it.
        /// </summary>
        public enum GameState
        {
            /// <summary>
            /// Battle is the only state in which taps, spells, auto play and the end check act.
            /// </summary>
            Start,
            Battle,
            /// <summary>
            /// While in Dance, FixedUpdate only advances danceTime and drops finished notes, and
            /// only DanceLeft and DanceRight presses are scored.
            /// </summary>
            Dance,
            End,
        }

        public enum GroundBattleState
        {
            Walk,
            Battle,
        }

        /// <summary>
        /// Each ship is centred at plus or minus half of its length plus this gap: with lengths 30
        /// and 20, the player's ship sits at x -21 and the enemy's at x 16.
        /// </summary>
        const float ShipGap = 12f;
        /// <summary>
        /// Seconds of fixed-step time between auto shots. The timer only runs while a shot is
        /// possible.
        /// </summary>
        const float AutoPlayPeriod = 1.5f;

        /// <summary>
        /// Shared by every battle. ResourceManagerNew.Load fills only fields that are still null,
        /// so loading it again at each scene start fetches only what is missing.
        /// </summary>
        public static EffectAssetBundle EffectAssetBundles = new EffectAssetBundle();

        [SerializeField]
        public ShipMap myShip;
        [SerializeField]
        public ShipMap enemyShip;
        [SerializeField]
        private UserController userController;
        /// <summary>
        /// Given to CameraManager.SetCameraLimit as x from -60 to 60 and y from -15 to 35.
        /// </summary>
        [SerializeField]
        private Rect CamLimit = new Rect(-60, -15, 120, 50);

        /// <summary>
        /// When true, FixedUpdate skips the whole battle tick and IsFirePossible is false, but
        /// state stays Battle.
        /// </summary>
        public bool StopCombat = false;
        /// <summary>
        /// Copied from SceneOption.Mode at scene start. Setting it to Unknown during Battle ends
        /// the fight on the next FixedUpdate without EndBattle.
        /// </summary>
        public Enums.Ingame.GameMode CurMode = Enums.Ingame.GameMode.Unknown;
        public GroundBattleState groundState = GroundBattleState.Walk;
        /// <summary>
        /// Set only once OnSceneStart has built the ships and panels.
        /// </summary>
        public bool LoadComplete = false;
        public bool tutorialGunpowder = false;
        public bool IsSelf = false;
        /// <summary>
        /// True while the fight runs. Both ways of leaving Battle clear it, and ResumeBattle sets
        /// it again.
        /// </summary>
        public bool IsActivateBattle = false;

        private GameState state = GameState.Start;
        private bool autoPlay = false;
        /// <summary>
        /// Fixed-step seconds since the last auto shot, reset by each shot and by every
        /// SetAutoPlay.
        /// </summary>
        private float autoPlayTime = 0f;
        /// <summary>
        /// The last pirate loaded by a tap. Auto play loads pirates without changing it.
        /// </summary>
        private Character pickMyCard;
        private float danceTime = 0f;
        /// <summary>
        /// The enemy crew count right after the ships are made. It is the baseline for both the
        /// coin score and the colosseum takedowns.
        /// </summary>
        private int coinEnemies = 0;
        /// <summary>
        /// The player's crew at the start, set only in the colosseum or a friendly match.
        /// </summary>
        private int coloAllies = 0;
        /// <summary>
        /// Notes still open in the dance. FixedUpdate removes each one whose EndCheck passes.
        /// </summary>
        private List<DanceNote> danceNotes = new List<DanceNote>();

        /// <summary>
        /// A ship scene needs these managers; a scene loaded on its own makes the missing ones
        /// (under it; the pool and the replay keeper at the root).
        /// </summary>
        internal static void MakeManagers(Transform scene)
        {
            // Each manager is made only when its Instance is null, so managers already present
            // from an earlier scene are kept. The camera made here is orthographic, as
            // SetOrthoSize in OnSceneStart expects.
            if (CameraManager.Instance == null)
            {
                GameObject cam = NewChild(scene, "Main Camera");
                cam.AddComponent<Camera>().orthographic = true;
                cam.AddComponent<CameraManager>();
            }
            if (NaviManager.Instance == null) NewChild(scene, "NaviManager").AddComponent<NaviManager>();
            if (AStarManager.Instance == null) NewChild(scene, "AStarManager").AddComponent<AStarManager>();
            if (CharacterManager.Instance == null) NewChild(scene, "CharacterManager").AddComponent<CharacterManager>();
            if (MapObjectManager.Instance == null) NewChild(scene, "MapObjectManager").AddComponent<MapObjectManager>();
            if (DecoManager.Instance == null) NewChild(scene, "DecoManager").AddComponent<DecoManager>();
            if (Effect.EffectManager.Instance == null) NewChild(scene, "EffectManager").AddComponent<Effect.EffectManager>();
            // The pool is made with no parent, so it is not tied to the scene's transform.
            if (CharacterPool.Instance == null) new GameObject("CharacterPool").AddComponent<CharacterPool>();
            if (ReplayManager.Instance == null)
            {
                GameObject replay = new GameObject("ReplayManager");
                // DontDestroyOnLoad keeps the replay keeper alive through later scene loads, so a
                // recorded fight is still held after this scene is gone.
                DontDestroyOnLoad(replay);
                replay.AddComponent<ReplayManager>();
            }
        }

        private static GameObject NewChild(Transform parent, string name)
        {
            GameObject go = new GameObject(name);
            // worldPositionStays false keeps the new object's local position at zero, so it sits
            // at the scene root's origin.
            go.transform.SetParent(parent, false);
            return go;
        }

        #region Base
        public override void Init(Base.Option option, Resource resource)
        {
            // Callers set SceneOption before loading and pass no option.
            base.Init(option, resource);
            // The fallback Option has Mode RegionBattleNormal and no IniterType, so OnSceneStart
            // then uses RegionEnemyIniter.
            if (SceneOption == null)
            {
                SceneOption = new Option();
            }
        }

        public override void OnSceneStart()
        {
            base.OnSceneStart();
            CurMode = SceneOption.Mode;
            IsSelf = SceneOption.IsSelf;
            // Auto play starts on when the saved SuperAutoPlay flag is set. It is off when
            // GlobalSave has no instance.
            autoPlay = GlobalSave.Instance != null && GlobalSave.Instance.SuperAutoPlay;

            // The effect prefabs are loaded before any ship exists, so hits in the first frames
            // find them.
            ResourceManagerNew.Instance.Load(EffectAssetBundles);
            UserDataManager.Instance.BattleSetting();

            // A non-null IniterType must be an Initer subclass with a public parameterless
            // constructor. Otherwise Activator or the cast throws.
            Initer initer = SceneOption.IniterType == null ? new RegionEnemyIniter() : (Initer)Activator.CreateInstance(SceneOption.IniterType);
            SerialData.Ship mine = initer.GetMyShip();
            SerialData.Ship enemy = initer.GetEnemyShip();
            // A fight against a player is recorded from a fresh seed; a replay keeps the seed
            // it was loaded with and records nothing.
            if (ReplayManager.Instance != null && CurMode != Enums.Ingame.GameMode.RegionReplayPVP)
            {
                if (CurMode == Enums.Ingame.GameMode.RegionBattlePVP)
                {
                    // Random.Range with ints excludes its upper bound, so the seed runs from 1 to
                    // int.MaxValue - 1 and is never 0.
                    int seed = UnityEngine.Random.Range(1, int.MaxValue);
                    Util.Random.SetSeed(seed);
                    // The spells' strength is the recorder's level, as the replay sets it.
                    GlobalSave.Instance.PvpSpellUserLv = UserDataManager.Instance.UserLevel;
                    // The recording starts from both ships, the enemy level and rank bonuses, the
                    // seed and the enemy level, so playback can rebuild the same fight.
                    ReplayManager.Instance.InitShipData(mine, enemy, GlobalSave.Instance.RegionEnemyLvPlus, GlobalSave.Instance.RegionEnemyRankPlus, seed, GlobalSave.Instance.pvpEnemyLevel);
                }
                else
                {
                    // Every mode other than the two PVP modes records nothing.
                    ReplayManager.Instance.DontSaveReplay();
                }
            }

            myShip.CreateShip(mine, true);
            enemyShip.CreateShip(enemy, false);
            // Counted right after creation, before any pirate can be lost, so it is the full
            // starting enemy crew.
            coinEnemies = enemyShip.GetCharactersInShip().Count;
            myShip.SetPos(new Vector3(-(myShip.GetShipLength() + ShipGap) * 0.5f, 0f, 0f));
            enemyShip.SetPos(new Vector3((enemyShip.GetShipLength() + ShipGap) * 0.5f, 0f, 0f));
            // The colosseum's crews stay out of the fight until they stand on their decks, then search.
            if (CurMode == Enums.Ingame.GameMode.Colosseum)
            {
                // The loop covers every character in CharacterManager, so both crews get the ready
                // status.
                foreach (Character c in CharacterManager.Instance.CharacterList)
                {
                    c.AddStatusEffect(typeof(StatusEffect.ColosseumReady));
                }
            }
            if (UserDataManager.Instance.CurrentShipMatchDatas != null && myShip.CharacterCannon != null)
            {
                // The cannon is set up from the current ship match data only when such data exists
                // and the ship has a cannon.
                myShip.CharacterCannon.Init(UserDataManager.Instance.CurrentShipMatchDatas.Data);
            }
            // Built after both ships are made, so the navigation grid holds both ships' sectors.
            NaviManager.Instance.BuildQuadTree();

            // The scene's controllers (on userController) woke before the ships were made.
            Controller.CannonController.Refresh();
            Controller.CannonPointController.Refresh();

            // The firing line, from the cannon to the far end of the enemy ship, as the cannon frames it.
            CameraManager.Instance.SetCameraLimit(CamLimit);
            CameraManager.Instance.SetPos(myShip.GetPos());
            CameraManager.Instance.SetOrthoSize(10f);
            // Position and size are set first, then RollbackCurCamera is called.
            CameraManager.Instance.RollbackCurCamera();

            UIManager.Instance.Show<ControllPanel>();
            InGameDeckPanel deckPanel = UIManager.Instance.Show<InGameDeckPanel>();
            // The deck panel is shown before it is given the player's ship, so its pirates come
            // from myShip.
            deckPanel.Init(myShip);
            // The colosseum's panel names the rival and counts each side's takedowns; a friendly match's too.
            if (CurMode == Enums.Ingame.GameMode.Colosseum || IsFriendly())
            {
                coloAllies = myShip.GetCharactersInShip().Count;
                // A friendly match names the rival from friendExhibitionName. The colosseum names
                // it from colo.Nick, so colo must be set in that mode.
                deckPanel.InitColosseum(IsFriendly() ? GlobalSave.Instance.friendExhibitionName : SceneOption.colo.Nick);
            }
            // A replay plays the record by itself: its panel sets the pace and leaves it.
            if (CurMode == Enums.Ingame.GameMode.RegionReplayPVP)
            {
                UIManager.Instance.Show<UIReplayPanel>();
            }

            // A coin ship's battle is coin mode: its panel counts the score that the enemies sunk raise.
            if (IsCoinMode())
            {
                // The stored score is reset before the panel shows 0, so the first FixedUpdate
                // compares sunk enemies against zero.
                GlobalSave.Instance.ResetCoinModeScore();
                UIManager.Instance.Show<CoinModePanel>().RefreshCoin(0);
                // The start of a coin mode run is reported with the region enemy's id.
                Galrolio.Network.Write(new Message.Module.Play.CoinModeStart { Id = SceneOption.RegionBattleNormal.CurrentRegionEnemy.Id });
            }

            // The tutorial battle runs the script of this scene's Tutorial row over the fight.
            if (CurMode == Enums.Ingame.GameMode.Tutorial)
            {
                UserDataManager.Instance.RunTutorial(GetType().Name);
            }

            // These three are set last, so nothing reacts to the battle until the scene is fully
            // built.
            LoadComplete = true;
            IsActivateBattle = true;
            state = GameState.Battle;
        }

        public override void PreSceneExit(Type nextScene, Base.Option nextSceneOption)
        {
            // Leaving ends the fight: the crews taken down with the scene are no result.
            state = GameState.End;
            myShip.Terminate();
            enemyShip.Terminate();
            MapObjectManager.Instance.TerminateAllMapObject();
            CharacterManager.Instance.TerminateAllCharacter();
        }

        public override void TouchEscape()
        {
            InGameDeckPanel deckPanel;
            // Escape reaches the deck panel only while it is shown. Otherwise the key does nothing
            // here.
            if (UIManager.Instance.TryGetPanel(out deckPanel))
            {
                deckPanel.OnClickEscape();
            }
        }
        #endregion

        #region Battle
        public GameState GetState()
        {
            return state;
        }

        public bool IsPVPMode()
        {
            // True for the live PVP fight, its replay, the colosseum and the arena.
            return CurMode == Enums.Ingame.GameMode.RegionBattlePVP || CurMode == Enums.Ingame.GameMode.RegionReplayPVP
                || CurMode == Enums.Ingame.GameMode.Colosseum || CurMode == Enums.Ingame.GameMode.Arena;
        }

        /// <summary>
        /// A friendly match (a player's profile, PlayerInfoPanel.StartAmity, names the rival in
        /// friendExhibitionName): a rival's live fight with nothing at stake, back to the harbour.
        /// </summary>
        public bool IsFriendly()
        {
            // This reads SceneOption.Mode rather than CurMode, so the answer does not change when
            // CurMode is set to Unknown.
            return SceneOption.Mode == Enums.Ingame.GameMode.RegionBattlePVP && GlobalSave.Instance.friendExhibitionName != null;
        }

        public bool IsFirePossible()
        {
            return state == GameState.Battle && !StopCombat;
        }

        public bool GetIsAutoPlay()
        {
            return autoPlay;
        }

        public void SetAutoPlay(bool on)
        {
            // The timer is reset on every toggle, so auto play switched on waits a full
            // AutoPlayPeriod before its first shot.
            autoPlay = on;
            autoPlayTime = 0f;
        }

        public void OnAutoPlay()
        {
            SetAutoPlay(!autoPlay);
        }

        public Character GetPickMyCard()
        {
            return pickMyCard;
        }

        /// <summary>
        /// A tap on one of the player's pirates still aboard loads it into the cannon.
        /// </summary>
        public bool OnCharacterSelectCheckEvent(Character c)
        {
            // A tap is refused outside Battle, on a null or dead pirate, and on one already
            // flying.
            if (state != GameState.Battle || c == null || !c.IsLive || c.GetIsFiring())
            {
                return false;
            }
            // Only pirates still on the player's own ship can be loaded, so a tap on an enemy or
            // on a pirate already fired does nothing.
            if (!myShip.GetCharactersInShip().Contains(c))
            {
                return false;
            }
            pickMyCard = c;
            myShip.CharacterCannon.MsgLoadCharacter(c);
            return true;
        }

        /// <summary>
        /// Casts the spell over the enemy ship when the mana covers its cost (Values[2]).
        /// </summary>
        public void OnSpellClick(Spell.Type type)
        {
            if (state != GameState.Battle)
            {
                return;
            }
            // A type NewSpell does not build gives null, and the click is ignored.
            Spell spell = NewSpell(type);
            if (spell == null || spell.Metadata == null)
            {
                return;
            }
            // A spell whose Values has fewer than three entries costs nothing. With a cost of 30
            // and 25 mana, the method returns before anything is recorded or spent.
            int cost = spell.Metadata.Values.Length > 2 ? spell.Metadata.Values[2] : 0;
            if (UserDataManager.Instance.SpellMana < cost)
            {
                return;
            }
            if (ReplayManager.Instance != null)
            {
                // The cast is recorded as SpellChange with the spell type as its one value, before
                // the mana is taken.
                ReplayManager.Instance.SaveAction(Replay.ActionType.SpellChange, (int)type);
            }
            UserDataManager.Instance.DecreaseSpellMana(cost);
            // Load fills the metadata's attributed fields that are still empty, so Effect2Prefab
            // is loaded before the effect is created from it.
            ResourceManagerNew.Instance.Load(spell.Metadata);
            spell.Init();
            // The effect is created at the enemy ship's position and carries the spell.
            Effect.BaseEffect.CreateEffectFromPrefab(spell.Metadata.Effect2Prefab, enemyShip.GetPos(), spell);

            InGameDeckPanel deckPanel;
            if (UIManager.Instance.TryGetPanel(out deckPanel))
            {
                deckPanel.SpellResetSelect();
            }
        }

        private static Spell NewSpell(Spell.Type type)
        {
            switch (type)
            {
                // Each spell is built with 1 as its constructor argument.
                case Spell.Type.Heal: return new Spell_Heal(1);
                case Spell.Type.Electronic: return new Spell_Electronic(1);
                case Spell.Type.Thunder: return new Spell_Thunder(1);
                case Spell.Type.Gunpowder: return new Spell_Gunpowder(1);
                case Spell.Type.Haste: return new Spell_Haste(1);
            }
            return null;
        }

        public void DanceLeft()
        {
            Dance(true);
        }

        public void DanceRight()
        {
            Dance(false);
        }

        // A press scores the first note of the dance still open.
        private void Dance(bool isLeft)
        {
            // Presses outside the dance are ignored.
            if (state != GameState.Dance)
            {
                return;
            }
            foreach (DanceNote note in danceNotes)
            {
                // Notes are tried in list order, and the first whose TimingCheck passes ends the
                // search, so one press scores at most one note.
                if (note.TimingCheck(danceTime, isLeft))
                {
                    return;
                }
            }
        }

        void FixedUpdate()
        {
            // The dance branch returns before any battle check, so nothing can end the fight while
            // dancing.
            if (state == GameState.Dance)
            {
                danceTime += Time.fixedDeltaTime;
                danceNotes.RemoveAll(n => n.EndCheck(danceTime));
                return;
            }
            if (state != GameState.Battle || StopCombat)
            {
                return;
            }
            // The deck's back left the fight (InGameDeckPanel.Back sets the mode to Unknown): it is over.
            if (CurMode == Enums.Ingame.GameMode.Unknown)
            {
                // This exit sends no message and shows no clear or lose panel.
                state = GameState.End;
                IsActivateBattle = false;
                autoPlay = false;
                return;
            }
            // Auto play fires before the end check, so a shot taken in this step counts as a
            // pirate in flight.
            UpdateAutoPlay();
            if (IsCoinMode())
            {
                // With 10 enemies at the start and 7 aboard, sunk is 3. If the stored score is 1,
                // both the achievement and the score gain 2. If the count rises again, sunk falls
                // below the score and nothing is taken back.
                int sunk = coinEnemies - enemyShip.GetCharactersInShip().Count;
                if (sunk > GlobalSave.Instance.GetCoinModeScore())
                {
                    Override.Achievements.CoinMode.Instance.AddRecord(0, sunk - GlobalSave.Instance.GetCoinModeScore());
                    GlobalSave.Instance.IncCoinModeScore(sunk - GlobalSave.Instance.GetCoinModeScore());
                }
            }
            // The colosseum's pips: the rival's pirates down, and the player's.
            InGameDeckPanel deckPanel;
            if ((CurMode == Enums.Ingame.GameMode.Colosseum || IsFriendly()) && UIManager.Instance.TryGetPanel(out deckPanel))
            {
                // Takedowns are the starting counts minus the live, active characters on each
                // team. For example, 5 allies at the start with 3 still live gives the player 2
                // down.
                deckPanel.ColosseumUpdate(coinEnemies - CountLive(Enums.Pirate.Team.Enemy), coloAllies - CountLive(Enums.Pirate.Team.Player));
            }
            CheckBattleEnd();
        }

        private int CountLive(Enums.Pirate.Team team)
        {
            // A character counts only if it is non-null, live, has an active GameObject and is on
            // the given team.
            return CharacterManager.Instance.CharacterList.FindAll(c => c != null && c.IsLive && c.gameObject.activeSelf && c.GetCurTeam() == team).Count;
        }

        /// <summary>
        /// Auto play fires the strongest pirate left aboard at the first enemy, one shot every
        /// 1.5 seconds.
        /// </summary>
        private void UpdateAutoPlay()
        {
            // A replay's cannon is driven by its record, so auto play stays out of it.
            if (!autoPlay || CurMode == Enums.Ingame.GameMode.RegionReplayPVP)
            {
                return;
            }
            CharacterCannon cannon = myShip.CharacterCannon;
            // The timer does not run while a shot is in flight or gunpowder is below 100, the
            // amount the star count treats as one shot.
            if (cannon == null || cannon.onFireChar || UserDataManager.Instance.GunpowderCost < 100)
            {
                return;
            }
            autoPlayTime += Time.fixedDeltaTime;
            if (autoPlayTime < AutoPlayPeriod)
            {
                return;
            }

            List<Character> crew = myShip.GetCharactersInShip();
            // Only pirates standing idle on the player's own navigation stage can be fired.
            // Pirates flying, off their feet or aboard the enemy are dropped.
            crew.RemoveAll(c => c.GetIsFiring() || c.GetCurSector() == null || c.GetCurSector().parentStage != myShip.naviStage);
            Character target = FindEnemy();
            // The timer is not reset here, so the next step tries again at once.
            if (crew.Count == 0 || target == null)
            {
                return;
            }
            // After sorting with PowerCompare, the last pirate is the one loaded.
            crew.Sort(Character.PowerCompare);
            autoPlayTime = 0f;

            cannon.MsgLoadCharacter(crew[crew.Count - 1]);
            // The aim is 0.1 above the target's world position. The target point is cleared again
            // right after firing.
            cannon.SetTargetPos(target.GetWorldPos() + Vector2.up * 0.1f);
            cannon.MsgFireCharacter();
            cannon.SetTargetPos(Vector2.zero);
        }

        private Character FindEnemy()
        {
            // Returns the first live, active enemy in CharacterManager's list order, or null when
            // none is left.
            foreach (Character c in CharacterManager.Instance.CharacterList)
            {
                if (c != null && c.IsLive && c.gameObject.activeSelf && c.GetCurTeam() == Enums.Pirate.Team.Enemy)
                {
                    return c;
                }
            }
            return null;
        }

        private void CheckBattleEnd()
        {
            // The win is checked first, so sinking the last enemy wins even with no gunpowder
            // left.
            if (FindEnemy() == null)
            {
                EndBattle(true, Enums.Ingame.FailType.NotFail);
                return;
            }

            bool fighting = false;
            foreach (Character c in CharacterManager.Instance.CharacterList)
            {
                if (c == null || !c.IsLive || !c.gameObject.activeSelf || c.GetCurTeam() != Enums.Pirate.Team.Player)
                {
                    continue;
                }
                // Flying, thrown off its feet, or aboard the enemy: still in the fight.
                NaviSector sector = c.GetCurSector();
                // A pirate that is flying, has no sector, or stands on another stage keeps the
                // fight going.
                if (c.GetIsFiring() || sector == null || sector.parentStage != myShip.naviStage)
                {
                    fighting = true;
                    break;
                }
            }
            // A pirate still in play or a shot in flight means no result yet.
            if (fighting || (myShip.CharacterCannon != null && myShip.CharacterCannon.onFireChar))
            {
                return;
            }

            // Running out of gunpowder is checked before an empty deck. Only this defeat is one
            // ResumeBattle's recharge is for.
            if (UserDataManager.Instance.GunpowderCost < 100)
            {
                EndBattle(false, Enums.Ingame.FailType.NotEnoughGunpowder);
            }
            else if (myShip.GetCharactersInShip().Count == 0)
            {
                // If gunpowder remains and the deck is not empty, the fight goes on.
                EndBattle(false, Enums.Ingame.FailType.Fail);
            }
        }

        public bool IsCoinMode()
        {
            // Coin mode needs a normal region battle whose region enemy exists and has the Coin
            // figure.
            return CurMode == Enums.Ingame.GameMode.RegionBattleNormal && SceneOption.RegionBattleNormal != null
                && SceneOption.RegionBattleNormal.CurrentRegionEnemy != null && SceneOption.RegionBattleNormal.CurrentRegionEnemy.Figure == Enums.Region.FigureType.Coin;
        }

        private void EndBattle(bool win, Enums.Ingame.FailType failType)
        {
            // Going to End first stops FixedUpdate from calling this again on the next step.
            state = GameState.End;
            IsActivateBattle = false;
            autoPlay = false;
            UIManager.Instance.Hide<InGameDeckPanel>();
            // One star a shot of gunpowder left, and one for the win: a first shot's win earns three.
            int stars = win ? Mathf.Clamp(UserDataManager.Instance.GunpowderCost / 100 + 1, 1, 3) : 0;
            // Only the first matching branch sends. A coin ship's win therefore sends
            // CoinModeClear and not RegionClear.
            if (IsCoinMode())
            {
                // Coin mode sends its score, won or lost; the server pays it out.
                Galrolio.Network.Write(new Message.Module.Play.CoinModeClear
                {
                    Id = SceneOption.RegionBattleNormal.CurrentRegionEnemy.Id,
                    Score = GlobalSave.Instance.GetCoinModeScore(),
                    Stars = stars
                });
                UIManager.Instance.Hide<CoinModePanel>();
            }
            else if (win && CurMode == Enums.Ingame.GameMode.RegionBattleNormal && SceneOption.RegionBattleNormal != null)
            {
                // The server's reward fills the clear panel (Galrolio.Play.OnRegionClear).
                Galrolio.Network.Write(new Message.Module.Play.RegionClear
                {
                    Id = SceneOption.RegionBattleNormal.CurrentRegionEnemy.Id,
                    Region = GlobalSave.Instance.pvpRegion,
                    Stars = stars
                }, true);
            }
            else if (IsFriendly())
            {
                // A friendly match's end, won or lost: no result and no record.
                Galrolio.Network.Write(new Message.Module.Play.ExhibitionMatchClear());
            }
            else if (CurMode == Enums.Ingame.GameMode.RegionBattlePVP)
            {
                // The fight's result and its record, as a withdrawal sends them (InGameDeckPanel.Back).
                Galrolio.Network.Write(new Message.Module.Play.WorldPvPClearEx
                {
                    Win = win,
                    Idx = GlobalSave.Instance.pvpIdx,
                    Region = GlobalSave.Instance.pvpRegion,
                    Replay = ReplayManager.Instance.ToServerReplay(SceneOption.PVP.pvpEnemyPreset),
                    Stars = stars
                });
            }
            else if (win && CurMode == Enums.Ingame.GameMode.Tutorial)
            {
                // The tutorial battle won: the next step, kept by the server.
                UserDataManager.Instance.NextTutorialStep(0);
            }
            // The clear or lose panel is shown after the message for the mode has been queued.
            if (win)
            {
                // a region's record is its best clear, one more than its stars (none counted here)
                Metadata.RegionEnemy region = CurMode == Enums.Ingame.GameMode.RegionBattleNormal && SceneOption.RegionBattleNormal != null ? SceneOption.RegionBattleNormal.CurrentRegionEnemy : null;
                // The region's record is set to 1 only when it is 0, so a higher record already
                // held stays.
                if (region != null && Override.Achievements.ClearRegion.Instance.GetRecord(region.Id) == 0)
                    Override.Achievements.ClearRegion.Instance.SetRecord(region.Id, 1);
                UIManager.Instance.Show<ClearPanel>();
            }
            else
            {
                // The lose panel is told the fail type, which is either NotEnoughGunpowder or
                // Fail.
                UIManager.Instance.Show<UILose>().InitFail(failType);
            }
        }

        /// <summary>
        /// After a defeat for want of gunpowder, once it is recharged: the deck again, and the
        /// fight on.
        /// </summary>
        public void ResumeBattle()
        {
            // Any state other than End is left as it is.
            if (state != GameState.End)
            {
                return;
            }
            UIManager.Instance.Hide<UILose>();
            state = GameState.Battle;
            IsActivateBattle = true;
            // The deck panel is shown again and given the player's ship, as at scene start. The
            // coin score, takedown baselines and timers carry over.
            UIManager.Instance.Show<InGameDeckPanel>().Init(myShip);
        }
        #endregion

        #region Option
        public class Option : Base.Option
        {
            /// <summary>
            /// Defaults to a normal region battle. Each sub-option below is read only by the code
            /// for its own mode.
            /// </summary>
            public Enums.Ingame.GameMode Mode = Enums.Ingame.GameMode.RegionBattleNormal;
            public Type IniterType;
            public bool IsSelf = false;

            public RegionBattleOption RegionBattleNormal;
            public RegionBattleExtensionOption RegionBattleExtension;
            public PVPOption PVP;
            public RegionReplayPVPOption RegionReplayPVP;
            public LogbookOpenOption LogbookOpen;
            public PlunderFreeOption PlunderFree;
            public PlunderSearchOption PlunderSearch;
            public ArenaOption arena;
            public ColosseumOption colo;

            public class RegionBattleOption
            {
                public Metadata.RegionEnemy CurrentRegionEnemy;
            }

            public class RegionBattleExtensionOption
            {
                public Metadata.Extension CurrentExtension;
            }

            public class PVPOption
            {
                public Schema.Data.Preset pvpEnemyPreset;
            }

            public class RegionReplayPVPOption
            {
                public SerialData.Ship DefShipSerialData;
                public SerialData.Ship AtkShipSerialData;
            }

            public class LogbookOpenOption
            {
                public Data.Logbook CurLogbookData;
                public int CurLogbookDifficult;
                public int CurLogbookChapter;
            }

            public class PlunderFreeOption
            {
                /// <summary>
                /// Filled by InGameSceneResourceLoad and shared by every battle.
                /// </summary>
                public static GameObject Effect_Plunder_Finish;
                public bool EffectStart = false;
            }

            public class PlunderSearchOption
            {
                public Schema.Data.Preset plunderEnemyPreset;
                public int npcId;
            }

            /// <summary>
            /// The player's pirates taken into the fight.
            /// </summary>
            public class ArenaOption
            {
                public List<Character> Character_Ally = new List<Character>();
            }

            public class ColosseumOption
            {
                /// <summary>
                /// The promotion effects are static prefabs filled by InGameSceneResourceLoad, one
                /// per tier.
                /// </summary>
                public static GameObject Effect_Colosseum_Promotion_Bronze;
                public static GameObject Effect_Colosseum_Promotion_Silver;
                public static GameObject Effect_Colosseum_Promotion_Gold;
                public static GameObject Effect_Colosseum_Promotion_Platinum;
                public static GameObject Effect_Colosseum_Promotion_Diamond;
                public static GameObject Effect_Colosseum_Promotion_Star;
                public static GameObject Effect_Colosseum_Promotion_Moon;
                public static GameObject Effect_Colosseum_Promotion_Sun;

                /// <summary>
                /// Nick names the rival on the deck panel.
                /// </summary>
                public List<Character> Character_Ally = new List<Character>();
                public string Nick;
            }
        }
        #endregion

        #region Initer
        /// <summary>
        /// Names the two ships of a battle; by default the player's own deployed ship against
        /// nothing.
        /// </summary>
        public class Initer
        {
            public virtual SerialData.Ship GetMyShip()
            {
                // By default the player's side is the ship the player has deployed, in serial
                // form.
                return UserDataManager.Instance.ShipDeploySerialData;
            }

            public virtual SerialData.Ship GetEnemyShip()
            {
                // No enemy ship unless a subclass names one.
                return null;
            }
        }

        /// <summary>
        /// A world map enemy: its ship layout is the map "RegionEnemy_{Id}".
        /// </summary>
        public class RegionEnemyIniter : Initer
        {
            public override SerialData.Ship GetEnemyShip()
            {
                Option.RegionBattleOption option = SceneOption.RegionBattleNormal;
                if (option == null || option.CurrentRegionEnemy == null)
                {
                    // Without a region enemy there is no ship to load.
                    return null;
                }
                // For example, region enemy 12 loads the map RegionEnemy_12.
                return ShipMap.LoadShipMap("RegionEnemy_" + option.CurrentRegionEnemy.Id);
            }
        }

        public class RegionExtensionIniter : Initer
        {
            public override SerialData.Ship GetEnemyShip()
            {
                Option.RegionBattleExtensionOption option = SceneOption.RegionBattleExtension;
                if (option == null || option.CurrentExtension == null)
                {
                    return null;
                }
                // The extension's map is named Extension_ followed by its id.
                return ShipMap.LoadShipMap("Extension_" + option.CurrentExtension.Id);
            }
        }

        public class PVPSchemaIniter : Initer
        {
            public override SerialData.Ship GetEnemyShip()
            {
                // The enemy player's preset from the server is converted to serial ship data.
                return SceneOption.PVP == null ? null : ShipMap.ConvertShipServerToSerialData(SceneOption.PVP.pvpEnemyPreset);
            }
        }

        public class RegionReplayPVPIniter : Initer
        {
            public override SerialData.Ship GetMyShip()
            {
                // The recorded attacker takes the player's side, and the defender is the enemy.
                // RegionReplayPVP must be set before loading.
                return SceneOption.RegionReplayPVP.AtkShipSerialData;
            }

            public override SerialData.Ship GetEnemyShip()
            {
                return SceneOption.RegionReplayPVP.DefShipSerialData;
            }
        }

        /// <summary>
        /// A logbook stage (and the tutorial battle): the map "Logbook_{logbook id}".
        /// </summary>
        public class LogbookOpenIniter : Initer
        {
            public override SerialData.Ship GetEnemyShip()
            {
                Option.LogbookOpenOption option = SceneOption.LogbookOpen;
                if (option == null || option.CurLogbookData == null)
                {
                    return null;
                }
                // The map is Logbook_ followed by the logbook schema id.
                return ShipMap.LoadShipMap("Logbook_" + option.CurLogbookData.Schemadata.Id);
            }

            /// <summary>
            /// Opens the logbook stage the player is at.
            /// </summary>
            public static void EnterLogBookScene()
            {
                // A fresh Option replaces whatever the previous scene left in SceneOption.
                SceneOption = new Option();
                SceneOption.Mode = Enums.Ingame.GameMode.LogBook;
                SceneOption.IniterType = typeof(LogbookOpenIniter);
                SceneOption.LogbookOpen = new Option.LogbookOpenOption();
                // Without logbook match data, CurLogbookData stays null and GetEnemyShip gives no
                // ship.
                if (UserDataManager.Instance.CurrentLogbookMatchDatas != null)
                {
                    SceneOption.LogbookOpen.CurLogbookData = UserDataManager.Instance.CurrentLogbookMatchDatas.Data;
                }
                // No option is passed, since Init keeps the SceneOption set above.
                SceneManager.Instance.LoadScene<InGameScene>(null);
            }
        }

        /// <summary>
        /// A practice fight against a copy of the player's own ship.
        /// </summary>
        public class ArenaIniter : Initer
        {
            public override SerialData.Ship GetEnemyShip()
            {
                // The enemy is built from the deployed ship's server data, while the player's side
                // uses its serial form.
                return ShipMap.ConvertShipServerToSerialData(UserDataManager.Instance.ShipDeployData);
            }
        }

        /// <summary>
        /// Raiding a found ship: a player's preset, or the map of a computer ship.
        /// </summary>
        public class PlunderSearchIniter : Initer
        {
            public override SerialData.Ship GetEnemyShip()
            {
                Option.PlunderSearchOption option = SceneOption.PlunderSearch;
                if (option == null)
                {
                    return null;
                }
                // A non-zero npcId picks a computer ship from the PlunderNpc table. Zero means a
                // player's preset.
                if (option.npcId != 0)
                {
                    Metadata.PlunderNpc npc = TableDataManager.GetMetadata<Metadata.PlunderNpc>(option.npcId);
                    // An npcId missing from the table gives no enemy ship.
                    return npc == null ? null : ShipMap.LoadShipMap(npc.Map);
                }
                return ShipMap.ConvertShipServerToSerialData(option.plunderEnemyPreset);
            }
        }

        /// <summary>
        /// Free sailing during a raid: the player's ship alone.
        /// </summary>
        public class PlunderFreeInietr : Initer
        {
        }
        #endregion

        #region Resource
        /// <summary>
        /// Effect prefabs of the battle.
        /// </summary>
        public class EffectAssetBundle
        {
            /// <summary>
            /// Each field takes the prefab of the same name from effect.unity3d. A field is filled
            /// only while it is null, and it stays null when the bundle or asset is missing.
            /// </summary>
            [ResourceManagerNew.AssetBundle("effect.unity3d", "FX_Damage")] public GameObject FX_Damage;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "FX_DamageCri")] public GameObject FX_DamageCri;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "FX_Hit01")] public GameObject FX_Hit01;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "FX_Hit03")] public GameObject FX_Hit03;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "FX_Guard01")] public GameObject FX_Guard01;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "FX_Boomb2")] public GameObject FX_Boomb2;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "FX_BoombAd")] public GameObject FX_BoombAd;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "FX_BoombAdBig")] public GameObject FX_BoombAdBig;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "FX_Font_Perfect")] public GameObject FX_Font_Perfect;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "FX_Font_Excellent")] public GameObject FX_Font_Excellent;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "FX_Font_Good")] public GameObject FX_Font_Good;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "FX_Water_Fall")] public GameObject FX_Water_Fall;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "FX_Gunpowder")] public GameObject FX_Gunpowder;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "FX_Gunpowder_Tuto")] public GameObject FX_Gunpowder_Tuto;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "FX_Gunpowder_Circle")] public GameObject FX_Gunpowder_Circle;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "FX_Consecutively_Kill")] public GameObject FX_Consecutively_Kill;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "FX_Shoot_Trail")] public GameObject FX_Shoot_Trail;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "FX_Distance_Shot_1")] public GameObject FX_Distance_Shot_1;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "FX_Distance_Shot_2")] public GameObject FX_Distance_Shot_2;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "FX_Distance_Shot_3")] public GameObject FX_Distance_Shot_3;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "FX_Distance_Trail_1")] public GameObject FX_Distance_Trail_1;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "FX_Distance_Trail_2")] public GameObject FX_Distance_Trail_2;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "FX_Cannon_charge")] public GameObject FX_Cannon_charge;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "FX_Cannon_Ready")] public GameObject FX_Cannon_Ready;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "FX_FeverOn")] public GameObject FX_FeverOn;
        }

        /// <summary>
        /// Loads the battle effects and the promotion effects with the other bundles.
        /// </summary>
        [ResourceManagerNew.AssetBundleLoader]
        public static void InGameSceneResourceLoad(object obj)
        {
            ResourceManagerNew manager = ResourceManagerNew.Instance;
            // The effect prefabs are loaded through the manager's Instance.
            manager.Load(EffectAssetBundles);
            // The cast gives null when the asset is missing or is not a GameObject, so the static
            // prefab is then left null.
            Option.PlunderFreeOption.Effect_Plunder_Finish = manager.Load("effect.unity3d", "Effect_Plunder_Finish") as GameObject;
            Option.ColosseumOption.Effect_Colosseum_Promotion_Bronze = manager.Load("effect.unity3d", "Effect_Colosseum_Promotion_Bronze") as GameObject;
            Option.ColosseumOption.Effect_Colosseum_Promotion_Silver = manager.Load("effect.unity3d", "Effect_Colosseum_Promotion_Silver") as GameObject;
            Option.ColosseumOption.Effect_Colosseum_Promotion_Gold = manager.Load("effect.unity3d", "Effect_Colosseum_Promotion_Gold") as GameObject;
            Option.ColosseumOption.Effect_Colosseum_Promotion_Platinum = manager.Load("effect.unity3d", "Effect_Colosseum_Promotion_Platinum") as GameObject;
            Option.ColosseumOption.Effect_Colosseum_Promotion_Diamond = manager.Load("effect.unity3d", "Effect_Colosseum_Promotion_Diamond") as GameObject;
            Option.ColosseumOption.Effect_Colosseum_Promotion_Star = manager.Load("effect.unity3d", "Effect_Colosseum_Promotion_Star") as GameObject;
            Option.ColosseumOption.Effect_Colosseum_Promotion_Moon = manager.Load("effect.unity3d", "Effect_Colosseum_Promotion_Moon") as GameObject;
            Option.ColosseumOption.Effect_Colosseum_Promotion_Sun = manager.Load("effect.unity3d", "Effect_Colosseum_Promotion_Sun") as GameObject;
        }
        #endregion
    }
}
