using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ScreenLog.Tests
{
    public class MainTests : FormTest
    {
        [Fact]
        public void StartRegistersPrintScreenAndShowsTheWholeScreen()
        {
            // The base constructor has already shown the form and pumped its startup.
            Assert.Equal("[PrintScreen]", Find("lblKey").Text);
            Assert.Equal(FullScreen(), Find("lblRect").Text);
        }

        [Fact]
        public void HotkeyTakesACapture()
        {
            Xdotool("key Print");
            // The hotkey arrives as a message, so wait up to 5 s for the counter to change.
            PumpUntil(() => Find("btnView").Text == "查看 (1)");

            Assert.Equal("查看 (1)", Find("btnView").Text);
            Assert.Single(Captures());
        }

        [Fact]
        public void FullScreenCapturesAreNumberedPngsOfTheScreen()
        {
            var bounds = Screen.PrimaryScreen.Bounds;
            Capture();
            // One capture is not enough to enable 打包; two are.
            Assert.False(Find("btnZip").Enabled);
            Capture();

            Assert.True(Find("btnZip").Enabled);
            Assert.Equal("查看 (2)", Find("btnView").Text);
            var files = Captures();
            Assert.Equal(2, files.Length);
            // Names are digits, an underscore and a two-digit sequence number.
            Assert.Matches(@"^\d+_01\.png$", Path.GetFileName(files[0]));
            Assert.Matches(@"^\d+_02\.png$", Path.GetFileName(files[1]));
            foreach (var file in files)
            {
                using (var image = Image.FromFile(file))
                {
                    Assert.Equal(bounds.Size, image.Size);
                }
            }
        }

        [Fact]
        public void FailedCaptureSaysSoAndEnablesTheButtonAgain()
        {
            // The folder must already exist here or Delete throws. Removing it makes the save
            // fail.
            Directory.Delete(ScreenFolder, true);
            var texts = AnswerMessageBoxes(DialogResult.OK, Capture);

            Assert.Single(texts);
            Assert.StartsWith("截图失败！", texts[0]);
            // After the failure the button must be usable again with its caption restored.
            Assert.True(Find("btnScreen").Enabled);
            Assert.Equal("截 屏", Find("btnScreen").Text);
        }
    }
}
