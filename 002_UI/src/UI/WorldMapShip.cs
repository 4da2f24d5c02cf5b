/*
 * Shows a name label over one ship on the world map and keeps it placed on that ship. Each of the
 * four Init methods binds the SyncPosition component to the ship, moves this object just ahead of
 * the WorldMapPanel among its siblings, and writes a name and level. Each then switches on one
 * nameTap variant and the widgets its source needs: region enemies get type icons and clear stars,
 * plunder targets get a treasure count, and PvP targets get a wanted rank. OnClear later marks the
 * label with the X icon.
 */
using UnityEngine;
using Metadata;
using Enums.Region;
using Enums;
using Schema.Data;
using Message.Module;
using Util;

namespace UI
{
    [UIManager.UIAtt("WorldMapShip")]
    /// <summary>
    /// 월드맵에 배떠있는 UI
    /// </summary>
    public class WorldMapShip : UI
    {
        #region [UIFiled] 

#region Serialize Filed
        [SerializeField]
        protected Util.TableText DialogText;
        
#endregion  Serialize Filed

#region Filed
        GameObject ship;
        RegionEnemy meta;
#endregion Filed
#region Component
        
#endregion  Component

#endregion

        #region [Event Area]
        [SerializeField] private UIImageText LvNum;
        [SerializeField] private GameObject IconX;
        /// <summary>
        /// The Init methods index this from 0 to 3: 0 for ordinary enemies and plunder treasure, 1
        /// for PvP and plunder players, 2 for special enemies and 3 for bosses, so it needs at
        /// least four entries.
        /// </summary>
        [SerializeField] private GameObject[] nameTap;
        /// <summary>
        /// The FigureType switch in Init indexes this from 0 to 5, so it needs at least six
        /// entries.
        /// </summary>
        [SerializeField] private GameObject[] Special_Icon;
        [SerializeField] private GameObject starList;
        /// <summary>
        /// Star objects; Init turns on the first clear-record-minus-one of them, so the array must
        /// be at least that long.
        /// </summary>
        [SerializeField] private GameObject[] starCnt;
        [SerializeField] private GameObject Jewelry;
        [SerializeField] private UnityEngine.UI.Text JewelryCount;
        [SerializeField] private GameObject lvPos;
        [SerializeField] private UnityEngine.UI.Image Wanted_Icon;
        [SerializeField] private UIImageText WantedNum;

