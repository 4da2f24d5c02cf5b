using UnityEngine;

namespace UI
{
    /// <summary>
    /// The notice of a cleared region extension. Opened from the profile it shows without the
    /// celebration effect.
    /// </summary>
    [UIManager.UIAtt("UIExtensionClear")]
    public class UIExtensionClear : UI
    {
        [SerializeField] GameObject effect;

        public override bool IsStackable()
        {
            return true;
        }

        public void DontDisplayEffect()
        {
            effect.SetActive(false);
        }

        public void OnClickClose()
        {
            UIManager.Instance.Hide<UIExtensionClear>();
        }
    }
}
