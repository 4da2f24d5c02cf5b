/*
 * Empty panel registered with UIManager under the ShipNeedChangePanel name.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    [UIManager.UIAtt("ShipNeedChangePanel")]
    public class ShipNeedChangePanel : UI
    {
    }
}
