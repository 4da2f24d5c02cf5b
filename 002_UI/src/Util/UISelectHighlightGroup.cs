/*
 * Keeps one highlighted LayoutElement in a group. Each call sets the previously selected element
 * to the deselected size and scale, sets the new element to the selected values, and remembers it.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Util
{
    public class UISelectHighlightGroup : UI.UI
    {
        [SerializeField]
        float selectedWidth = 0;
        [SerializeField]
        float selectedHeight = 0;
        [SerializeField]
        float selectedScale = 0;
        [SerializeField]
        float deselectedWidth = 0;
        [SerializeField]
        float deselectedHeight = 0;
        [SerializeField]
        float deselectedScale = 0;
        [SerializeField]
        LayoutElement selectedElement;

        public void SetSelectButton(LayoutElement element)
        {
            // A disabled component ignores the call and keeps its current selection.
            if (!enabled) return;

            // Deselect
            if (selectedElement != null)
            {
                selectedElement.transform.localScale = Vector3.one * deselectedScale;
                selectedElement.minWidth = deselectedWidth;
                selectedElement.minHeight = deselectedHeight;
            }

            // Select
            if (element != null)
            {
                // Scale is applied evenly on all three axes, so a scale left at its serialized
                // default of zero makes the element collapse to nothing.
                element.transform.localScale = Vector3.one * selectedScale;
                element.minWidth = selectedWidth;
                element.minHeight = selectedHeight;
            }

            // The element is stored even when it is null, so passing null deselects and leaves
            // nothing selected; passing the current element again deselects and then reselects it.
            selectedElement = element;
        }

        public delegate void CallbackEvent();
    }
}
