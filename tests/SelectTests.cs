using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ScreenLog.Tests
{
    public class SelectTests : FormTest
    {
        Form Select()
        {
            ((RadioButton)Find("radioSelect")).PerformClick();
            // SingleOrDefault yields null if no selection window opened, and throws if two did.
            Pump(500);
            return Application.OpenForms.Cast<Form>().SingleOrDefault(f => f is frmSelect);
        }

        void Drag(int fromX, int fromY, int toX, int toY)
        {
            Xdotool(string.Format("mousemove {0} {1} mousedown 1", fromX, fromY));
            // A move between press and release makes this a drag rather than a click, e.g. 200,200
            // → 350,300 → 500,400.
            Xdotool(string.Format("mousemove {0} {1}", (fromX + toX) / 2, (fromY + toY) / 2));
            Xdotool(string.Format("mousemove {0} {1} mouseup 1", toX, toY));
        }

        [Fact]
        public void DraggedRegionIsCapturedUntilFullScreenClosesTheSelection()
        {
            var select = Select();
            Drag(200, 200, 500, 400);
            ((Button)select.Controls["btnOk"]).PerformClick();
            Pump(200);

            // 500 − 200 = 300 wide and 400 − 200 = 200 high.
            Assert.Equal("X:200  Y:200  W:300  H:200", Find("lblRect").Text);
            Capture();
            using (var image = Image.FromFile(Captures().Single()))
            {
                Assert.Equal(new Size(300, 200), image.Size);
            }

            ((RadioButton)Find("radioScreen")).PerformClick();
            Pump(200);
            // Choosing full screen must close the selection window.
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmSelect);
            Assert.Equal(FullScreen(), Find("lblRect").Text);
        }

        [Fact]
        public void ClickWithoutDragKeepsTheRegion()
        {
            var select = Select();
            Drag(200, 200, 500, 400);
            Xdotool("mousemove 700 600");
            Xdotool("click 1");
            // A click without a drag collapses the selection to zero size at the click point.
            Assert.Equal(new Rectangle(700, 600, 0, 0), select.Controls["divSelect"].Bounds);

            ((Button)select.Controls["btnOk"]).PerformClick();
            Pump(200);

            // OK with an empty selection leaves the full-screen region and the selection window
            // open.
            Assert.Equal(FullScreen(), Find("lblRect").Text);
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is frmSelect);
        }
    }
}
