/*
 * Drives the loading screen that runs before the main game. Start launches the Patch coroutine,
 * which moves through a fixed series of waits: the mobile-data download prompt, base loader setup
 * and manifest, a version check, asset bundle downloads, table and resource loading, UI prefab
 * preloading, terms acceptance and network login. Each wait polls once per frame or at a fixed
 * interval. Other code ends the waits by setting static or singleton flags such as VersionPassed,
 * OnLogin and Withdraw. The progress text and the ship-and-fill gauge are updated along the way,
 * and the coroutine ends by loading the tutorial or the scene named in NextSceneType.
 */
namespace Scene
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using Authentication;
	using Galrolio;
	using Effect;
	using Facebook.Unity;
    using Message.Module.Authentication;
    using Metadata;
    using UI;
	using UI.PiratesManage;
	using UnityEngine;
	using UnityEngine.UI;
	using Text = UnityEngine.UI.Text;
	using Util;
	using Debug = Util.Debug;

	public class PatchScene : Base
    {
        /// <summary>
        /// Denominator for every gauge update in Patch; Patch resets it to 100 at the start, so
        /// stage fractions such as 0.3 map to 30 of 100.
        /// </summary>
        private static int gaugeMax = 100;

        private bool  patched;

        [SerializeField]
        private GameObject ServerSelectPanel;

		[SerializeField]
		private Text  Progress;

		[SerializeField]
		private Image Guage;

		[SerializeField]
		private Image ShipPos;

		/// <summary>
		/// Static target scene and option that Patch loads at the end, unless the tutorial branch
		/// is taken; they must be set before this scene runs.
		/// </summary>
		public static Type                             NextSceneType;
		public static global::Scene.Base.Option NextSceneOption;
        public static bool IsMapToolEditor = false;

		/// <summary>
		/// Version check result written by other code while Patch polls it: 0 means still waiting,
		/// 2 shows the version popup and stops Patch, and any other value continues.
		/// </summary>
		public static int VersionPassed = 0;

		[SerializeField]
		private GameObject titlePanel;
		[SerializeField]
		private GameObject loadingPanel;
		[SerializeField]
		private Text versionText;
		[SerializeField]
		private GameObject uiDownloadPop;
		[SerializeField]
		private GameObject uiVersionPop;
		[SerializeField]
		private GameObject CafeButton;

		/// <summary>
		/// True while the download prompt is open; Patch spins on it, so only CloseDownloadPopup
		/// lets loading continue.
		/// </summary>
		private bool isOpenDownLoadPopup;
		/// <summary>
		/// Number of uncached bundles captured right after all downloads are queued; it is the
		/// fixed total for the download progress display.
		/// </summary>
		private int maxDownloadCount;

		private void Awake()
		{
			// The server select panel is always hidden when the scene starts.
			this.ServerSelectPanel.SetActive(false);

			string Version = string.Empty;

			Version = "AOS ";
			// Shows a fixed platform tag in front of the application version.
			this.versionText.text = Version+Application.version;

			GuageSetting(0, 18);
		}

		void Start () 
		{	
			GuageSetting(0, 18);

			StartCoroutine (Patch());
		}

		/// <summary>
		/// Sets the fill to cnt/maxCnt and slides the ship icon across 194 units starting at x=185,
		/// so it moves with the fill. For example, cnt 9 and maxCnt 18 give per 0.5, and x = 185 +
		/// 97 = 282.
		/// </summary>
		public void GuageSetting(int cnt, int maxCnt)
		{
			float per = (float)(cnt) / (float)(maxCnt);

			Guage.fillAmount = per;
			Vector3 ShipPosition = ShipPos.transform.localPosition;

			ShipPosition.x = 185f + (194f * per);

			ShipPos.transform.localPosition = ShipPosition;
		}

		/// <summary>
		/// Returns true only when the Stove platform reports the SignIned state; every other state
		/// and LoginResult value returns false.
		/// </summary>
		bool CheckLoginState()
		{
		if ((AuthenticationManager.StovePlatform as Stove).GetState() == AuthenticationManager.Platform.State.SignIned)
		{
			return true;
		}

		if ((AuthenticationManager.StovePlatform as Stove).LoginResult == 39009)
		{
			return false;
		}

		if ((AuthenticationManager.StovePlatform as Stove).LoginResult == 39004)
		{
			return false;
		}

		return false;
		}

		/// <summary>
		/// Opens the withdrawal popup: button 0 sends a cancel-withdraw request and button 1 logs
		/// out of the Stove platform. The body text is System text 616.
		/// </summary>
		void Withdraw()
		{
			var defualtPopup = UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOk);
			defualtPopup.AddButtonEvent(0, CancelWithdraw);
			defualtPopup.AddButtonEvent(1, ReturnApplication);
			defualtPopup.SetText(0, Enums.TextCategory.System, 616);
		}

		void CancelWithdraw()
		{
			// Sent over the Galrolio network; the popup does not wait for a reply.
			Message.Module.Authentication.CancelWithdraw msgCancelWithdraw = new Message.Module.Authentication.CancelWithdraw();
			
			Galrolio.Network.Write(msgCancelWithdraw);
		}

		/// <summary>
		/// Opens the store page, then clears the user number and login flag before returning to the
		/// title scene, so the next start logs in again.
		/// </summary>
		void GetToUpdate()
		{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.pirates");
		AuthenticationManager.Instance.UserNo = 0;
		UserDataManager.Instance.OnLogin = false;
		AuthenticationManager.Instance.ToTitleScene();			
		}
       
		void ApplicationQuit()
		{
			Application.Quit();
		}

		void ReturnApplication()
		{
			(AuthenticationManager.StovePlatform as Stove).Logout();
		}

		/// <summary>
		/// Same reset as GetToUpdate, but returns to the title scene without opening the store.
		/// </summary>
		void ApplicationRestart()
		{
			AuthenticationManager.Instance.UserNo = 0;
			UserDataManager.Instance.OnLogin = false;
			AuthenticationManager.Instance.ToTitleScene();
		}

		/// <summary>
		/// Shows the prompt and raises the flag that holds Patch at its first wait.
		/// </summary>
		public void ShowDownloadPopup()
		{
			uiDownloadPop.SetActive(true);
			isOpenDownLoadPopup = true;
		}

		public void CloseDownloadPopup()
		{
			isOpenDownLoadPopup = false;
		}

		public void OnClickCafe()
		{
			GLink.sharedInstance().executeHome();
		}

		/// <summary>
		/// Same as GetToUpdate, but it also clears user data before returning to the title scene.
		/// </summary>
		public void CloseVersionPopup()
		{         
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.pirates");
			AuthenticationManager.Instance.UserNo = 0;
			UserDataManager.Instance.OnLogin = false;
			UserDataManager.Instance.DataClear();
			AuthenticationManager.Instance.ToTitleScene();
		}

		/// <summary>
		/// Adds this frame's delta time to the caller's timer. It then takes whole seconds mod 3 to
		/// cycle one, two and three dots, one step per second. For example, interval 4.2 gives 4.2
		/// % 3 = 1.2, which truncates to 1 and returns two dots.
		/// </summary>
		string prgressDot(ref float interval)
		{
			interval += Time.deltaTime;
			int i = (int)(interval % 3);

			if (i == 0)
				return ".  ";
			else if (i == 1)
				return ".. ";
			else
				return "...";
		}
		IEnumerator Patch () 
		{
			gaugeMax = 100;

            // The prompt is shown only when mobile downloads have not been allowed yet. Once Patch
            // passes this point, the option is stored as true, so the prompt does not appear
            // again.
            if (!ClientOption.Instance.IsWIFIDownLoad)
            {
                ShowDownloadPopup();
            }
			while (isOpenDownLoadPopup)
				yield return new WaitForEndOfFrame();

			ClientOption.Instance.IsWIFIDownLoad = true;
			ClientOption.Instance.Save();

			string glVersion = SystemInfo.graphicsDeviceVersion;

			float interval = 0;

			this.Progress.text = string.Format("Initialize{0}", this.prgressDot(ref interval));
			// Base initialization runs as its own coroutine. This loop only waits for its
			// downloads to finish and then for the manifest, because bundle loads below depend on
			// the manifest.
			StartCoroutine(BaseLoader.Instance.Initialize());
			while (!AssetBundleManager.IsDownLoadComplete())
			{
				Debug.Log("BaseLoader.Instance.Initialize DownLoading Count : " + AssetBundleManager.m_DownloadingWWWs.Count);
				this.Progress.text = string.Format("Initialize{0}", this.prgressDot(ref interval));
				yield return new WaitForEndOfFrame();
			}

			while (!AssetBundleManager.IsManifestLoaded())
			{
				this.Progress.text = string.Format("Initialize{0}", this.prgressDot(ref interval));
				yield return new WaitForEndOfFrame();
			}

			string opengl = SystemInfo.graphicsDeviceVersion;
			// Picks the asset bundle variant from the graphics API version string: es3 for OpenGL
			// ES 3.x, and es2 for everything else, including non-GLES APIs.
			if (opengl.StartsWith("OpenGL ES 3"))
				AssetBundleManager.Variants = new string[] { "es3" };
			else
				AssetBundleManager.Variants = new string[] { "es2" };

			// Clears the withdraw flag and the version result before the network is reset, so
			// stale values from an earlier run cannot end the waits below.
			UserDataManager.Instance.Withdraw = false;
			VersionPassed = 0;
			Galrolio.Network.Clear ();
			NetworkManager.Instance.NetworkReady ();

			interval = 0;
			this.Progress.text = string.Format("Version Check : " + Galrolio.Network.State.ToString());

			while (VersionPassed == 0)
			{
				this.Progress.text = string.Format("Version Check : " + Galrolio.Network.State.ToString());
				yield return new WaitForEndOfFrame();
			}

			this.Progress.text = string.Format("Version Check : Pass");

			// A VersionPassed value of 2 shows the version popup and ends Patch. The popup's
			// handler then sends the player to the store and back to the title scene.
			if(VersionPassed == 2)
			{
				Galrolio.Network.Clear ();
				uiVersionPop.SetActive(true);
				yield break;
			}

			this.Progress.text = string.Format("Version Check : OK");

			// A failed login check does not stop loading; the raw login result code is shown for
			// three seconds and loading goes on.
			if (!CheckLoginState())
			{
				this.Progress.text = ((AuthenticationManager.StovePlatform as Stove).LoginResult).ToString();
				yield return new WaitForSeconds(3);
			}

			this.Progress.text = string.Format("Check Data Download");

			GuageSetting((int)(gaugeMax * 0.0f), gaugeMax);

			// These calls queue the bundles. Uncached ones are added to m_NonCached, and the count
			// captured next is the download total.
			AssetBundleManager.LoadAssetBundle("data_tables.unity3d", false);
			AssetBundleManager.LoadAssetBundle("ui_prefab.unity3d", false);
			AssetBundleManager.LoadAssetBundle("spine.unity3d", false);
			AssetBundleManager.LoadAssetBundle("prefabs.unity3d", false);
			AssetBundleManager.LoadAssetBundle("data_event.unity3d", false);
			AssetBundleManager.LoadAssetBundle("data_map.unity3d", false);
			AssetBundleManager.LoadAssetBundle("scene.unity3d", false);
			AssetBundleManager.LoadAssetBundle("effect.unity3d", false);
			AssetBundleManager.LoadAssetBundle("ship_prefab.unity3d", false);
			AssetBundleManager.LoadAssetBundle("skill_prefab.unity3d", false);
			AssetBundleManager.LoadAssetBundle("skill_icon.unity3d", false);
			AssetBundleManager.LoadAssetBundle("deco_prefab.unity3d", false);
			AssetBundleManager.LoadAssetBundle("background_prefab.unity3d", false);
			AssetBundleManager.LoadAssetBundle("worldmap_prefab.unity3d", false);
			AssetBundleManager.LoadAssetBundle("2d_common.unity3d", false);
			AssetBundleManager.LoadAssetBundle("coin_illust.unity3d", false);

			maxDownloadCount = AssetBundleManager.m_NonCached.Count;

			interval = 0;

			// Download progress fills the first 30% of the gauge. For example, 16 queued with 4
			// left gives 12/16 = 0.75, times 0.3 = 0.225, which truncates to 22 of 100. When
			// nothing needed downloading, the loop just waits with no text.
			while (!AssetBundleManager.IsDownLoadComplete())
			{
				if(maxDownloadCount > 0)
				{
					Debug.Log("DownLoading Count : " + maxDownloadCount);
					this.Progress.text = string.Format("D o w n l o a d i n g{0} {1,5} / {2,5}", prgressDot(ref interval), maxDownloadCount - AssetBundleManager.m_NonCached.Count, maxDownloadCount);

					float per = (float)(maxDownloadCount - AssetBundleManager.m_NonCached.Count) / (float)maxDownloadCount;
					per      *= 0.3f;
					GuageSetting((int)(gaugeMax * per), gaugeMax);
				}
				yield return new WaitForEndOfFrame();
			}

			if(maxDownloadCount > 0)
			{
				this.Progress.text = string.Format("D o w n l o a d i n g{0} {1,5} / {2,5}", prgressDot(ref interval), maxDownloadCount, maxDownloadCount);
				yield return new WaitForSeconds(0.1f);
			}

			Debug.Log("AssetBundle - DownloadComplete");
			// Tables are loaded only after every bundle has downloaded, since the data bundles
			// queued above must be present.
			TableDataManager.Load();

			// Shared prefabs are taken from the downloaded prefab and common bundles before Link
			// and the pools run.
			ResourceManagerNew.Instance.GlobalImage             = (ResourceManagerNew.Instance.Load("prefabs.unity3d", "Image") as GameObject).GetComponent<Image>();
			ResourceManagerNew.Instance.GlobalCharacter         = ResourceManagerNew.Instance.Load("prefabs.unity3d", "Character") as GameObject;
			ResourceManagerNew.Instance.GlobalCharacter_Fly     = ResourceManagerNew.Instance.Load("prefabs.unity3d", "Character_Fly") as GameObject;
			ResourceManagerNew.Instance.GlobalMapObjGuage       = ResourceManagerNew.Instance.Load("prefabs.unity3d", "MapOjbectGuageUI") as GameObject;
			
			ResourceManagerNew.Instance.UnvisibleEmptyImage     = ResourceManagerNew.Instance.Load<Sprite>("2d_common.unity3d", "UnvisibleEmptyImage");

			this.LoadAssetbundle();

			ResourceManagerNew.Instance.PrepareMapObjectGauge();

			// The object pools are prepared after Link and the shared prefabs are assigned.
			ShipPool.Instance.Prepare();
			ShipObjectPool.Instance.Prepare();
			MastThemePool.Instance.Prepare();
			CharacterPool.Instance.Prepare();

			float hour = Time.fixedTime;

			Debug.Log("ResLoad - Start");

			// Each load stage shows progress only when more than five operations are in flight.
			// Smaller batches just wait.
			int maxLoadFileCount = ResourceManagerNew.Instance.m_InProgressOperations.Count;
			ResourceManagerNew.Instance.LoadAsync(TableDataManager.GetMetadatas<global::Metadata.Card>(), null, (uint)1);

			while (!ResourceManagerNew.Instance.IsDone())
			{
				if (maxLoadFileCount > 5)
				{
					this.Progress.text = string.Format("Card {0} {1,4} / {2,4}", prgressDot(ref interval), maxLoadFileCount - ResourceManagerNew.Instance.m_InProgressOperations.Count, maxLoadFileCount);

					float per = (float)(maxLoadFileCount - ResourceManagerNew.Instance.m_InProgressOperations.Count) / (float)maxLoadFileCount;
					GuageSetting((int)(gaugeMax * per), gaugeMax);
				}

				yield return new WaitForEndOfFrame();
			}
			Debug.Log("ResLoad - card");
			
			// Skill loading maps to 30%–70% of the gauge. For example, 10 operations with 5 left
			// gives 0.3 + 0.5 × 0.4 = 0.5, which is 50.
			ResourceManagerNew.Instance.LoadAsync(TableDataManager.GetMetadatas<global::Metadata.Skill>(), null, (uint)1);
			
			maxLoadFileCount = ResourceManagerNew.Instance.m_InProgressOperations.Count;
			while (!ResourceManagerNew.Instance.IsDone())
			{
				if (maxLoadFileCount > 5)
				{
					this.Progress.text = string.Format("L o a d i n g {0} {1,4} / {2,4}", prgressDot(ref interval), maxLoadFileCount - ResourceManagerNew.Instance.m_InProgressOperations.Count, maxLoadFileCount);
					
					float per = (float)(maxLoadFileCount - ResourceManagerNew.Instance.m_InProgressOperations.Count) / (float)maxLoadFileCount;
					per = 0.3f + (per * 0.4f);
					GuageSetting((int)(gaugeMax * per), gaugeMax);
				}
				
				yield return new WaitForEndOfFrame();
			}
			Debug.Log("ResLoad - skill");

			// Map objects and wanted ranks load in their own stages, each waiting on IsDone before
			// the next set is queued.
			ResourceManagerNew.Instance.LoadAsync(TableDataManager.GetMetadatas<global::Metadata.MapObject>(), null, (uint)99);
			
			maxLoadFileCount = ResourceManagerNew.Instance.m_InProgressOperations.Count;
			while (!ResourceManagerNew.Instance.IsDone())
			{
				if (maxLoadFileCount > 5)
				{
					this.Progress.text = string.Format("L o a d i n g {0} {1,4} / {2,4}", prgressDot(ref interval), maxLoadFileCount - ResourceManagerNew.Instance.m_InProgressOperations.Count, maxLoadFileCount);
					
					float per = (float)(maxLoadFileCount - ResourceManagerNew.Instance.m_InProgressOperations.Count) / (float)maxLoadFileCount;
					per = 0.5f + (per * 0.5f);
					GuageSetting((int)(gaugeMax * per), gaugeMax);
				}
				
				yield return new WaitForEndOfFrame();
			}
			Debug.Log("ResLoad - MapObj");
			ResourceManagerNew.Instance.LoadAsync(TableDataManager.GetMetadatas<global::Metadata.WantedRank>(), null, (uint)99);
			
			maxLoadFileCount = ResourceManagerNew.Instance.m_InProgressOperations.Count;
			while (!ResourceManagerNew.Instance.IsDone())
			{
				if (maxLoadFileCount > 5)
				{
					this.Progress.text = string.Format("L o a d i n g {0} {1,4} / {2,4}", prgressDot(ref interval), maxLoadFileCount - ResourceManagerNew.Instance.m_InProgressOperations.Count, maxLoadFileCount);
					
					float per = (float)(maxLoadFileCount - ResourceManagerNew.Instance.m_InProgressOperations.Count) / (float)maxLoadFileCount;
					per = 0.7f + (per * 0.6f);
					GuageSetting((int)(gaugeMax * per), gaugeMax);
				}
				
				yield return new WaitForEndOfFrame();
			}
			Debug.Log("ResLoad - Wanted");

			Debug.Log("AssetBundle - LoadAsync");

			// World map effect bundles and UI panel effects are queued together and tracked as a
			// single stage.
			ResourceManagerNew.Instance.LoadAsync(WorldmapScene.EffectAssetBundles, null, (uint)99);
			ResourceManagerNew.Instance.LoadAsync(EffectManager.Instance.UIPanelEffects, null, (uint)99);

			maxLoadFileCount = ResourceManagerNew.Instance.m_InProgressOperations.Count;

			interval = 0;
			while (!ResourceManagerNew.Instance.IsDone())
			{
				if (maxLoadFileCount > 5)
				{
					this.Progress.text = string.Format("L o a d i n g {0} {1,4} / {2,4}", prgressDot(ref interval), maxLoadFileCount - ResourceManagerNew.Instance.m_InProgressOperations.Count, maxLoadFileCount);

					float per = (float)(maxLoadFileCount - ResourceManagerNew.Instance.m_InProgressOperations.Count) / (float)maxLoadFileCount;
					per = 0.3f + (per * 0.8f);
					GuageSetting((int)(gaugeMax * per), gaugeMax);
				}

				yield return new WaitForEndOfFrame();
			}

			// Once all resources are loaded, the gauge jumps to 80%. The UI prefabs below are then
			// preloaded one per frame, moving it in 2% steps up to 97%.
			GuageSetting((int)(gaugeMax * 0.8f), gaugeMax);

			if(maxLoadFileCount > 5)
			{
				this.Progress.text = string.Format("L o a d i n g{0} {1,4} / {2,4}", prgressDot(ref interval), maxLoadFileCount, maxLoadFileCount);
				yield return new WaitForEndOfFrame();
			}

			hour = Time.fixedTime - hour;

			GuageSetting((int)(gaugeMax * 0.81f), gaugeMax);
			UIManager.Instance.LoadPrefab<WorldMapShip>();
			yield return new WaitForEndOfFrame();
			GuageSetting((int)(gaugeMax * 0.83f), gaugeMax);
			UIManager.Instance.LoadPrefab<UICoin2D>();
			yield return new WaitForEndOfFrame();
			GuageSetting((int)(gaugeMax * 0.85f), gaugeMax);
			UIManager.Instance.LoadPrefab<UICoinItem>();
			yield return new WaitForEndOfFrame();
			GuageSetting((int)(gaugeMax * 0.87f), gaugeMax);
            UIManager.Instance.LoadPrefab<ExtensionPanel>();
            yield return new WaitForEndOfFrame();
			GuageSetting((int)(gaugeMax * 0.89f), gaugeMax);
            UIManager.Instance.LoadPrefab<SimpleCardInfoPanel>();
            yield return new WaitForEndOfFrame();
			GuageSetting((int)(gaugeMax * 0.91f), gaugeMax);
            UIManager.Instance.LoadPrefab<PiratesManagePanel>();
            yield return new WaitForEndOfFrame();
            GuageSetting((int)(gaugeMax * 0.93f), gaugeMax);
            UIManager.Instance.LoadPrefab<LoadingTipPanel>();
            yield return new WaitForEndOfFrame();
			GuageSetting((int)(gaugeMax * 0.95f), gaugeMax);
            UIManager.Instance.LoadPrefab<BattleInfoPanel>();
            yield return new WaitForEndOfFrame();
			GuageSetting((int)(gaugeMax * 0.97f), gaugeMax);
			Debug.Log("Done - ");

			Debug.Log("TableLoad Complete");

			GuageSetting((int)(gaugeMax * 0.97f), gaugeMax);

			// Waits while the terms panel exists. Unity reports a destroyed object as null, so the
			// loop ends when the panel is closed and destroyed.
			if(!ClientOption.Instance.IsConfirmAccessTerm)
			{
				AccessTermsPanel panel = UIManager.Instance.Show<AccessTermsPanel>();

				while(panel != null)
					yield return new WaitForEndOfFrame();
			}

            // The map tool path goes straight to the target scene, skipping the tutorial data,
            // network start and login.
            if (IsMapToolEditor)
            {
                SceneManager.Instance.LoadScene(NextSceneType, NextSceneOption);
                yield break;
            }

			UserDataManager.Instance.LoadTutorial();

			GuageSetting((int)(gaugeMax * 0.99), gaugeMax);

            // OnLogin is cleared before NetworkStart, so the loop below waits for a fresh login
            // from this connection.
            UserDataManager.Instance.OnLogin = false;

			Debug.Log("NetworkStart");
			NetworkManager.Instance.NetworkStart ();
			// Polls every 0.3 s until login completes. A withdraw flag set during login opens the
			// withdrawal popup and stops Patch. Disconnected and Connecting both display as
			// "Connecting...", and other states show their names.
			while(true)
			{
				if (UserDataManager.Instance.Withdraw)
				{
					Withdraw();
					yield break;
				}

				if(!UserDataManager.Instance.OnLogin)
				{
					if(NetworkManager.Instance.GetNetworkState () == Galrolio.Network.Tcp.State.Disconnected || NetworkManager.Instance.GetNetworkState () == Galrolio.Network.Tcp.State.Connecting)
					{
						this.Progress.text = "Connecting...";
					}
					else
					{
						this.Progress.text = NetworkManager.Instance.GetNetworkState () + "";
					}
					yield return new WaitForSeconds(0.3f);
				}
				else
				{
					break;
				}
				
			}

			GuageSetting((gaugeMax), gaugeMax);

			// A TutorialStep of 0 starts the tutorial in-game scene with a generated logbook at
			// difficulty 0 and chapter 0. The cannon mode is set to Point and saved. Any other
			// step loads NextSceneType with NextSceneOption.
			if (UserDataManager.Instance.TutorialStep == 0)
			{
				// for Tutorial
				Data.Logbook logbookData = Data.Logbook.GenerateDataWithSchemaData (5000);
				logbookData.Schemadata.Uid = 0;
				
				InGameScene.SceneOption = new InGameScene.Option ();
				InGameScene.SceneOption.Mode = Enums.Ingame.GameMode.Tutorial;
				InGameScene.SceneOption.IniterType = typeof(InGameScene.LogbookOpenIniter);
				
				InGameScene.SceneOption.LogbookOpen = new InGameScene.Option.LogbookOpenOption();
				InGameScene.SceneOption.LogbookOpen.CurLogbookData = logbookData;
				InGameScene.SceneOption.LogbookOpen.CurLogbookDifficult = 0;
				InGameScene.SceneOption.LogbookOpen.CurLogbookChapter = 0;
				
				SceneManager.Instance.LoadScene<InGameScene>(null);

				ClientOption.Instance.cannonMode = Enums.Ingame.CannonMode.Point;
				ClientOption.Instance.Save();
			}
			else
			{
				SceneManager.Instance.LoadScene(NextSceneType, NextSceneOption);
			}
		}

		/// <summary>
		/// Calls Link on the resource manager. Patch calls this after loading the shared prefabs
		/// and before the pools are prepared.
		/// </summary>
		private void LoadAssetbundle()
		{
			ResourceManagerNew.Instance.Link();
		}
	}
}
