/*
 * Extends the default popup style with a currency icon and a price number.
 */
using Enums;
using UnityEngine;
using UnityEngine.UI;

namespace UI.Popup
{
    public class CommonOkCancelResourcePopupStyle : DefualtPopupStyle
    {
        [SerializeField]
        private Sprite[] curruncySprites;
        [SerializeField]private Image curruncyImage;
        
        /// <summary>
        /// Gold, Cash and Rudder use sprites 0, 1 and 2; any other currency keeps the current
        /// sprite. The price goes to the first image text.
        /// </summary>
        public void SetPrice(Enums.Common.Currency curruncy, int Price)
        {
            switch (curruncy)
            {
                case Enums.Common.Currency.Gold:
                    curruncyImage.sprite = curruncySprites[0];
                    break;
                case Enums.Common.Currency.Cash:
                    curruncyImage.sprite = curruncySprites[1];
                    break;
                case Enums.Common.Currency.Rudder:
                    curruncyImage.sprite = curruncySprites[2];
                    break;
                default:
                    break;
            }
            imgTexts[0].SetNum(Price);
        }
    }
}
