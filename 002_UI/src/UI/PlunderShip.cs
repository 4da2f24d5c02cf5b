/*
 * Builds a plunder target's ship icon from one of three sources: a map-based plunder entry, an NPC
 * plunder entry, or a searched player's info. Each Init overload stores its source in its own
 * field, fills the name, treasure and level labels, picks the ship's strongest character and
 * requests its resources, then calls OnLoad. OnLoad places a UICoin2D for that character under
 * this object and makes it clickable. A click opens BattleInfoPanel for whichever source field is
 * set, checking the map entry first, then the NPC entry, and otherwise the player info.
 */
using Data;
using SerialData;
using Ship = SerialData.Ship;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
	public class PlunderShip : UI
	{
	    UICoin2D coin = null;
            Card curentCharacter = null;
    
            Metadata.Plunder plunderMeta = null;
            Metadata.PlunderNpc plunderNpcMeta = null;
            Message.Module.Plunder.Search.Info plunderInfo = null;

	    [SerializeField] UIImageText lvCount = null;
	    [SerializeField] Text name = null;
	    [SerializeField] Text Jewelry = null;
                
                [SerializeField] GameObject TapPlayer = null;
                [SerializeField] GameObject TapNpc = null;
                [SerializeField] GameObject TapGuild = null;

                #region init
                /// <summary>
                /// Shows a map-based target; the level label uses the local user's level rather
                /// than a level from the entry, and the treasure label uses StartTreasure.
                /// </summary>
                public void Init(Metadata.Plunder p)
                {
                    TapNpc.SetActive(true);

                    plunderMeta = p;
                    // The entry's Map names a TextAsset inside data_map.unity3d, whose bytes are
                    // deserialized into the target's ship layout.
                    TextAsset textAsset = AssetBundleManager.Load("data_map.unity3d", p.Map, typeof(TextAsset)) as TextAsset;

                    Ship shipData = Util.BinaryFile.Deserialize(textAsset) as Ship;
                    float attackSum = 0f;
                    float defenseSum = 0f;

                    name.text = p.mName.GetText();
                    Jewelry.text = p.StartTreasure.ToString();
                    lvCount.SetNum(UserDataManager.Instance.UserLevel);
                    
                    Card resultCharacter = null;
                    List<Ship.ShipChracter> shipChracterList = shipData.GetShipChracterList();

                    foreach (Ship.ShipChracter chracterData in shipChracterList)
                    {
                        resultCharacter = Card.GenerateDataWithSchemaData(chracterData.tableID, chracterData.lv, 0);
                        attackSum += resultCharacter.GetDisplayAttack();
                        defenseSum += resultCharacter.GetDisplayHP();                    
                        // Keeps a character only if its attack plus HP is strictly larger than the
                        // current best, so on a tie the earlier one stays: A with 10 attack and 20
                        // HP (total 30) is kept over a later B with 15 and 15 (also 30).
                        curentCharacter = curentCharacter == null || (resultCharacter.GetDisplayAttack() + resultCharacter.GetDisplayHP() > curentCharacter.GetDisplayAttack() + curentCharacter.GetDisplayHP()) ? resultCharacter : curentCharacter;
                    }
                    
		    // The chosen card's resources are requested before OnLoad builds the coin from it.
		    ResourceManagerNew.Instance.Load( curentCharacter );

		    OnLoad();
                }

                /// <summary>
                /// Follows the same flow as the map-based overload, but reads Treasure and stores
                /// into plunderNpcMeta so the click handler takes the NPC branch.
                /// </summary>
                public void Init(Metadata.PlunderNpc p)
                {
                    TapNpc.SetActive(true);

                    plunderNpcMeta = p;
                    TextAsset textAsset = AssetBundleManager.Load("data_map.unity3d", p.Map, typeof(TextAsset)) as TextAsset;

                    Ship shipData = Util.BinaryFile.Deserialize(textAsset) as Ship;
                    float attackSum = 0f;
                    float defenseSum = 0f;

                    name.text = p.mName.GetText();
                    Jewelry.text = p.Treasure.ToString();
                    lvCount.SetNum(UserDataManager.Instance.UserLevel);
                    
                    Card resultCharacter = null;
                    List<Ship.ShipChracter> shipChracterList = shipData.GetShipChracterList();

                    foreach (Ship.ShipChracter chracterData in shipChracterList)
                    {
                        resultCharacter = Card.GenerateDataWithSchemaData(chracterData.tableID, chracterData.lv, 0);
                        attackSum += resultCharacter.GetDisplayAttack();
                        defenseSum += resultCharacter.GetDisplayHP();                    
                        curentCharacter = curentCharacter == null || (resultCharacter.GetDisplayAttack() + resultCharacter.GetDisplayHP() > curentCharacter.GetDisplayAttack() + curentCharacter.GetDisplayHP()) ? resultCharacter : curentCharacter;
                    }
                    
		    ResourceManagerNew.Instance.Load( curentCharacter );

		    OnLoad();
                }

                /// <summary>
                /// Player targets carry their own name, treasure and level, and the strongest
                /// character comes from ShipMap using the player's Preset instead of a map asset.
                /// </summary>
                public void Init(Message.Module.Plunder.Search.Info pInfo)
                {
                    TapPlayer.SetActive(true);

                    plunderInfo = pInfo;
                    float attackSum = 0f;
                    float defenseSum = 0f;

                    name.text = pInfo.Name;
                    Jewelry.text = pInfo.Treasure.ToString();
                    lvCount.SetNum(pInfo.UserLevel);

                    curentCharacter = ShipMap.GetAtkDefSumNTopCharacterShip(pInfo.Preset, ref attackSum, ref defenseSum);

                    ResourceManagerNew.Instance.Load( curentCharacter );
                    OnLoad();
                }

                /// <summary>
                /// Relies on curentCharacter having been set by an Init overload. A Button is added
                /// to the coin at runtime so that tapping it opens the battle info.
                /// </summary>
                public void OnLoad()
                {
                    coin = UIManager.Instance.Create<UICoin2D>(null);
                    coin.transform.SetParent( transform, false );
                    coin.Init( curentCharacter, true );
                    
                    Button btn = coin.gameObject.AddComponent<Button>();
                    btn.onClick.AddListener(OnClickInformation);
                }

                #endregion

                /// <summary>
                /// Only one source field is expected to be set. Checks run map entry, then NPC
                /// entry, then player info. Only the player path also copies its Preset and Idx
                /// into GlobalSave's pvp fields.
                /// </summary>
                void OnClickInformation()
                {
                    if (plunderMeta != null)
                    {
                        UIManager.Instance.Show<BattleInfoPanel>().Init(UserDataManager.Instance.ShipDeployData, plunderMeta);
                        return;
                    }
                    
                    if (plunderNpcMeta != null)
                    {
                        UIManager.Instance.Show<BattleInfoPanel>().Init(UserDataManager.Instance.ShipDeployData, plunderNpcMeta);
                        return;
                    }
                    
                    UIManager.Instance.Show<BattleInfoPanel>().Init(UserDataManager.Instance.ShipDeployData, plunderInfo);
                    GlobalSave.Instance.pvpShipData = plunderInfo.Preset;
                    GlobalSave.Instance.pvpIdx = plunderInfo.Idx;
                }
	}
}
