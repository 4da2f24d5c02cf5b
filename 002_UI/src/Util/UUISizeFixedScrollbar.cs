/*
 * A Scrollbar whose value can be set from a ScrollRect's Vector2 normalized position, using x for
 * horizontal directions and y for vertical ones.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Util
{
    public class UUISizeFixedScrollbar : Scrollbar
    {
        public void OnValuChanged(Vector2 value)
        {
            // Only value is assigned and the handle size is not touched, so the handle keeps its
            // current size.
            switch (this.direction)
            {
                case Scrollbar.Direction.LeftToRight:
                case Scrollbar.Direction.RightToLeft:
                    this.value = value.x;
                    break;
                case Scrollbar.Direction.BottomToTop:
                case Scrollbar.Direction.TopToBottom:
                    this.value = value.y;
                    break;
            }
        }
    }
}
