/*
 * Shows the coin mode score as an image-based number.
 */
using UnityEngine;
using UnityEngine.UI;
namespace UI
{
    [UIManager.UIAtt("CoinModePanel")]
    public class CoinModePanel : UI
    {
        [SerializeField] private UIImageText coinModeCount;
        public void RefreshCoin(int score)
        {
            coinModeCount.SetNum(score);
        }
    }
}
