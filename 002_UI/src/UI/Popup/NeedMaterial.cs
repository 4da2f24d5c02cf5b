/*
 * Popup style that lists material costs. Each row shows an amount held against an amount needed
 * and is labeled by either a currency icon or a text. Both public SetPrice overloads set the label
 * and then fill the row through the private one.
 */
using Enums;
using UnityEngine;
using UnityEngine.UI;

namespace UI.Popup
{
    public class NeedMaterial : DefualtPopupStyle
    {
        [SerializeField]
        private Sprite[] curruncySprites;
        [SerializeField]private Image[] curruncyImage;

        /// <summary>
        /// Gold, Cash, Rudder and MagicBeer use sprites 0 to 3; another currency keeps the icon's
        /// current sprite.
        /// </summary>
        public void SetPrice(int materialnum, Enums.Common.Currency curruncy, int have, int price)
        {
            switch (curruncy)
            {
                case Enums.Common.Currency.Gold:
                    curruncyImage[materialnum].sprite = curruncySprites[0];
                    break; 
                case Enums.Common.Currency.Cash:
                    curruncyImage[materialnum].sprite = curruncySprites[1];
                    break;
                case Enums.Common.Currency.Rudder:
                    curruncyImage[materialnum].sprite = curruncySprites[2];
                    break;
                case Enums.Common.Currency.MagicBeer:
                    curruncyImage[materialnum].sprite = curruncySprites[3];
                    break;
                default:
                    break;
            }
            curruncyImage[materialnum].gameObject.SetActive(true);
            SetPrice(materialnum, have, price);
        }

        public void SetPrice(int materialnum, string text, int have, int price)
        {
                // textUIs[0] is left for other text, so row n uses textUIs[n + 1].
                textUIs[1 + materialnum].gameObject.SetActive(true);
                textUIs[1 + materialnum].text = text;
            SetPrice(materialnum, have, price);
        }

        /// <summary>
        /// Row n uses UIParent[n] and image texts 2n (held) and 2n+1 (needed); row 1, for example,
        /// uses imgTexts 2 and 3. The held amount shows red when price exceeds have and green
        /// otherwise, so equal amounts are green.
        /// </summary>
        private void SetPrice(int materialnum, int have, int price)
        {
            UIParent[materialnum].gameObject.SetActive(true);
            imgTexts[materialnum * 2].gameObject.SetActive(true);
            imgTexts[materialnum * 2 + 1].gameObject.SetActive(true);
            if(price > have)
            {
                imgTexts[materialnum * 2].SetColor(Color.red);
            }
            else
            {
                imgTexts[materialnum * 2].SetColor(Color.green);
            }
            imgTexts[materialnum * 2].SetNum(have);
            imgTexts[materialnum * 2 + 1].SetNum(price);
        }
    }
}
