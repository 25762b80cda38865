using System.Windows.Forms;
using Xunit;

namespace ScreenLog.Tests
{
    public class MainTests : FormTest
    {
        [Fact]
        public void StartRegistersPrintScreenAndShowsTheWholeScreen()
        {
            var bounds = Screen.PrimaryScreen.Bounds;
            Assert.Equal("[PrintScreen]", Find("lblKey").Text);
            Assert.Equal(string.Format("X:0  Y:0  W:{0}  H:{1}", bounds.Width, bounds.Height), Find("lblRect").Text);
        }

        [Fact]
        public void HotkeyTakesACapture()
        {
            Xdotool("key Print");
            PumpUntil(() => Find("btnView").Text == "查看 (1)");

            Assert.Equal("查看 (1)", Find("btnView").Text);
            Assert.Single(Captures());
        }
    }
}
