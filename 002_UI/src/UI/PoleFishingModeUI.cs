/*
 * Shows a one-second timing gauge attached to a character and turns the moment of a tap into a
 * score. Init ties the gauge to the character's object through the SyncPosition component on the
 * same object. Update then fills the gauge with the elapsed time and destroys the object once a
 * second has passed. GetScoreOfTime reads the same timer, so the score depends on when it is
 * called inside that second.
 */
using UnityEngine;

namespace UI
{
    [UIManager.UIAtt("PoleFishingModeUI")]
    public class PoleFishingModeUI : MonoBehaviour
    {
        [SerializeField]
        private UnityEngine.UI.Image gaugeImage;

        [SerializeField]
        private Util.SyncPosition posSyncer;

        private float timer;

        /// <summary>
        /// The character this gauge belongs to, stored by Init.
        /// </summary>
        public Character Character;

        public void Init(Character character)
        {
            Character = character;

            // Replaces any serialized reference with the SyncPosition component on this object, so
            // that component must exist.
            posSyncer = gameObject.GetComponent<Util.SyncPosition>();
            posSyncer.Init(character.gameObject);
        }

        // 타임에 따른 점수 반환
        public int GetScoreOfTime()
        {
            // The score rises to 7 in the middle window from 0.25 to 0.5 s and falls off to both
            // sides. For example, 0.3 s gives 7, 0.6 s gives 5 and 0.9 s gives 3. A timer of 1 s
            // or more gives 0.
            if (timer < 0.125f)
                return 3;
            else if (timer < 0.25f)
                return 5;

            else if (timer < 0.5f)
                return 7;

            else if (timer < 0.75f)
                return 5;

            else if (timer < 1f)
                return 3;

            return 0;
        }

        void Update()
        {
            timer += Time.deltaTime;
            // The timer is in seconds, so the gauge, which uses timer directly as its fill from 0
            // to 1, lasts exactly one second.
            if (timer >= 1)
            {
                Destroy(gameObject);
                return;
            }

            gaugeImage.fillAmount = timer;
        }

    }
}
