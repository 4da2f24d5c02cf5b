/*
 * A language choice button labels itself with a title looked up for its language and, when
 * clicked, passes that language to the option panel. Init must run first, because it stores the
 * language that the click handler forwards.
 */
using Enums;
using UnityEngine;
using UnityEngine.UI;
using Util;

namespace UI
{
    public class OptionPanelLanguageButton : UI
    {
        [SerializeField] private Text languageName;

        private SystemLanguage language;
        public void Init(SystemLanguage language)
        {
            this.language = language;
            // The same Setting/LanguageTitle entry is fetched for every button, and GetText then
            // picks the variant for this button's language.
            var data = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(TextCategory.Setting,
                (int) TextVariation.LanguageTitle));
            languageName.text = data.GetText(language);
        }

        public void OnClickButton()
        {
            var optionPanel = UIManager.Instance.Get<OptionPanel>();
            optionPanel.SetLanguage(this.language);
        }
    }
}
