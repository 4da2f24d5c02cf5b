/*
 * Plays a one-shot reveal that turns a piece coin into the earned item or card coin. A public Init
 * overload sets the caption from a system text entry with the earned name substituted. It then
 * spawns the result coin hidden under coinParent and stores its rank in grade. The private Init
 * spawns the piece coin, loads resources and starts EvolutionCoroutine, which plays a rank effect,
 * swaps the two coins and hides the panel.
 */
namespace UI
{
	using System.Collections;
	using UnityEngine;
	using UnityEngine.UI;

	[UIManager.UIAtt("OneCoinGetPanel")]
	public class OneCoinGetPanel : MonoBehaviour
	{
		[SerializeField]
		private Transform coinParent;
		[SerializeField]
		private Text coinGetText;

		private GameObject pieceCoinObject;
		private GameObject resultCoinObject;

		private int grade;

		/// <summary>
		/// Dispatches on the runtime type; when cardData is neither an Item nor a Card, nothing is
		/// created and no animation starts.
		/// </summary>
		public void Init(Data.Item peaceData, object cardData)
		{
			if (cardData is Data.Item) Init(peaceData, cardData as Data.Item);
			if (cardData is Data.Card) Init(peaceData, cardData as Data.Card);
		}

		public void Init(Data.Item peaceData, Data.Item itemData)
		{
			// Returning here also skips the piece coin and the coroutine, so the panel stays shown
			// with no animation and no automatic hide.
			if (itemData == null || coinGetText == null) return;

			coinGetText.text = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System,
				328)).GetSubstituteText(itemData.GetName());

			var itemCoin = UIManager.Instance.Create<UICoinItem>(coinParent);
			itemCoin.Init(itemData, true);
			resultCoinObject = itemCoin.gameObject;
			// Kept hidden until the coroutine swaps it in for the piece coin.
			resultCoinObject.SetActive(false);

			// Read after the coin's Init; this rank later selects which effect EvolutionCoroutine
			// plays.
			grade = itemCoin.Metadata.Rank;

			Init(peaceData);
		}

		public void Init(Data.Item peaceData, Data.Card pirateData)
		{
			if (pirateData == null || coinGetText == null) return;

			coinGetText.text = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System,
				327)).GetSubstituteText(pirateData.GetName());

			var pirateCoin = UIManager.Instance.Create<UICoin2D>(coinParent);
			pirateCoin.Init(pirateData, true);
			resultCoinObject = pirateCoin.gameObject;
			resultCoinObject.SetActive(false);

			grade = pirateCoin.Metadata.Rank;

			Init(peaceData);
		}
	
		private void Init(Data.Item peaceData)
		{
			var pieceCoin = UIManager.Instance.Create<UICoinItem>(coinParent);
			pieceCoin.Init(peaceData, true);
			pieceCoinObject = pieceCoin.gameObject;

			// Resources are loaded before the component is enabled and the animation is started.
			ResourceManagerNew.Instance.Load(this);
			PostLoad();
		}

		private void PostLoad()
		{
			this.enabled = true;
			StartCoroutine(EvolutionCoroutine());
		}

		public IEnumerator EvolutionCoroutine()
		{
			yield return new WaitForSeconds(0.8f);

			// Ranks 1 to 6 each pick their own effect prefab; any other rank plays no effect, but
			// the coin swap and hide still follow.
			switch (grade)
			{
				case 1: { Effect.BaseEffect.CreateEffectFromPrefab(Effect.EffectManager.Instance.UIPanelEffects.Effect_Promotion_Employment_1, this.gameObject, this.coinParent.gameObject); }
					break;
				case 2: { Effect.BaseEffect.CreateEffectFromPrefab(Effect.EffectManager.Instance.UIPanelEffects.Effect_Promotion_Employment_2, this.gameObject, this.coinParent.gameObject); }
					break;
				case 3: { Effect.BaseEffect.CreateEffectFromPrefab(Effect.EffectManager.Instance.UIPanelEffects.Effect_Promotion_Employment_3, this.gameObject, this.coinParent.gameObject); }
					break;
				case 4: { Effect.BaseEffect.CreateEffectFromPrefab(Effect.EffectManager.Instance.UIPanelEffects.Effect_Promotion_Employment_4, this.gameObject, this.coinParent.gameObject); }
					break;
				case 5: { Effect.BaseEffect.CreateEffectFromPrefab(Effect.EffectManager.Instance.UIPanelEffects.Effect_Promotion_Employment_5, this.gameObject, this.coinParent.gameObject); }
					break;
				case 6: { Effect.BaseEffect.CreateEffectFromPrefab(Effect.EffectManager.Instance.UIPanelEffects.Effect_Promotion_Employment_6, this.gameObject, this.coinParent.gameObject); }
					break;
			}
			// Timeline: the effect at 0.8 s, the coin swap at 1.4 s, and the panel hides at 2.9 s.
			yield return new WaitForSeconds(0.6f);
			pieceCoinObject.SetActive(false);
			resultCoinObject.SetActive(true);

			yield return new WaitForSeconds(1.5f);

			UIManager.Instance.Hide<OneCoinGetPanel>();
		}
	}
}
