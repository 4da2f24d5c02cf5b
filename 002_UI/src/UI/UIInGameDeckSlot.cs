using UnityEngine;
using Util;

namespace UI
{
    /// <summary>
    /// Shows one character card in the in-game deck and lets the player load it into the cannon.
    /// Every entry point first looks up the InGameDeckPanel through UIManager and stops if there is
    /// none. Awake also creates a selection marker under the panel's selector parent. Clicks and
    /// cannon state then switch that marker on or off. Holding the press for 0.4 s, without
    /// scrolling, opens the card's simple info. Moving the pointer onto another slot while the info
    /// is open shows that slot's card instead.
    /// </summary>
    public class UIInGameDeckSlot : UICoinSlot
    {
        public Character Character;

        private InGameDeckPanel inGameDeckPanel;

        private bool isPressed;

        /// <summary>
        /// Seconds the current press has been held, counted only while the deck is not being
        /// dragged.
        /// </summary>
        float pressCounter;

        [SerializeField]
        private Util.SyncPosition selectedPrefap;

        /// <summary>
        /// Marker instance created by Awake from selectedPrefap. It stays null when Awake found no
        /// deck panel.
        /// </summary>
        Util.SyncPosition selected;

        public UIInGameDeckSlot()
        {
        }

        public void SetSlotName(string name)
        {
            pivot.name = name;
        }

        private void Awake()
        {
            if (inGameDeckPanel == null)
            {
                UIManager.Instance.TryGetPanel(out inGameDeckPanel);
            }

            if (inGameDeckPanel == null)
            {
                return;
            }

            // The marker goes under the panel's selector parent, not under this slot. It is bound
            // to this slot's object through Init. Sibling index 0 puts it first among that
            // parent's children, so it draws behind the others.
            selected = Object.Instantiate(selectedPrefap);
            selected.transform.SetParent(inGameDeckPanel.DeckSelecterParent, false);
            selected.Init(gameObject);
            selected.transform.SetSiblingIndex(0);
        }

        public void Init(Character character)
        {
            // The character is stored even when the panel lookup below fails, but the base card
            // data is then left unset.
            Character = character;

            if (inGameDeckPanel == null)
            {
                UIManager.Instance.TryGetPanel(out inGameDeckPanel);
            }

            if (inGameDeckPanel == null)
            {
                return;
            }

            base.Init(character.Data);
        }

        public override void Init(Data.Card Data)
        {
            if (inGameDeckPanel == null)
            {
                UIManager.Instance.TryGetPanel(out inGameDeckPanel);
            }

            if (inGameDeckPanel == null)
            {
                return;
            }

            // Re-initialising with new card data always hides the marker until a click or a later
            // check shows it again.
            base.Init(Data);
            if (selected == null) return;
            selected.gameObject.SetActive(false);
        }

        public void OnClick()
        {
            HighlightPanel highlight = null;

            // A tap that ends a scroll drag is ignored, unless a HighlightPanel is open.
            if (inGameDeckPanel.ScrollRect.IsDrag && !UIManager.Instance.TryGetPanel(out highlight))
            {
                return;
            }

            if (selected == null) return;
            // The marker is shown before the ship check, so it stays visible even when no ship
            // exists to load into.
            selected.gameObject.SetActive(true);

            if (inGameDeckPanel.CurrentShip == null)
            {
                return;
            }

            CharacterCannon cannon = inGameDeckPanel.CurrentShip.CharacterCannon;
            // If the cannon already holds a selected character, a positive BlockCannonChange stops
            // it from being swapped.
            if (cannon.GetSelectedCharacterSize() > 0 && inGameDeckPanel.BlockCannonChange > 0)
            {
                return;
            }

            cannon.MsgLoadCharacter(Character);

            if (ClientOption.Instance.cannonMode == Enums.Ingame.CannonMode.Point)
            {
                UnityEngine.Camera cam = CameraManager.Instance.CameraGO;
                ShipMap opponentShip = Scene.InGameScene.Instance.enemyShip;
                Vector3 opponentPos = opponentShip.transform.position;
                // The look target is the enemy ship's position moved left by a quarter of its
                // length. For a ship of length 20, that is x minus 5.
                opponentPos.x = opponentShip.transform.position.x - opponentShip.GetShipLength() * 0.5f * 0.5f;

                // The LookMovingLine camera event is registered only when that point is outside
                // the camera's view.
                if (!Util.Camera.IsPosOnCameraInside(cam, opponentPos))
                {
                    var lookEvent = new CameraEvent.LookMovingLine();
                    lookEvent.Init();
                    CameraManager.Instance.RegistCameraEvent(lookEvent);
                }
            }
        }

