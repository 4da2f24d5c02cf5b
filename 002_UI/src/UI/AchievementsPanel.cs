/*
 * Lists either achievements or daily missions as rows cloned from one template AchievementInfo.
 * Init and InitDaily first destroy the old rows, then set the title text and add new rows through
 * the AddAchievement overloads. Setting RefreshTourch asks the next Update to refresh every row
 * once. Back or escape plays a close animation before hiding the panel. The platform achievements
 * button signs the user in first when needed.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Schema;
using Override.Achievements;
using Debug = UnityEngine.Debug;

namespace UI
{
	[UIManager.UIAtt("AchievementsPanel")]
	public class AchievementsPanel : UI
	{
		[SerializeField] AchievementInfo infoPrefab;
		List<AchievementInfo> listAchievement = new List<AchievementInfo>();
		
		[SerializeField]
		Util.TableText MainText;

		public bool RefreshTourch;
		
		[SerializeField]
		public GameObject GoogleAchievementButton;

		public override bool IsStackable()
		{
			return true;
		}

		public override void OnClickEscape()
		{
			OnClickBack();
		}

		/// <summary>
		/// Only clones made by AddAchievement are in the list, so the template prefab is never
		/// destroyed here.
		/// </summary>
		void TerminateAchievement()
		{
			foreach( var achieve in listAchievement )
			{
				Destroy( achieve.gameObject );
			}

			listAchievement.Clear();


		}

		// 도전과제
		public void Init()
		{
			TerminateAchievement();
			// The template shares the rows' parent, so it is hidden to keep it out of the list.
			infoPrefab.gameObject.SetActive( false );

			List<Achievement> AchievementList = new List<Achievement>();

			AchievementList.Add( AcquireCard.Instance );
			AchievementList.Add( CardLv.Instance );
			AchievementList.Add( CashMining.Instance );
			AchievementList.Add( ClearRegion.Instance );
			AchievementList.Add( CoinMode.Instance );
			AchievementList.Add( Override.Achievements.Compose.Instance );
			AchievementList.Add( Override.Achievements.Collection.Instance );
			AchievementList.Add( DrunkenPirate.Instance );
			AchievementList.Add( Override.Achievements.Employ.Instance );
			AchievementList.Add( EmployPremium.Instance );
			AchievementList.Add( EquipedMapObjectCnt.Instance );
			AchievementList.Add( EquipItem.Instance );
			AchievementList.Add( Override.Achievements.Evolution.Instance );
			AchievementList.Add( GoldMining.Instance );
			AchievementList.Add( MapObjectUp.Instance );
			AchievementList.Add( UserLv.Instance );

			// Sorting before the rows are built makes the on-screen order follow
			// Achievement.CompareUp.
			AchievementList.Sort( Achievement.CompareUp );

			foreach( Achievement achieve in AchievementList )
			{
				// Null metadata is ignored by AddAchievement, so an achievement without metadata
				// gets no row.
				AddAchievement( achieve.Metadata );
			}
			MainText.Init( Enums.TextCategory.System, 302 );
			GoogleAchievementButton.SetActive(true);
		}

		/// <summary>
		/// 일일 퀘스트 체크.
		/// </summary>
		public void InitDaily()
		{
			TerminateAchievement();
			MainText.Init( Enums.TextCategory.System, 777 );

			foreach( Schema.Data.Mission achievement in UserDataManager.Instance.Missions )
			{
				// Missions with no table entry are skipped, so there can be fewer rows than user
				// missions.
				Metadata.Mission metadata = TableDataManager.GetMetadata<Metadata.Mission>(achievement.Id);
				
				if( metadata == null )
				{
					continue;
				}

				AddAchievement( metadata );
			}
			GoogleAchievementButton.SetActive(true);
		}

		void Update()
		{
			// The refresh runs on the panel's next frame and the flag is then cleared, so each
			// request refreshes once.
			if (RefreshTourch == true)
			{
				RefreshUI();
				RefreshTourch = false;
			}
		}

		public override void RefreshUI()
		{
			base.RefreshUI();

			foreach( var achieve in listAchievement )
			{
				achieve.Refresh();
			}
		}

		// 일일퀘 등록
		public void AddAchievement( Metadata.Mission metadata )
		{
			if( metadata == null )
			{
				return;
			}

			var go = Instantiate( infoPrefab );
			go.gameObject.SetActive( true );
			// Passing false keeps the prefab's local layout values under the shared parent instead
			// of preserving world position.
			go.transform.SetParent( infoPrefab.transform.parent, false );
			go.InitDaily( metadata );

			listAchievement.Add( go );
		}


		// 도전과제 등록
		public void AddAchievement( Metadata.Achievement metadata )
		{
			if( metadata == null )
			{
				return;
			}
			var go = Instantiate( infoPrefab );
			go.gameObject.SetActive( true );
			go.transform.SetParent( infoPrefab.transform.parent, false );
			go.Init( metadata );

			listAchievement.Add( go );
		}

		public void OnClickBack()
		{
			// The panel is hidden only once the close animation calls back.
			SyncAnimation.OnCloseAnim( gameObject, CallbackBackBtn );
		}
		
		
		public void CallbackBackBtn()
		{
			UIManager.Instance.Hide<AchievementsPanel>();
		}

		public void OnClickGoogleAchievement()
		{
			if (Social.localUser.authenticated == false)
			{
				// If sign-in fails, the achievements UI is not shown.
				AuthenticationManager.Instance.SignInMainPlatform((bool success) =>
				{
					if (success == true)
					{
						Social.ShowAchievementsUI();
					}
				});
			}
			else
			{
				Social.ShowAchievementsUI();
			}
		}
	}
}
