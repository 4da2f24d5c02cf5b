/*
 * Runs the harbour scene. OnSceneStart shows the resource, port, control and guide panels, fixes
 * the camera, rebuilds the player's ship and places up to five idle pirates and level-matched
 * random NPCs, then hides every gauge and builds the navigation quad tree. On Android it can also
 * match installed packages against the PackageReward table and send a reward message for each
 * match. Update reads public flags that other code sets, clears each one as it handles it, and
 * moves the tutorial steps and reward popups forward. The constructor sets Instance and Init sets
 * the static SceneOption, so both are shared through statics.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UI;
using Authentication;
using Metadata;
using Spine;

namespace Scene
{
	public class PortScene : Base
	{
		/// <summary>
		/// Upper bound on pirates placed by CreateUserCharacters; fewer appear when cards or free
		/// spawn points run out first.
		/// </summary>
		const int MaxViewPirates = 5;
		/// <summary>
		/// Assigned in the constructor, so it refers to the most recently constructed PortScene.
		/// </summary>
		static public PortScene Instance;

		/// <summary>
		/// While true, every OnSceneStart ends with AndroidPackageSearch.
		/// </summary>
		public static bool CheckPackage = true;
		/// <summary>
		/// Static, so it keeps its value across harbour visits. Starting at 0, the first
		/// reward-block frame adds deltaTime, the value passes 0, 99 is added and AutoPopup runs.
		/// From then on it stays above 99 and that block returns early, so the popup fires at most
		/// once per run.
		/// </summary>
		static float stoveAutoPopupDelay = 0.0f;
		public static AssetBundle AssetBundles = new AssetBundle();

		[SerializeField]
		public ShipMap myShip;
		[SerializeField]
		public ShipMap portMap;
		[SerializeField]
		private List<UnityEngine.GameObject> tempCharPos = new List<UnityEngine.GameObject>();
		[SerializeField]
		private List<UnityEngine.GameObject> NpcCharPos = new List<GameObject>();
		[SerializeField]
		private List<Character> listNpc = new List<Character>();
		
		[SerializeField]
		private Rect CamLimit = new Rect(-50, -15, 120, 40);

		/// <summary>
		/// Stays false until OnSceneStart has placed everything; Update's reward and
		/// tutorial-step-5 block waits for it.
		/// </summary>
		private bool isStart = false;
        /// <summary>
        /// These flags are raised from outside; Update handles each one on its next frame and
        /// resets it to false, so one raise gives one action.
        /// </summary>
        public bool OnDailyRewardPopup = false;
		public bool OnChatting = false;
		public bool battleMySelf = false;
		public bool CannonModeChange = false;
		public bool OnGroundBattle = false;
		//============================================================================================
		// MonoBehaviour function
		//============================================================================================
		public PortScene()
		{
			Instance = this;
		}


		public override void OnSceneStart()
		{
			// Seeds from the whole seconds since the app started, so two starts in the same second
			// give the same NPC rolls and spawn picks.
			UnityEngine.Random.seed = (int)Time.time;
			base.OnSceneStart();

			var resourcePanel = UIManager.Instance.Show<ResourcePanel>();
			resourcePanel.AddResourcePanel(ResourcePanel.ResourceType.Profile);
			resourcePanel.AddResourcePanel(ResourcePanel.ResourceType.WantedPoint);
			resourcePanel.AddResourcePanel(ResourcePanel.ResourceType.Gold);
			resourcePanel.AddResourcePanel(ResourcePanel.ResourceType.Gem);
			resourcePanel.Init(ResourcePanel.StateType.Closed);

			UIManager.Instance.Show<InPortPanel>();
			UIManager.Instance.Show<ControllPanel>();

			GuidePanel guidePanel = UIManager.Instance.Show<GuidePanel>();
			guidePanel.Init();

			CameraManager.Instance.SetCameraLimit(CamLimit);
			// The ship is rebuilt before the camera is placed and before characters are added.
			ReCreateShip();

			CameraManager.Instance.SetDesirePos2(new Vector2(-35, 0), 3);
			CameraManager.Instance.SetPos(new Vector2(-35, 3));
			CameraManager.Instance.SetOrthoSize(10);
			CameraManager.Instance.SetOrthoDestSize(10.5f);

			portMap.NaviStageSetting();

			// Pirates come before NPCs because both draw from tempCharPos and pirates remove the
			// points they take.
			CreateUserCharacters();
			CreateNpc();

			if(SceneOption != null)
			{
				if (SceneOption.colosseumPopup)
				{
					UIManager.Instance.Show<UI.ColosseumInfoPanel>().Init();
				}
			}

			var allCharacters = CharacterManager.Instance.CharacterList;
			// Null entries in the manager lists are skipped.
			foreach (var obj in allCharacters)
			{
				if (obj == null)
				{
					continue;
				}
				obj.DisableGuage();
			}

			var mapObjs = MapObjectManager.Instance.mapObjList;
			foreach (var obj in mapObjs)
			{
				if (obj == null)
				{
					continue;
				}
				obj.DisableGuage();   
			}

            isStart = true;
			// Built only after the ship, pirates and NPCs are in place.
			NaviManager.Instance.BuildQuadTree();

            if (CheckPackage)
            {
                AndroidPackageSearch();
            }
		}

        /// <summary>
        /// Gets the current activity through UnityPlayer, then its PackageManager, and returns
        /// quietly if either step yields null. Off Android the Java calls throw, and the empty
        /// outer catch swallows that. Each reward row has its own try, so one failing row does not
        /// stop the rest.
        /// </summary>
        public void AndroidPackageSearch()
        {
			try
			{
				AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
				AndroidJavaObject currentActivity = null;
				if (unityPlayer != null)
				{
					Debug.Log("currentActivity");
					currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
				}
				else
				{
					return;
				}

				AndroidJavaObject PackageManager = null;
				if (currentActivity != null)
				{
					Debug.Log("getPackageManager");
					PackageManager = currentActivity.Call<AndroidJavaObject>("getPackageManager", new object[] { });
				}
				else
				{
					return;
				}

				if (PackageManager == null)
				{
					Debug.Log("intent error");
					return;
				}

                ArrayList mapDatas = TableDataManager.GetMetadatas<Metadata.PackageReward>();
                foreach (Metadata.PackageReward packageData in mapDatas)
                {
					try
					{
                        // Begin and End are compared with UTC now. A row that has not started
                        // stores "2" and a finished row stores "1". For example, a row stored as
                        // "2" sends its message on a later start once its window opens, because
                        // only "1" is skipped below.
                        if(packageData.Begin > DateTime.UtcNow)
                        {
                            PlayerPrefs.SetString(packageData.PackageName, "2");
                            continue;
                        }
                        if (packageData.End < DateTime.UtcNow)
                        {
                            PlayerPrefs.SetString(packageData.PackageName, "1");
                            continue;
                        }

						// getLaunchIntentForPackage returns null when no launchable app with that
						// package name is installed.
						AndroidJavaObject currentIntent = PackageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage", packageData.PackageName);
						if (currentIntent != null)
						{
							Debug.Log("Have -" + packageData.PackageName);
							string result = PlayerPrefs.GetString(packageData.PackageName);
							Debug.Log(result + "//string.IsNullOrEmpty(result)");
							// A missing key reads as empty and becomes "0", which only matters for
							// the "1" check that follows.
							if(string.IsNullOrEmpty(result))
							{
								result = "0";
							}
							Debug.Log("result == 1");
							if (result == "1")
							{
								continue;
							}
							Debug.Log("msg");
							Galrolio.Network.Write<Message.Module.Synchronize.PackageReward>(new Message.Module.Synchronize.PackageReward() { Id = packageData.Id, Package = packageData.PackageName }, false);
						}
						else
						{
							Debug.Log("have not -" + packageData.PackageName);
						}
					}
					catch
					{
						Debug.Log("catch" + packageData.PackageName);
					}
                }
			}
			catch
			{
			}
		}

		/// <summary>
		/// Only the ship, map objects and characters are torn down here; panels are left alone.
		/// </summary>
		public override void PreSceneExit(Type nextScene, Base.Option nextSceneOption)
		{
			myShip.Terminate();
			MapObjectManager.Instance.TerminateAllMapObject();
			CharacterManager.Instance.TerminateAllCharacter();
		}

		public override void TouchEscape()
		{
			UIManager.Instance.Show<QuitPopup>();
		}
        /// <summary>
        /// Reads each AppearNPC row whose inclusive level range contains the user's level and rolls
        /// 0 to 99. The row is skipped when Rate is below the roll, so Rate 30 spawns on rolls 0 to
        /// 30, 31 times in 100, and a Rate of 99 or more always spawns.
        /// </summary>
        public void CreateNpc()
        {
            ArrayList appearDatas = TableDataManager.GetMetadatas<Metadata.AppearNPC>();
            ArrayList talkDatas = TableDataManager.GetMetadatas<Metadata.TalkNPC>();

			foreach(Metadata.AppearNPC appear in appearDatas)
            {
				if(UserDataManager.Instance.UserLevel >= appear.Appear_MinLV && UserDataManager.Instance.UserLevel <= appear.Appear_MaxLV)
				{
					int random = UnityEngine.Random.Range(0, 100);
					if (appear.Rate < random)
					{
						continue;
					}
					Vector3 pos = Vector3.zero;
					// Values of 100 or more mean a random shared point; smaller values index
					// NpcCharPos.
					if(appear.Appear_dummy >= 100)
					{
						int posRandom = UnityEngine.Random.Range(0, tempCharPos.Count);
						pos = tempCharPos[posRandom].gameObject.transform.position;
					}
					else
					{
						pos = NpcCharPos[appear.Appear_dummy].transform.position;
					}
					var character = CreateCharacter(pos,appear.NPC_ID, appear.AI_Type);
                    NPCTalk npc = character.gameObject.AddComponent<NPCTalk>();
					npc.Init(character);
					// Scans the whole talk table for each spawned NPC and adds every line with the
					// same NPC_ID whose inclusive level range contains the user's level.
					foreach(Metadata.TalkNPC talkData in talkDatas)
                    {
						if(talkData.NPC_ID != appear.NPC_ID)
                        {
							continue;
                        }
						if (UserDataManager.Instance.UserLevel >= talkData.MinLV && UserDataManager.Instance.UserLevel <= talkData.MaxLV)
						{
							npc.AddTalk(talkData);
						}
					}
				}
            }

        }
		/// <summary>
		/// Adds the character through CharacterManager, places it, resets its home position after
		/// the move, makes it an ally with its gauge hidden, and gives it the free AI passed in.
		/// </summary>
		public Character CreateCharacter(Vector3 pos, int index, Enums.CardMeta.AI ai)
		{
			Character character = CharacterManager.Instance.AddCharacter(index, 1, 0, false);
			character.SetWorldPos(pos);
			character.ResetHomePos();
			character.SetCurTeam(Enums.Pirate.Team.Ally);
			character.DisableGuage();
			character.SetdefaultFreeAi(ai);
			return character;
		}

		/// <summary>
		/// Clears the old ship, builds a new one at the origin from the deploy data and turns its
		/// colliders off. With match data present it sets up the cannons and moves the ship to x =
		/// -25 minus half its length: a length of 20 gives x -35, y -1, z 20. Every map object is
		/// then flagged isMaptool, and an invalid ship opens ShipNeedChangePanel.
		/// </summary>
		public void ReCreateShip()
		{
			myShip.Terminate();
			myShip.SetPos(Vector3.zero);
			myShip.CreateShip(UserDataManager.Instance.ShipDeploySerialData, true);
			myShip.DisableAllColliders();
			if (UserDataManager.Instance.CurrentShipMatchDatas != null)
			{
				var data = UserDataManager.Instance.CurrentShipMatchDatas.Data;
				myShip.CharacterCannon.Init(data);
				Vector3 pos = new Vector3(-25.0f - myShip.GetShipLength() * 0.5f, -1, 20);
				myShip.SetPos(pos);
			}
			foreach(var each in MapObjectManager.Instance.mapObjList)
            {
				each.isMaptool = true;
            }
			if (!myShip.CheckValidateShip())
			{
				var panel = UIManager.Instance.Show<ShipNeedChangePanel>();
			}
		}

		/// <summary>
		/// Static scratch list, cleared at the start and end of each CreateUserCharacters call.
		/// </summary>
		private static ArrayList ShuffledPirates = new ArrayList();
		/// <summary>
		/// Collects the card data of every character that is not boarding, shuffles it, and places
		/// up to MaxViewPirates of them, each at a random remaining spawn point. With 8 cards and 3
		/// points, 3 pirates appear and the loop returns when the points run out.
		/// </summary>
		public void CreateUserCharacters()
		{
			ShuffledPirates.Clear();
			foreach (var kv in UserDataManager.Instance.CharacterDatas)
			{
				if (UserDataManager.Instance.BoardingCharacterDatas.ContainsKey(kv.Key)) continue;
				ShuffledPirates.Add(kv.Value.Data);
			}
			Extensions.Shuffle(ShuffledPirates);

			for (int i = 0; i < MaxViewPirates && i < ShuffledPirates.Count; i++)
			{
                if (tempCharPos.Count <= 0)
                {
                    return;
                }
				Character pirate = CharacterManager.Instance.AddCharacter(ShuffledPirates[i] as Data.Card);
                int count = tempCharPos.Count;
                UnityEngine.GameObject randomTemp = tempCharPos[UnityEngine.Random.Range(0, count)];
                Vector3 pos = randomTemp.transform.position;

                // Removing the point keeps one pirate per point. A card whose AddCharacter fails
                // twice still uses up its point, because removal happens before the null check.
                tempCharPos.Remove(randomTemp);
                if (pirate == null)
				{
					pirate = CharacterManager.Instance.AddCharacter(ShuffledPirates[i] as Data.Card);
					if (pirate == null)
					{
						continue;
					}
				}
				pirate.SetWorldPos(pos);
				pirate.ResetHomePos();
				pirate.SetCurTeam(Enums.Pirate.Team.Ally);
				pirate.SetdefaultFreeAi(Enums.CardMeta.AI.Hover);
			}

			ShuffledPirates.Clear();
		}

		/// <summary>
		/// Handles each raised flag once, then the tutorial steps. Step 2 loads MapToolScene and
		/// returns, so the reward popups are not reached on that frame.
		/// </summary>
		private void Update()
		{
			if (OnGroundBattle)
            {
				OnGroundBattle = false;
				InGameScene.SceneOption = new InGameScene.Option();
				InGameScene.SceneOption.arena = new InGameScene.Option.ArenaOption();
				InGameScene.SceneOption.Mode = Enums.Ingame.GameMode.Arena;
				InGameScene.SceneOption.IniterType = typeof(InGameScene.ArenaIniter);
				SceneManager.Instance.LoadScene<InGameScene>(null);
			}
			if (CannonModeChange)
			{
				CannonModeChange = false;
				if (ClientOption.Instance.cannonMode == Enums.Ingame.CannonMode.Normal)
				{
					ClientOption.Instance.cannonMode = Enums.Ingame.CannonMode.Point;
				}
				else
				{
					ClientOption.Instance.cannonMode = Enums.Ingame.CannonMode.Normal;
				}
			}
			if (battleMySelf)
			{
				battleMySelf = false;
                // Sets up a PVP fight against the player's own selected ship preset, at the
                // player's own level, with IsSelf set.
                GlobalSave.Instance.pvpEnemyLevel = UserDataManager.Instance.UserLevel;
				InGameScene.SceneOption = new InGameScene.Option();
				InGameScene.SceneOption.PVP = new InGameScene.Option.PVPOption();
				InGameScene.SceneOption.PVP.pvpEnemyPreset = UserDataManager.Instance.ShipPresets[UserDataManager.Instance.SelectedPresetSlot];
				InGameScene.SceneOption.Mode = Enums.Ingame.GameMode.RegionBattlePVP;
				InGameScene.SceneOption.IsSelf = true;
				InGameScene.SceneOption.IniterType = typeof(InGameScene.PVPSchemaIniter);
				SceneManager.Instance.LoadScene<InGameScene>(null);
			}

			if (OnChatting)
			{
				OnChatting = false;
				var chattingpannel = UIManager.Instance.Show<ChattingPanel>();
			}

			// The tutorial goes on in the harbour: the battle's part ends on coming back (step 1),
			// the map tool's on leaving it (MapToolScene), the harbour's with its script (3), the
			// name's once the captain has one (4, asked with the free first name) and the login
			// rewards' once none is left open (5, below).
			UserDataManager.Instance.NextTutorialStep(1);
			// Step 3 runs the tutorial named after this class. It only moves on in the same frame
			// if that call leaves no stage event running.
			if (UserDataManager.Instance.TutorialStep == 3 && !StageEventManager.Instance.IsRunning)
			{
				UserDataManager.Instance.RunTutorial(GetType().Name);
				if (!StageEventManager.Instance.IsRunning)
					UserDataManager.Instance.NextTutorialStep(3);
			}
			if (!string.IsNullOrEmpty(UserDataManager.Instance.UserName))
				UserDataManager.Instance.NextTutorialStep(4);
			RenamePopup rename;
			// Only opens when no RenamePopup is already up, so the popup is not stacked on every
			// frame.
			if (UserDataManager.Instance.TutorialStep == 4 && !StageEventManager.Instance.IsRunning && !UIManager.Instance.TryGetPanel(out rename))
				UIManager.Instance.Show<RenamePopup>().Init(RenamePopup.RenameType.User);

			if (UserDataManager.Instance.TutorialStep == 2 && !StageEventManager.Instance.IsRunning)
			{
				// Opens the map tool in client mode and records PortScene as the scene it came
				// from.
				MapToolScene.Option option = new MapToolScene.Option();
				MapToolScene.RunType = MapToolScene.ApllicationRunType.ClientMode;
				MapToolScene.PrevScene = typeof(Scene.PortScene);

				SceneManager.Instance.LoadScene<MapToolScene>(option);
				return;
			}

            // This request path shows the daily reward whatever the tutorial step is.
            if (OnDailyRewardPopup)
            {
                TodayReward todayReward = UIManager.Instance.Show<TodayReward>();
                todayReward.InitDaily(GlobalSave.Instance.DailyId, GlobalSave.Instance.DailyDay);
                OnDailyRewardPopup = false;
            }

            if (isStart && UserDataManager.Instance.TutorialStep > 4)
            {
                // The cash reward comes first. The daily reward only opens while no cash panel is
                // up, so the two appear one after the other, and step 5 only advances once neither
                // is open.
                if (GlobalSave.Instance.isCashRewardOn)
                {
                    CashReward cashReward = UIManager.Instance.Show<CashReward>();
                    cashReward.Init(GlobalSave.Instance.CashDay);
                    GlobalSave.Instance.isCashRewardOn = false;
                }

                CashReward cashRewardPanel;
                if (!UIManager.Instance.TryGetPanel(out cashRewardPanel) && GlobalSave.Instance.isDailyRewardOn)
                {
                    TodayReward todayReward = UIManager.Instance.Show<TodayReward>();
                    todayReward.InitDaily(GlobalSave.Instance.DailyId, GlobalSave.Instance.DailyDay);
                    GlobalSave.Instance.isDailyRewardOn = false;
                }
                TodayReward todayRewardPanel;
                if (!UIManager.Instance.TryGetPanel(out cashRewardPanel) && !UIManager.Instance.TryGetPanel(out todayRewardPanel))
                    UserDataManager.Instance.NextTutorialStep(5);


                stoveAutoPopupDelay += Time.deltaTime;
                if (stoveAutoPopupDelay > 99)
                {
                    return;
                }
                if (stoveAutoPopupDelay > 0)
                {
                    stoveAutoPopupDelay += 99;
                    ((Authentication.Stove)AuthenticationManager.StovePlatform).AutoPopup();
                }
            }
		}

		//============================================================================================
		// Base function
		//============================================================================================

		public override void Init(Base.Option option, Resource resource)
		{
			// The as-cast leaves SceneOption null for a null option or another type; OnSceneStart
			// checks for that.
			SceneOption = (option) as PortScene.Option;
		}

		static public Option SceneOption = null;

		/// <summary>
		/// Of these fields, the code here reads only colosseumPopup, in OnSceneStart.
		/// </summary>
		public class Option : Base.Option
		{
			public bool ResourceLoaded = true;
        	public bool colosseumPopup = false;
			public bool popup = false;
		}
        [ResourceManagerNew.AssetBundleLoader]
        public static void PortSceneResourceLoad(System.Object obj)
        {
            
        }
        public class AssetBundle
        {
            /// <summary>
            /// Starts null; the attribute names the bundle file and the asset for this field.
            /// </summary>
            [ResourceManagerNew.AssetBundle("spine.unity3d", "W_FishingRod")]
            public Spine.Unity.SkeletonDataAsset FishingRodSkeletonData = null;
        }
    }
}
