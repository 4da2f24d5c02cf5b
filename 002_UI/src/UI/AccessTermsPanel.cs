/*
 * Shows the loaded access-terms text and enables its confirm action only after the user ticks the
 * single agreement toggle, using a gray material on both buttons as the disabled look. Confirming
 * stores the acceptance in client options, saves it and hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    [UIManager.UIAtt("AccessTermsPanel")]
    public class AccessTermsPanel : UI
    {
        public AccessTermsPanel()
        {
        }

        public override bool IsStackable()
        {
            return true;
        }

        public override void OnClickEscape()
        {
            (AuthenticationManager.StovePlatform as Authentication.Stove).ExitPupUp();
        }

        [SerializeField]
        private Text texta;

        [SerializeField]
        private Image buttonImage;

        [SerializeField]
        private Image buttonImage2;

        [SerializeField]
        private Material grayColorMaterial;

        /// <summary>
        /// Starts false, and Awake does not run Check, so the buttons keep their assigned materials
        /// until the toggle first fires.
        /// </summary>
        private bool isAgreedA = false;

        void Awake()
        {
            AccessTerms accessTerms = new AccessTerms();
            accessTerms.Load();
            texta.text = accessTerms.InfoA.GetText();
        }

        public void Togglea(bool on)
        {
            isAgreedA = on;
            Check();
        }

        void Check()
        {
            if(!isAgreedA)
            {
                buttonImage.material = grayColorMaterial;
                buttonImage2.material = grayColorMaterial;
            }
            else
            {
                // A null material makes the Image fall back to its default UI material.
                buttonImage.material = null;
                buttonImage2.material = null;
            }
        }

        public void OnClickButton()
        {
            if (!isAgreedA)
            {
                return;
            }

            // The flag is saved before hiding, so acceptance persists.
            ClientOption.Instance.IsConfirmAccessTerm = true;
            ClientOption.Instance.Save();

            UIManager.Instance.Hide<AccessTermsPanel>();
        }
    }
}
