/*
 * Reveals a dialog line from DialogText a few characters at a time. Either Init overload loads the
 * text, sets Length to zero and hides every character. Each Update then raises Length by
 * DialogSpeed times the frame time and shows that many characters, until DialogText reports it is
 * done. SetStringLength lets a caller jump straight to a given count.
 */
using UnityEngine;
using Util;
using Metadata;
using UnityEngine.UI;

namespace UI {
    [UIManager.UIAtt("UITextPrinter")]
    public class UITextPrinter : UI {
        [SerializeField]
        protected TableText DialogText;  // 대화창 텍스트

        public float DialogSpeed;        // 텍스트 출력 속도
        public float Length;             // 텍스트 출력 길이

        protected Metadata.Text metadata;

        private UnityEngine.UI.Text textComponent;


        public bool IsDone {
            get {
                return DialogText.IsDone;
            }
        }

        void Start() {
        }

        public virtual void Init(Metadata.Text metadata) {
            this.metadata = metadata;


            DialogText.Init(metadata);
            textComponent = DialogText.GetTextComponent();

            // Left-anchored text narrower than its rect is moved right by half the spare width, so
            // it sits centred. For example, a rect of 400 with text of 300 gives x = 50; text as
            // wide as the rect or wider goes back to x = 0.
            if (textComponent.alignment == TextAnchor.LowerLeft || textComponent.alignment == TextAnchor.MiddleLeft || textComponent.alignment == TextAnchor.UpperLeft) {
                Vector3 pos = DialogText.transform.localPosition;
                if (textComponent.preferredWidth < textComponent.rectTransform.rect.width) {
                    pos.x = (textComponent.rectTransform.rect.width * 0.5f) - (textComponent.preferredWidth * 0.5f);
                } else {
                    pos.x = 0;
                }
                DialogText.transform.localPosition = pos;
            }

            // Resets progress so a new line starts from nothing; the category overload does
            // the same.
            Length = 0;

            Init();
        }

        public virtual void Init(Enums.TextCategory category, int index) {
            DialogText.Init(category, index);

            Length = 0;

            Init();
        }

        private void Init() {
            DialogText.SetStringLength(0);
        }


        protected virtual void Update() {
            if (DialogText.IsDone == false) {
                // Length keeps fractional characters and the cast drops them, so at a speed of 30
                // with 0.016-second frames a new character appears about every third frame.
                Length += DialogSpeed * Time.deltaTime;
                DialogText.SetStringLength((int)Length);
            }
        }

        public void SetStringLength(int length) {
            Length = length;

            RefreshUI();
        }

        public override void RefreshUI() {
            // RefreshUI can run before a text component is assigned, so it does nothing then.
            if (DialogText == null)
                return;

            DialogText.SetStringLength((int)Length);
        }


    }
}
