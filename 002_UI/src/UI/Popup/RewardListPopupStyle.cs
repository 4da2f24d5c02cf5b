/*
 * Fills a reward list popup with up to three reward coins from a RewardList entry, one per slot in
 * the inherited UIParent array; Init stores the entry and requests its resources before OnLoad
 * builds the coins.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UI.Popup
{
    public class RewardListPopupStyle : DefualtPopupStyle
    {
	Metadata.RewardList rewardListMetadata = null;

	public void Init(Metadata.RewardList rewardListMetadata)
	{
	    this.rewardListMetadata = rewardListMetadata;
	    ResourceManagerNew.Instance.Load( rewardListMetadata );
	    OnLoad();
	}

	private void OnLoad()
	{
	    SetCoin( UIParent[0], rewardListMetadata.Reward1 );
	    SetCoin( UIParent[1], rewardListMetadata.Reward2 );
	    SetCoin( UIParent[2], rewardListMetadata.Reward3 );
	}

	/// <summary>
	/// A null reward leaves its slot empty; a Pirate card becomes a level-1 character coin, and any
	/// other card becomes an item coin built from the same Id.
	/// </summary>
	private void SetCoin( Transform uiParent, Metadata.Card metadata )
	{
	    if( metadata == null )
		return;

	    // Any type other than Pirate is shown as an item.
	    if( metadata.CharType == Enums.CardMeta.CardType.Pirate )
	    {
		UICoin2D coin = UIManager.Instance.Create<UICoin2D>(uiParent);
		Data.Card data = Data.Card.GenerateDataWithSchemaData(metadata.Id, 1, 0);
		coin.Init(data, true);
	    }
	    else
	    {
		UICoinItem coin = UIManager.Instance.Create<UICoinItem>(uiParent);
		Data.Item data = Data.Item.GenerateDataWithSchemaData(metadata.Id, -1, -1, null);
		coin.Init(data, true);
	    }
	}
    }
}
