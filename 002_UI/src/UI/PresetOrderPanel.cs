namespace UI
{
    /// <summary>
    /// Asks for a colosseum crew when the colosseum preset is empty; ok opens the preset editor.
    /// </summary>
    [UIManager.UIAtt("PresetOrderPanel")]
    public class PresetOrderPanel : UI
    {
        ColosseumInfoPanel colosseumInfoPanel;

        public override bool IsStackable()
        {
            return true;
        }

        public void Init(ColosseumInfoPanel colosseumInfoPanel)
        {
            this.colosseumInfoPanel = colosseumInfoPanel;
        }

        public void OnClickOk()
        {
            UIManager.Instance.Hide<PresetOrderPanel>();
            if (colosseumInfoPanel != null)
                colosseumInfoPanel.OnClickChanegePresetCoin();
        }

        public void OnClickClose()
        {
            UIManager.Instance.Hide<PresetOrderPanel>();
        }
    }
}