        /// <summary>
        /// Sets up the label for a region enemy from its RegionEnemy row; of the four initializers,
        /// only this one stores meta.
        /// </summary>
        public void Init(GameObject ship, RegionEnemy table)
        {
            this.ship = ship;
            this.GetComponent<Util.SyncPosition>().Init(ship);
            this.meta = table;

            WorldMapPanel panel;

            if(UIManager.Instance.TryGetPanel<WorldMapPanel>(out panel))
            {
                // One below the panel's sibling index puts this label earlier in the hierarchy, so
                // the panel draws over it.
                this.transform.SetSiblingIndex(panel.transform.GetSiblingIndex() - 1);
            }

            this.DialogText.Init(this.meta.mName);
            this.LvNum.SetNum(this.meta.Level);
            // Boss takes priority: a Special enemy whose Figure is Boss still gets the boss tab,
            // not the special tab.
            if (meta.Type == EnemyType.Boss || meta.Figure == FigureType.Boss)
                nameTap[3].SetActive(true);
            else if (meta.Type == EnemyType.Special)
            {
                nameTap[2].SetActive(true);
                // MagicBeer and any figure not listed share icon 0; each other listed figure has
                // its own slot.
                switch (meta.Figure)
                {
                    case FigureType.Coin:
                        Special_Icon[2].SetActive(true);
                        break;
                    case FigureType.Golden:
                        Special_Icon[3].SetActive(true);
                        break;
                    case FigureType.Merchant:
                        Special_Icon[1].SetActive(true);
                        break;
                    case FigureType.Weapon:
                        Special_Icon[4].SetActive(true);
                        break;
                    case FigureType.Armor:
                        Special_Icon[5].SetActive(true);
                        break;
                    case FigureType.MagicBeer:
                        Special_Icon[0].SetActive(true);
                        break;
                    default:
                        Special_Icon[0].SetActive(true);
                        break;

                }
               

            }
            else
                this.nameTap[0].SetActive(true);
            // Clear record for this region id. The number of stars shown is the record minus one,
            // so a record of 3 lights two stars and a record of 0 or 1 lights none.
            var ClRe= Override.Achievements.ClearRegion.Instance.GetRecord(table.Id);
            // Coin figures get no star row at all.
            if (this.meta.Figure != FigureType.Coin)
            {
                starList.SetActive(true);
                // All stars are switched off before any are lit, so a reused label does not keep
                // stars from an earlier setup.
                foreach(var obj in starCnt)
                {
                    obj.SetActive(false);
                }
                for(int i=0;i<ClRe-1;i++)
                {
                    starCnt[i].SetActive(true);
                }
            }
        }
        /// <summary>
        /// Sets up a plunder-treasure label from a Plunder row: the plain name tab, the row's
        /// UserLv as the level and StartTreasure as the jewel count; meta is left unchanged.
        /// </summary>
        public void InitPlunderTreasure(GameObject ship, Plunder table)
        {
            this.ship = ship;
            this.GetComponent<Util.SyncPosition>().Init(ship);
            WorldMapPanel panel;

            if (UIManager.Instance.TryGetPanel<WorldMapPanel>(out panel))
            {
                this.transform.SetSiblingIndex(panel.transform.GetSiblingIndex() - 1);
            }

            this.DialogText.Init(table.mName);
            this.LvNum.SetNum(table.UserLv);
            nameTap[0].SetActive(true);
            Jewelry.SetActive(true);
            JewelryCount.text = table.StartTreasure.ToString();
        }
        /// <summary>
        /// Sets up a label for a PvP opponent with the player name, the level, a shifted level
        /// position, and the wanted rank icon and number.
        /// </summary>
        public void InitPvp(GameObject ship, Schema.Data.WorldPvP.Info info)
        {
            this.ship = ship;
            this.GetComponent<Util.SyncPosition>().Init(ship);
            WorldMapPanel panel;

            if (UIManager.Instance.TryGetPanel<WorldMapPanel>(out panel))
            {
                transform.SetSiblingIndex(panel.transform.GetSiblingIndex() - 1);
            }
            // A player with no name falls back to a system text entry; otherwise the raw name is
            // written straight into the text component.
            if (string.IsNullOrEmpty(info.Name))
                DialogText.Init(TextCategory.System, 321);
            else
                DialogText.GetTextComponent().text = info.Name ;
            LvNum.SetNum(info.Level);
            nameTap[1].SetActive(true);
            // localPosition returns a Vector3 copy, so the change to x only takes effect once the
            // copy is written back; y and z are kept.
            Vector3 pos = lvPos.transform.localPosition;
            pos.x = 23;
            lvPos.transform.localPosition = pos;
            // Wanted is cast to int for both the rank lookup and the number; when no rank matches,
            // the icon keeps whatever sprite it already had.
            var m= WantedRank.CurWantedRank((int)info.Wanted);
            if(m!=null)
            {
                Wanted_Icon.sprite = m.IconAsset;
            }
            WantedNum.SetNum((int)info.Wanted);
        }
        /// <summary>
        /// Sets up a label for a plunder search result. It uses the same name fallback, tab and
        /// level shift as InitPvp, but shows the treasure count instead of a wanted rank.
        /// </summary>
        public void InitPlunder(GameObject ship, Message.Module.Plunder.Search.Info info)
        {
            this.ship = ship;
            this.GetComponent<Util.SyncPosition>().Init(ship);
            WorldMapPanel panel;

            if (UIManager.Instance.TryGetPanel<WorldMapPanel>(out panel))
            {
                transform.SetSiblingIndex(panel.transform.GetSiblingIndex() - 1);
            }
            if (string.IsNullOrEmpty(info.Name))
                DialogText.Init(TextCategory.System, 321);
            else
                DialogText.GetTextComponent().text = info.Name;
            LvNum.SetNum(info.UserLevel);
            nameTap[1].SetActive(true);
            Jewelry.SetActive(true);
            JewelryCount.text = info.Treasure.ToString();
            Vector3 pos = lvPos.transform.localPosition;
            pos.x = 23;
            lvPos.transform.localPosition = pos;
        }

        /// <summary>
        /// Marks the target as cleared and shows the X icon over the label.
        /// </summary>
        public void OnClear()
        {
            isClear = true;
            IconX.SetActive(true);
        }
        bool isClear;

        #endregion
    }
}
