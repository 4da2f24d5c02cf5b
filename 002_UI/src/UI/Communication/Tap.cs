/*
 * Base class for one communication tab. It keeps the buttons and state views it created through
 * the CommunicationPanel and switches which state is visible. Subclasses call Init first to store
 * the panel, then TryOpenState to create a state, send its request and show it. Close and
 * TryOpenTap hide and reshow the current state and buttons, and Remove destroys every button and
 * state the tab created.
 */
using System.Collections.Generic;
using UnityEngine;

namespace UI.Communication
{
    public class Tap
    {
        protected CommunicationPanel mainPanel;
        /// <summary>
        /// Every button made by CreateButton, used for enabling, hiding and destroying.
        /// </summary>
        protected List<Button> buttons = new List<Button>();

        /// <summary>
        /// Every state made by TryOpenState, destroyed by Remove.
        /// </summary>
        protected List<State> states = new List<State>();
        /// <summary>
        /// The visible state, hidden when another one opens.
        /// </summary>
        public State CurState;

        public virtual Metadata.Text GetTapName()
        {
            return null;
        }


        public virtual void Init(CommunicationPanel mainPanel)
        {
            this.mainPanel = mainPanel;
        }

        /// <summary>
        /// Creates a panel button, initialises it with the text index, both enable flags and the
        /// given tap, and records it so the tab can manage it.
        /// </summary>
        public Button CreateButton(int textTableIndex, bool isEnable, bool fixBtnEnable, Tap colosseumTapState)
        {
            Button newButton = mainPanel.CreateButton();

            newButton.Init(textTableIndex, isEnable, fixBtnEnable, colosseumTapState);

            buttons.Add(newButton);

            return newButton;
        }

        public delegate void SendMsg();
        /// <summary>
        /// The request is sent only on a state's first open, while the ref is still null. The new
        /// state is written back through ref, so the caller's field keeps it.
        /// </summary>
        public virtual void TryOpenState(Button openButton, ref State state, int sizeType, SendMsg sendMssage)
        {
            if (state == null)
            {
                if (sendMssage != null)
                {
                    sendMssage();
                }

                state = mainPanel.CreateState(this, sizeType);
                states.Add(state);
            }

            // With a button, only that one is enabled and all others are disabled. A null button
            // leaves them unchanged, as on a tab's first open from Init.
            if (openButton != null)
            {
                foreach (var button in buttons)
                {
                    button.SetBtnEnable(button == openButton);
                }
            }

            // Hides the previous state first; if it is the same state, it is shown again below.
            if (CurState != null)
            {
                CurState.gameObject.SetActive(false);
            }

            state.gameObject.SetActive(true);
            CurState = state;
        }

        public virtual void TryOpenTap()
        {
            if (CurState != null)
            {
                CurState.gameObject.SetActive(true);
            }

            foreach (var button in buttons)
            {
                button.gameObject.SetActive(true);
            }
        }

        public virtual void Close()
        {
            if (CurState != null)
            {
                CurState.gameObject.SetActive(false);
            }

            foreach (var button in buttons)
            {
                button.gameObject.SetActive(false);
            }
        }

        public virtual void Remove()
        {
            foreach (var button in buttons)
            {
                GameObject.Destroy(button.gameObject);
            }

            foreach (var state in states)
            {
                GameObject.Destroy(state.gameObject);
            }
        }

        public virtual void OnClickSerch(State stat)
        {
        }

        public virtual void OnClickButton(Button button)
        {
        }

        public virtual void OnScrollChanged(State stat, Vector3 value)
        {
        }
    }
}
