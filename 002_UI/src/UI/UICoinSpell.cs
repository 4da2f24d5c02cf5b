using UnityEngine;

namespace UI
{
    /// <summary>
    /// A spell's coin: the icon of its kind and its level.
    /// </summary>
    public class UICoinSpell : MonoBehaviour
    {
        [SerializeField]
        private GameObject[] typeIcons = new GameObject[0];
        [SerializeField]
        private UIImageText levelImageText;

        public void Init(global::Metadata.Spell spell)
        {
            // typeIcons is indexed by Spell.Type, Unknown first.
            for (int i = 0; i < typeIcons.Length; i++)
                typeIcons[i].SetActive(i == (int)spell.Type);
            levelImageText.SetNum(spell.Lv);
        }
    }
}
