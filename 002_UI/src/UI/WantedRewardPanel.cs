/*
 * Shows the rewards given when a wanted task ends. Init reads the end reward of WantedRank entries
 * 9, 8 and 7 and creates one icon for each at the first three rewardCoinPoses. A card icon or an
 * item icon is made according to the reward's CharType. The coins list keeps the icons in creation
 * order, so OnClickCoin's index picks the matching slot and opens the detail panel that fits its
 * type. Closing hides the panel only after the close animation finishes.
 */
namespace UI
{
	/// <summary>
	/// 悬赏令任务结束奖励面板
	/// </summary>
	[UIManager.UIAtt("WantedRewardPanel")]
	public class WantedRewardPanel : UnityEngine.MonoBehaviour 
	{
		/// <summary>
		/// 奖品图标Pos列表
		/// </summary>
		[UnityEngine.SerializeField]
		private UnityEngine.Transform[] rewardCoinPoses;

		/// <summary>
		/// 3个奖品的图标xCoinUI
		/// </summary>
		private System.Collections.ArrayList coins = new System.Collections.ArrayList();

		private void CreateCoin(Metadata.Card endReward, UnityEngine.Transform pos)
		{
			// CharType 0 is treated as a card, and any other value as an item.
			if (endReward.CharType == 0)
			{
				Data.Card card = Data.Card.GenerateDataWithSchemaData(endReward.Id, 1, 0);
				ResourceManagerNew.Instance.Load(card);
				UICoin2D coin = UIManager.Instance.Create<UICoin2D>(pos);
				coin.Init(card, true);
				coins.Add(coin);
			}
			else
			{
				Data.Item card = Data.Item.GenerateDataWithSchemaData(endReward.Id, 1, -1, null);
				ResourceManagerNew.Instance.Load(card);
				UICoinItem coin = UIManager.Instance.Create<UICoinItem>(pos);
				coin.Init(card, true);
				coins.Add(coin);
			}
		}

		public void Init()
		{
			Metadata.WantedRank r1 = TableDataManager.GetMetadata<Metadata.WantedRank>(9);
			Metadata.WantedRank r2 = TableDataManager.GetMetadata<Metadata.WantedRank>(8);
			Metadata.WantedRank r3 = TableDataManager.GetMetadata<Metadata.WantedRank>(7);
			// rewardCoinPoses needs at least three entries: rank 9 goes to slot 0, rank 8 to slot
			// 1 and rank 7 to slot 2.
			CreateCoin(r1.EndReward, rewardCoinPoses[0]);
			CreateCoin(r2.EndReward, rewardCoinPoses[1]);
			CreateCoin(r3.EndReward, rewardCoinPoses[2]);
		}
        public void OnClickCoin(int i)
        {
            // i indexes coins in creation order, so 0 is the rank 9 reward. Anything that is not a
            // UICoin2D is treated as a UICoinItem.
            if (coins[i] is UICoin2D)
            {
                SimpleCardInfoPanel panel = UIManager.Instance.Show<SimpleCardInfoPanel>();
                panel.InitClientPirate(
                    (coins[i] as UICoin2D).Data,
                    SimpleCardInfoPanel.CloseTypeEnum.All,
                    SimpleCardInfoPanel.PosType.Center);
            }
            else
            {
                SimpleCardInfoPanel panel = UIManager.Instance.Show<SimpleCardInfoPanel>();
                panel.Init(
                    (coins[i] as UICoinItem).Data,
                    SimpleCardInfoPanel.CloseTypeEnum.All,
                    SimpleCardInfoPanel.PosType.Center);
            }
        }
		public void OnClickClose()
		{
			// Hiding is passed as the callback, so the panel stays visible until the close
			// animation ends.
			SyncAnimation.OnCloseAnim(this.gameObject, Close);
		}

		private void Close()
		{
			UIManager.Instance.Hide<WantedRewardPanel>();
		}
	}
}
