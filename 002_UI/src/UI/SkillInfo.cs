using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    /// <summary>
    /// A skill's icon, name and explanation, framed by where the skill comes from; the lock shows
    /// a skill the pirate does not have yet. An awake slot also lists the awake skills it can
    /// reach, in the order they are added.
    /// </summary>
    public class SkillInfo : MonoBehaviour
    {
        [SerializeField]
        private Image iconImage;
        [SerializeField]
        private Text nameText;
        [SerializeField]
        private Text explainText;
        [SerializeField]
        private GameObject lockObject;
        [SerializeField]
        private GameObject[] sourceFrames = new GameObject[0];
        [SerializeField]
        private Image[] awakeIcons = new Image[0];

        private int awakeCount;

        public Metadata.Skill Metadata { get; private set; }

        /// <summary>
        /// A null skill leaves the slot empty.
        /// </summary>
        public void Init(Metadata.Skill skill, Enums.Skill.SkillSourceType sourceType, bool isLock)
        {
            Metadata = skill;
            awakeCount = 0;
            lockObject.SetActive(isLock);
            // sourceFrames is indexed by SkillSourceType.
            for (int i = 0; i < sourceFrames.Length; i++)
                sourceFrames[i].SetActive(i == (int)sourceType);

            if (skill == null)
            {
                iconImage.sprite = ResourceManagerNew.Instance.UnvisibleEmptyImage;
                nameText.text = string.Empty;
                explainText.text = string.Empty;
                return;
            }

            ResourceManagerNew.Instance.Load(skill);
            iconImage.sprite = skill.IconImgSprite;
            nameText.text = skill.Name == null ? string.Empty : skill.Name.GetText();
            explainText.text = skill.Explain == null ? string.Empty : skill.Explain.GetText();
        }

        public void AddAwakeMeta(Metadata.Skill skill)
        {
            if (awakeCount < awakeIcons.Length)
            {
                ResourceManagerNew.Instance.Load(skill);
                awakeIcons[awakeCount].sprite = skill == null ? ResourceManagerNew.Instance.UnvisibleEmptyImage : skill.IconImgSprite;
            }
            awakeCount++;
        }
    }
}
