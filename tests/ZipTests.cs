using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ScreenLog.Tests
{
    public class ZipTests : FormTest
    {
        // Process.Start(FilePath) at its end throws under Mono 6.8, whose shell-execute fails on Linux.
        List<string> Zip()
        {
            return AnswerMessageBoxes(DialogResult.OK, () =>
            {
                try { ((Button)Find("btnZip")).PerformClick(); }
                catch (Win32Exception) { }
            });
        }

        [Fact]
        public void ZipKeepsTheFirstCaptureAndOnlyTheChangedPixelsOfTheOthers()
        {
            var spot = new Rectangle(100, 120, 40, 30);
            Capture();
            Capture();
            // Only the third capture contains the red marker, so the second one matches the first.
            using (var marker = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, BackColor = Color.Red, ShowInTaskbar = false })
            {
                marker.Bounds = spot;
                marker.Show();
                // Gives the marker time to paint before the capture.
                Pump(500);
                Capture();
            }

            Assert.Single(Zip());

            var zips = Captures("*_zip*.png");
            Assert.Equal(2, zips.Length);
            // Except keeps the sorted order, so files[0] is the first capture.
            var files = Captures().Except(zips).ToArray();
            using (var first = new Bitmap(files[0]))
            using (var zip01 = new Bitmap(zips[0]))
            {
                Assert.Equal(first.GetPixel(spot.X, spot.Y), zip01.GetPixel(spot.X, spot.Y));
                Assert.Equal(first.GetPixel(600, 500), zip01.GetPixel(600, 500));
            }
            using (var zip02 = new Bitmap(zips[1]))
            {
                // Both corners inside the spot, (100,120) and (139,149), keep the marker's red.
                Assert.Equal(Color.Red.ToArgb(), zip02.GetPixel(spot.X, spot.Y).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), zip02.GetPixel(spot.Right - 1, spot.Bottom - 1).ToArgb());
                // Pixels just outside the spot, (99,120) and (140,150), are transparent, so only
                // changed pixels are kept.
                Assert.Equal(0, zip02.GetPixel(spot.X - 1, spot.Y).A);
                Assert.Equal(0, zip02.GetPixel(spot.Right, spot.Bottom).A);
                Assert.Equal(0, zip02.GetPixel(600, 500).A);
            }
        }

        [Fact]
        public void ZipOfAMissingCaptureSaysSoAndWritesNothing()
        {
            Capture();
            Capture();
            // Removes the second capture, _02.
            File.Delete(Captures()[1]);

            var texts = Zip();

            // The second message must report the missing file.
            Assert.Equal(2, texts.Count);
            Assert.Contains("不存在", texts[1]);
            // A missing capture must leave no zip output at all.
            Assert.Empty(Captures("*_zip*.png"));
        }
    }
}
