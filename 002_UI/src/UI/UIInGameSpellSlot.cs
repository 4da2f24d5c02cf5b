/*
 * Shows one spell in the in-game deck and lets the player select it during a RegionBattlePVP
 * fight. Init creates the spell's coin visual under the slot's pivot. OnClick clears the panel's
 * spell selection, reports the spell type to the scene, and shows this slot's own Selected marker.
 */
using UnityEngine;
using Util;

namespace UI
{
    using Metadata;
    using UnityEngine.UI;
    using Scene;
    using static Enums.Ingame;

    public class UIInGameSpellSlot : UICoinSlot
    {
        public UICoinSpell Spell;

        private InGameDeckPanel inGameDeckPanel;

        private bool isPressed;

        float pressCounter;

        /// <summary>
        /// Metadata kept from Init so OnClick can pass its Type to the scene.
        /// </summary>
        global::Metadata.Spell spellMetadata;

        [SerializeField]
        GameObject Selected;

        public UIInGameSpellSlot()
        {

        }

        public void SetSlotName(string name)
        {
            pivot.name = name;
        }

        public void Init(global::Metadata.Spell spellData)
        {
            // The panel is looked up once here. OnClick uses it without a null check, so Init must
            // run first.
            UIManager.Instance.TryGetPanel(out inGameDeckPanel);

            Spell = UIManager.Instance.Create<UICoinSpell>(pivot);
            Spell.Init(spellData);

            spellMetadata = spellData;
        }

        public void OnClick()
        {
            if (inGameDeckPanel.CurrentShip == null)
            {
                return;
            }

            if (InGameScene.Instance == null)
                return;

            // Clicks in every mode other than RegionBattlePVP are ignored.
            if (InGameScene.Instance.CurMode != Enums.Ingame.GameMode.RegionBattlePVP)
                return;

            // The panel's selection is reset before this slot's marker is shown, so this slot ends
            // up marked.
            inGameDeckPanel.SpellResetSelect();
            InGameScene.Instance.OnSpellClick(spellMetadata.Type);

            Selected.gameObject.SetActive(true);
        }

        /// <summary>
        /// Hides this slot's marker without telling the scene.
        /// </summary>
        public void DisSelected()
        {
            Selected.gameObject.SetActive(false);
        }
    }
}