        void OnEnable()
        {
            if (selected == null) return;
            // When another card's UID is picked, this slot's marker is hidden. When nothing is
            // picked or this card is picked, it is shown.
            if (Scene.InGameScene.Instance.GetPickMyCard() != null &&
                Scene.InGameScene.Instance.GetPickMyCard().GetUID() != Data.schemadata.UID)
            {
                // Like the other methods, OnEnable and OnDisable skip the marker when Awake did not
                // create it.
                selected.gameObject.SetActive(false);
            }
            else
            {
                selected.gameObject.SetActive(true);
            }
        }

        void OnDisable()
        {
            if (selected == null) return;
            selected.gameObject.SetActive(false);
        }

        void Update()
        {
            if (isPressed)
            {
                // While the deck scrolls, the counter pauses. The return also skips the marker
                // update below for this frame.
                if (inGameDeckPanel.ScrollRect.IsDrag) return;

                pressCounter += Time.deltaTime;

                // Until 0.4 s of held time has passed, Update returns here, so the marker is not
                // updated during a short press either.
                if (pressCounter < 0.4f) return;

                // Clearing the flag makes the info open only once per press.
                isPressed = false;

                inGameDeckPanel.ShowSimpleInfo(this.Coin.Data);
            }

            // With a ship, the marker mirrors whether this character is in the cannon. Without
            // one, only Colosseum and Arena modes update it, using the same picked-card rule as
            // OnEnable.
            if (inGameDeckPanel.CurrentShip != null)
            {
                CharacterCannon cannon = inGameDeckPanel.CurrentShip.CharacterCannon;
                if (selected == null) return;

                if (!cannon.IsContainCharacter(Character))
                {
                    selected.gameObject.SetActive(false);
                }
                else
                {
                    selected.gameObject.SetActive(true);
                }
            }
            else
            {
                var currentMode = Scene.InGameScene.Instance.CurMode;
                if (currentMode == Enums.Ingame.GameMode.Colosseum || currentMode == Enums.Ingame.GameMode.Arena)
                {
                    if (selected == null)
                        return;


                    if (Scene.InGameScene.Instance.GetPickMyCard() != null &&
                        Scene.InGameScene.Instance.GetPickMyCard().GetUID() != Data.schemadata.UID)
                    {
                        selected.gameObject.SetActive(false);
                    }
                    else
                    {
                        selected.gameObject.SetActive(true);
                    }
                }
            }
        }

        public void PointDown()
        {
            // While the info is already open, a press does not start a new long-press count.
            if (inGameDeckPanel.IsOpendInfo)
            {
                return;
            }

            isPressed = true;

            pressCounter = 0;
        }

        public void PointUp()
        {
            isPressed = false;
            pressCounter = 0;
            // Releasing the pointer always closes the simple info, whether the long press or
            // PointEnter opened it.
            inGameDeckPanel.HideSimpleInfo();
        }

        public void PointEnter()
        {
            // Hovering shows this card only while the info is open, which lets the player slide
            // across slots to switch the shown card.
            if (!inGameDeckPanel.IsOpendInfo)
            {
                return;
            }

            inGameDeckPanel.ShowSimpleInfo(this.Coin.Data);
        }

        public void PointExit()
        {
            // Leaving the slot cancels a pending long press but leaves open info as it is.
            pressCounter = 0;
            isPressed = false;
        }
    }
}
