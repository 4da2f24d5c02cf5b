/*
 * Animates one character's experience gain on the clear screen. Init sets the starting and target
 * experience, the name, the rank and the level, and applies the level cap when user level data
 * exists. Update then raises experience every frame for ExpUpTime seconds while refreshing the
 * level text and both gauges. When the capped level rises, it spawns the ClearPanel's level-up
 * effect. At the cap, the level text turns red and both gauges are full. When time runs out,
 * experience snaps to the target, the boards swap and the component disables itself.
 */
using UI;
using UnityEngine;
using UnityEngine.UI;

namespace UI.Clear
{
    public class ClearPanelCharacterSlot : MonoBehaviour
    {
        [SerializeField]
        UIImageText rankText;
        [SerializeField] Text nameText;
        [SerializeField] UIImageText levelText;

        [SerializeField] GameObject expBordNormal;
        [SerializeField] GameObject expBordCurrent;
        [SerializeField] Image normalGaugeImage;
        [SerializeField] Image levelUpGaugeImage;
        [SerializeField] public float ExpUpTime=0.8f;
        private float NowExp;
        private float TargetExp;
        private float ExpGap;
        private ClearPanel panel;
        private int lastLevel;
        private float timer;
        public void Init(Data.Card characterData, int exp)
        {
            NowExp = characterData.TrainExp + characterData.schemadata.Exp;
            TargetExp = NowExp + exp;
            // Gain per second, so the whole gain lands in ExpUpTime: 400 exp over 0.8 seconds
            // gives 500 per second.
            ExpGap = exp / ExpUpTime;
            if (characterData.GetName() == null)
            {
                nameText.text = "NameTableError";
            }
            else
            {
                nameText.text = characterData.GetName();
            }
            rankText.SetNum(characterData.Rank.Grade);
            lastLevel = characterData.Level;
            if (UserDataManager.Instance.UserLevelData != null)
            {
                // After this clamp, the >= test below holds only when the card is exactly at the
                // cap.
                lastLevel = Mathf.Min(lastLevel, UserDataManager.Instance.UserLevelData.PiratesLv);
                if (lastLevel >= UserDataManager.Instance.UserLevelData.PiratesLv)
                {
                    levelText.FontColor = Color.red;
                    normalGaugeImage.fillAmount = 1;
                    levelUpGaugeImage.fillAmount = 1;
                    normalGaugeImage.gameObject.SetActive(false);
                    levelUpGaugeImage.gameObject.SetActive(true);
                }
                else
                {
                    normalGaugeImage.fillAmount = Data.Card.GetExpRate(NowExp);
                    levelUpGaugeImage.fillAmount = Data.Card.GetExpRate(NowExp);
                }
                levelText.SetNum(lastLevel);
                //TopLv判定
                if (Data.Card.GetLevelByExp((int)TargetExp) >= UserDataManager.Instance.UserLevelData.PiratesLv)
                {
                    // The target drops to the cap level's minimum experience, so the animation
                    // stops at the cap.
                    TargetExp = Data.Card.GetMinExpByLevel(UserDataManager.Instance.UserLevelData.PiratesLv);
                }
            }
            panel = UIManager.Instance.Get<ClearPanel>();
        }
        /// <summary>
        /// The current board stays shown while the gain animates; Update swaps it back when the
        /// timer finishes.
        /// </summary>
        private void OnEnable()
        {
            expBordNormal.SetActive(false);
            expBordCurrent.SetActive(true);
        }
        private void Update()
        {
            // Without level data nothing animates, and the component stays enabled.
            if (UserDataManager.Instance.UserLevelData==null)
            {
                return;
            }
            NowExp += ExpGap * Time.deltaTime;
            timer += Time.deltaTime;
            int level = Data.Card.GetLevelByExp((int)NowExp);
            if (timer >=ExpUpTime)
            {
                // Snapping removes any overshoot from the last step; this frame still finishes
                // updating the text and gauges.
                NowExp = TargetExp;
                expBordNormal.SetActive(true);
                expBordCurrent.SetActive(false);
                enabled = false;
            }
            int nowLv = Data.Card.GetLevelByExp((int)NowExp);
            nowLv = Mathf.Min(nowLv, UserDataManager.Instance.UserLevelData.PiratesLv);
            // The comparison is with the previous frame's level, so a frame that jumps several
            // levels spawns only one effect.
            if (nowLv > lastLevel)
            {
                Effect.BaseEffect.CreateEffectFromPrefab(panel.levelUpEffectPrefap.gameObject, gameObject, levelText.gameObject);
                normalGaugeImage.gameObject.SetActive(false);
                levelUpGaugeImage.gameObject.SetActive(true);
            }
            lastLevel = nowLv;
           
            if (nowLv >= UserDataManager.Instance.UserLevelData.PiratesLv)
            {
                levelText.FontColor = Color.red;
                normalGaugeImage.fillAmount = 1;
                levelUpGaugeImage.fillAmount = 1;
            }
            else
            {
                normalGaugeImage.fillAmount = Data.Card.GetExpRate(NowExp);
                levelUpGaugeImage.fillAmount = Data.Card.GetExpRate(NowExp);
            }
            
            levelText.SetNum(nowLv);
        }
    }
}
