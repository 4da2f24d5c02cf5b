using System.IO;

namespace Game.Tests
{
    // UIManager, run by the engine stand-in: one panel per type, Escape for the top stacked panel, hiding.
    [Collection("StandIn")]
    public class FrameworkUITests
    {
        static void Press(KeyCode key)
        {
            Input.StandInKey(key);
            StandIn.Frames(2);
        }

        [Fact]
        public void UIManagerShowsStacksAndHidesAPanel()
        {
            Runtime.Boot(Path.Combine(Path.GetTempPath(), "FrameworkUITests"), null, 1f / 30f);
            Assert.NotNull(SceneManager.Instance);

            var block = UIManager.Instance.Show<UI.TempBlockPanel>();
            Assert.Same(block, UIManager.Instance.Show<UI.TempBlockPanel>());
            var lower = UIManager.Instance.Create<UI.UIPopup>();
            var upper = UIManager.Instance.Create<UI.UIPopup>();
            Assert.Same(UIManager.Instance.transform, upper.transform.parent);

            Press(KeyCode.Escape);
            // Unity's == null is true for a destroyed object, so this checks that the newest popup
            // closed first and the older one stayed.
            Assert.True(upper == null);
            Assert.False(lower == null);

            Press(KeyCode.Escape);
            Assert.True(lower == null);

            // The wait panel keeps Escape.
            Press(KeyCode.Escape);
            UI.TempBlockPanel shown;
            Assert.True(UIManager.Instance.TryGetPanel(out shown));
            Assert.Same(block, shown);

            UIManager.Instance.Hide<UI.TempBlockPanel>();
            Assert.False(UIManager.Instance.TryGetPanel(out shown));
            Runtime.Frame();
            Assert.True(block == null);
        }
    }
}
