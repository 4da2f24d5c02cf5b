namespace Game.Tests
{
    // The first commit's slips mended on a job path, each through the game's own code.
    [Collection("StandIn")]
    public class SlipTests
    {
        // Escape (the back key) closes the idle combine panel, but not while its cover is up for a
        // request (OnClickConfirm shows it until the reply).
        [Fact]
        public void EscapeClosesTheIdleCombinePanelButNotOneMidRequest()
        {
            StandIn.Boot("SlipTests");
            UserDataManager.Instance = new GameObject("UserDataManager").AddComponent<UserDataManager>();
            SceneManager.Instance.ToString();
            UI.PirateCombinePanel_New panel;

            UIManager.Instance.Show<UI.PirateCombinePanel_New>();
            Input.StandInKey(KeyCode.Escape);
            StandIn.Frames(2);
            Assert.False(UIManager.Instance.TryGetPanel(out panel));

            panel = UIManager.Instance.Show<UI.PirateCombinePanel_New>();
            panel.transform.Find("buttonCorver").gameObject.SetActive(true);
            Input.StandInKey(KeyCode.Escape);
            StandIn.Frames(2);
            Assert.True(UIManager.Instance.TryGetPanel(out panel));
        }
    }
}
