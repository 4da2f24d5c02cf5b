/*
 * Runs a panel that evolves one pirate card by using up material cards. Callers set the target,
 * add the materials and a callback, and then RefreshUI builds the coin widgets, looks up the gold
 * cost by the target's grade and hides the evolve button when money is short. Clicking evolve only
 * raises a flag, and the next Update sends one EvolutionEx request. When the static success hook
 * finds the panel open, EvolutionCoroutine flies the material coins into the main coin, plays the
 * hammer, shake and rank effects, and then shows the success close button. Both close paths play
 * the close animation, run the callback and hide the panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Galrolio;
using Enums;
using Schema.Enums;
using Util;
using Metadata;
using Data;
using Message.Module.Port;
using Card = Data.Card;
using Evolution = Metadata.Evolution;
using Random = UnityEngine.Random;

namespace UI
{
	[UIManager.UIAtt("PirateEvolutionPanel")]
	public class PirateEvolutionPanel : UI
	{
		[SerializeField] UIImageText needMoneyImageText;
		[SerializeField] Transform hammerPos = null;
        
        [SerializeField] Transform mainCoinPos = null;
        /// <summary>
        /// RefreshUI picks between these two arrays by whether the material count is odd or even,
        /// then indexes the array by material index, so the chosen array needs at least as many
        /// entries as there are materials.
        /// </summary>
        [SerializeField] Transform[] subCoinOddPoses = null;
        [SerializeField] Transform[] subCoinEvenPoses = null;
        [SerializeField] TableText noticeText;
		
		[SerializeField] GameObject evolutionButton = null;
		[SerializeField] GameObject closeButton = null;
		[SerializeField] GameObject succeedCloseButton = null;
		
		[SerializeField] UIImageText goldImageText = null;
		
		//강화 시 변수.
		List<Transform> activedPoses = new List<Transform>();

        UICoin2D mainCoin;
		Evolution EvolutionMeta = null;
		Card evolutionPirate = null;
		List<Card> materialPirates = new List<Card>();
		/// <summary>
		/// Time each coin-move coroutine keeps running after it spawns its effect;
		/// EvolutionCoroutine starts those coroutines without waiting on them.
		/// </summary>
		float coinWaitTime = 1f;
		float coinMoveTime = 0.18f;
        /// <summary>
        /// Update checks these three flags in order, so a request goes out only after a click and a
        /// load, and only once.
        /// </summary>
        bool evolutionStarted = false;
		bool onclickEvoution = false;
        bool resourceLoaded = false;
        
        public delegate void Calback();
        Calback calback = null;
		
		[SerializeField] Transform panelBord = null;
		/// <summary>
		/// UpdateShake counts this down each frame, and the shake amplitude grows with its square.
		/// </summary>
		float oscillationTime = 0.0f;
		float shakePower;
		
		public override bool IsStackable()
		{
			return true;
		}

		/// <summary>
		/// After success, Escape does the same as the success button, including opening the info
		/// state; otherwise it goes through OnClickClose, which does nothing once evolve has been
		/// clicked.
		/// </summary>
		public override void OnClickEscape()
		{
			if( succeedCloseButton.activeSelf == true )
			{
				OnClickSucceedCloseButton();
			}
			else
			{
				OnClickClose();
			}
		}
	
        void Awake()
        {
            // The flag is set straight after Load, so the request gate in Update is already open
            // from Awake; ResourceLoaded sets the same flag.
            ResourceManagerNew.Instance.Load(this);   
            resourceLoaded = true;
        }
        
        public void ResourceLoaded()
        {
            resourceLoaded = true;
        }
        
        public void SetEvolutionPirate(Card data)
        {
            evolutionPirate = data;    
        }
        
        public void AddMaterialPirate(Card data)
        {
            materialPirates.Add(data);
        }
        
        public void SetCallback(Calback calback)
        {
            this.calback = calback;
        }
		
		/// <summary>
		/// Materials must already be added, because the coin count and the pose parity come from
		/// the list at the moment of this call.
		/// </summary>
		public override void RefreshUI()
		{          
			goldImageText.SetNum((int)UserDataManager.Instance.GameMoney);

            Transform[] subPoses = null;
            // With three materials, the odd poses are used at indices 0 to 2.
            if(materialPirates.Count % 2 == 0)
            {
               subPoses = subCoinEvenPoses; 
            }
            else
            {
                subPoses = subCoinOddPoses;
            }
            
            mainCoin = UIManager.Instance.Create<UICoin2D>();
            mainCoin.Init(evolutionPirate, true);
            mainCoin.transform.SetParent(mainCoinPos, false);
            
            for (int i = 0; i < materialPirates.Count; i++)
            {
                UICoin2D subCoin = UIManager.Instance.Create<UICoin2D>();
                subCoin.Init(materialPirates[i], true);
                subCoin.transform.SetParent(subPoses[i], false);
                
                // These are the pose transforms, with each coin parented under one;
                // EvolutionCoroutine later moves and destroys the pose objects.
                activedPoses.Add(subPoses[i]);
            }
			
			EvolutionMeta = TableDataManager.GetMetadata<Evolution>( evolutionPirate.Rank.Grade );
			
			needMoneyImageText.SetNum(EvolutionMeta.Gold);
			
			// Money is cast to int before the comparison; when it is short, the notice text
			// appears and the evolve button is hidden, so the click flag can never be set.
			if ( (int)UserDataManager.Instance.GameMoney < EvolutionMeta.Gold )
			{
                noticeText.Init(TextCategory.System, 4);
                evolutionButton.SetActive(false);
				return;
			}
		}
		
		void Update()
		{
			// Shake runs first so it keeps animating on frames where the request gate returns
			// early.
			UpdateShake();
			
			if(evolutionStarted)
			{
				return;
			}
			
			if(onclickEvoution == false)
			{
				return;
			}
			
            if(resourceLoaded == false)
            {
                return;
            }
            
            // The flag is set before the request is built, so each panel instance sends at most
            // one request.
            evolutionStarted = true;
            
			EvolutionEx req = new EvolutionEx();
			req.Type = CharType.Type.Hero;
			req.UID = evolutionPirate.schemadata.UID;
			foreach(Card data in materialPirates)
			{
				req.Materials.Add( data.schemadata.UID );
			}
			Galrolio.Network.Write( req, true );
		}
		
		/// <summary>
		/// Static entry point for the success response; if the panel is not open, nothing happens.
		/// </summary>
		public static void PiratesEvoutionSucceed()
		{
			PirateEvolutionPanel panel;
			if (UIManager.Instance.TryGetPanel<PirateEvolutionPanel>(out panel) == true)
			{
				panel.StartCoroutine ( panel.EvolutionCoroutine() );
			}
		}
		
		public IEnumerator EvolutionCoroutine()
		{
			goldImageText.SetNum((int)UserDataManager.Instance.GameMoney);
			
			// Coins launch 0.1 s apart and fly at the same time; with four materials the last one
			// starts at 0.3 s, and then the 0.7 s wait follows.
			foreach(Transform pos in activedPoses)
			{
				StartCoroutine(CoinMoveCoroutine(pos, mainCoinPos));
				yield return new WaitForSeconds(0.1f);
			}
			
			yield return new WaitForSeconds(0.7f);
			
			Effect.BaseEffect.CreateEffectFromPrefab (
				Effect.EffectManager.Instance.UIPanelEffects.Effect_Promotion_Hammer,
				gameObject,
				hammerPos.gameObject
			);
			
			yield return new WaitForSeconds(0.3f);
			
			ShackPanel();
			
			yield return new WaitForSeconds(0.6f);
			
			// Ranks 1 to 6 map to the Employment_2 to Employment_7 effects; any other rank plays
			// no rank effect.
			switch( EvolutionMeta.Rank )
			{
			case 1:
				Effect.BaseEffect.CreateEffectFromPrefab (
					Effect.EffectManager.Instance.UIPanelEffects.Effect_Promotion_Employment_2,
					mainCoinPos.gameObject,
					mainCoinPos.gameObject
					);
				break;
			case 2:
				Effect.BaseEffect.CreateEffectFromPrefab (
					Effect.EffectManager.Instance.UIPanelEffects.Effect_Promotion_Employment_3,
					mainCoinPos.gameObject,
					mainCoinPos.gameObject
					);
				break;
			case 3:
				Effect.BaseEffect.CreateEffectFromPrefab (
					Effect.EffectManager.Instance.UIPanelEffects.Effect_Promotion_Employment_4,
					mainCoinPos.gameObject,
					mainCoinPos.gameObject
					);
				break;
			case 4:
				Effect.BaseEffect.CreateEffectFromPrefab (
					Effect.EffectManager.Instance.UIPanelEffects.Effect_Promotion_Employment_5,
					mainCoinPos.gameObject,
					mainCoinPos.gameObject
					);
				break;
			case 5:
				Effect.BaseEffect.CreateEffectFromPrefab (
					Effect.EffectManager.Instance.UIPanelEffects.Effect_Promotion_Employment_6,
					mainCoinPos.gameObject,
					mainCoinPos.gameObject
					);
				break;
			case 6:
				Effect.BaseEffect.CreateEffectFromPrefab (
					Effect.EffectManager.Instance.UIPanelEffects.Effect_Promotion_Employment_7,
					mainCoinPos.gameObject,
					mainCoinPos.gameObject
					);
				break;
			}
            
            // The main coin redraws from its card so it shows the evolved data before the success
            // close button appears.
            mainCoin.RefreshUI();
            succeedCloseButton.SetActive(true);
            yield break;
        }
        
        public IEnumerator CoinMoveCoroutine(Transform coin, Transform target)
        {

			var sgap = coin.position - target.position;
			var gap = coin.localPosition - target.localPosition;
			
			var timeGape = 0.02f;
			// speed is 0.02 / 0.18, a ninth, so each 0.02 s step moves a ninth of the starting
			// world-space gap; whatever is left when the timer reaches 0.18 s is closed by the
			// snap below.
			var speed = timeGape / coinMoveTime;			
			
            float timer = timeGape;
			
			while (timer < coinMoveTime)
			{				
				coin.position -= sgap * speed;
				gap = coin.localPosition - target.localPosition;
				
				yield return new WaitForSeconds(timeGape);
				
				timer += timeGape;
			}
			coin.position = target.position;			
			
			yield return new WaitForEndOfFrame();
			Destroy(coin.gameObject);
			
			Effect.BaseEffect Promotion_Coin = Effect.BaseEffect.CreateEffectFromPrefab (
				Effect.EffectManager.Instance.UIPanelEffects.Effect_Promotion_Coin,
				gameObject,
				coin.gameObject
				);
			
			yield return new WaitForSeconds (coinWaitTime);
		}
		
		public void OnClickClose()
		{
			// OnClickEvolution hides this button, so this check blocks the normal close while an
			// evolution is running.
			if(closeButton.activeSelf == false)
				return;
			SyncAnimation.OnCloseAnim(gameObject, Close);
		}
		
		public void OnClickEvolution()
		{
			onclickEvoution = true;
			evolutionButton.SetActive(false);
			closeButton.SetActive(false);
		}
        
        public void OnClickSucceedCloseButton()
        {
			PiratesManage.PiratesManagePanel managePanel;
			if(UIManager.Instance.TryGetPanel<PiratesManage.PiratesManagePanel>(out managePanel) == true)
			{
				// The manage panel switches to the info state for the evolved pirate before this
				// panel closes.
				managePanel.ChangeState(typeof(PiratesManage.PirateInfoState), evolutionPirate, true );
			}
            SyncAnimation.OnCloseAnim(gameObject, Close);
        }
        
        void Close()
        {
            // The callback runs before the panel is hidden.
            if(calback != null)
            {
                calback();
            }
            UIManager.Instance.Hide<PirateEvolutionPanel>();
        }
		
		/// <summary>
		/// 패널 흔들기..
		/// </summary>
		public void ShackPanel()
		{
			// Gives 0.8 s of shake at power 120.
			oscillationTime = 0.8f;
			shakePower = 120f;
		}
		
		private void UpdateShake()
		{
			if (oscillationTime > 0f)
			{
				oscillationTime -= Time.deltaTime;
				
				// The amplitude is t² × power; at the start it is 0.64 × 120 = 76.8, so offsets
				// fall in ±38.4 and shrink quadratically toward zero.
				var shakedt = oscillationTime * oscillationTime * shakePower;
				var diffx = Random.Range(-shakedt*0.5f, shakedt*0.5f);
				var diffy = Random.Range(-shakedt*0.5f, shakedt*0.5f);
				
				if (panelBord != null)
				{
					panelBord.localPosition = new Vector3(diffx, diffy, 0);
				}
			}
			else if (panelBord != null)
			{
				// Once the time has run out, the board is put back at its local origin every
				// frame.
				panelBord.localPosition = new Vector3(0,0,0);
			}
		}
	}
}
