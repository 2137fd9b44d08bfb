/*
 * Checks single menu and mouse handlers of Form1. Each test starts the form, calls a handler by
 * name, and compares menu checks, box texts, picture sizes or drawn bytes before and after. Some
 * then look at the values kept for the next start. Toggling a handler twice must bring back
 * identical drawn bytes, so the drawing depends only on the current state.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace HelioViewer.Tests
{
    public class HandlerTests
    {
        [Fact]
        public void LatitudeLinesToggleTheDrawingAndTheSavedSetting()
        {
            string folder = Ui.NewFolder();
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(folder);
                // The first click changes the drawn bytes and the second brings back the exact
                // bytes, so the lines are added and removed without trace.
                byte[] without = Ui.Drawn(form);
                Ui.Call(form, "LatLines1_Click");
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "LatLines1").Checked);
                Assert.NotEqual(without, Ui.Drawn(form));
                Ui.Call(form, "LatLines1_Click");
                Assert.False(Ui.Get<ToolStripMenuItem>(form, "LatLines1").Checked);
                Assert.Equal(without, Ui.Drawn(form));
                // A third click leaves the lines on, so the value kept at index 14 after stopping
                // is "true".
                Ui.Call(form, "LatLines1_Click");
                Ui.Stop();
            });
            Assert.Equal("true", Ui.Setting(folder, 14));
        }

        [Fact]
        public void FlipAndMirrorReverseTheClickedSpot()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(Ui.NewFolder());
                // w is the disk image's width and also serves for y, so the image is treated as
                // square.
                int w = Ui.Get<PictureBox>(form, "pictureBox1").Image.Width;
                Func<int, int, string> click = (x, y) =>
                {
                    Ui.Call(form, "pictureBox1_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                    return Ui.Get<TextBox>(form, "LatBox1").Text + Ui.Get<TextBox>(form, "LongBox1").Text;
                };
                // Before flip and mirror the spot at (w - 200, w - 230) is read; after both, (200,
                // 230) must give the same latitude and longitude, so the two together reverse both
                // axes.
                string mirrored = click(w - 200, w - 230);
                Ui.Call(form, "flipToolStripMenuItem_Click");
                Ui.Call(form, "mirrorToolStripMenuItem_Click");
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "flipToolStripMenuItem").Checked);
                Assert.Equal(mirrored, click(200, 230));

                // openImage stores the opposite of the value it wants, then calls the handler.
                Ui.Set(form, "Flip", -1);
                // Flip at -1 before the call ends as 1 with the item unchecked: the handler
                // negates Flip and the check mark follows it, checked for -1.
                Ui.Call(form, "flipToolStripMenuItem_Click");
                Assert.Equal(1, Ui.Get<int>(form, "Flip"));
                Assert.False(Ui.Get<ToolStripMenuItem>(form, "flipToolStripMenuItem").Checked);
                Ui.Stop();
            });
        }

        [Fact]
        public void RotationAxisOrientationTurnsTheDrawnDisk()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(Ui.NewFolder());
                byte[] equatorial = Ui.Drawn(form);
                // The orientation items are exclusive, and returning to item 1 gives back the same
                // bytes.
                Ui.Call(form, "DiskOrientation2_Click");
                Assert.False(Ui.Get<ToolStripMenuItem>(form, "DiskOrientation1").Checked);
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "DiskOrientation2").Checked);
                Assert.NotEqual(equatorial, Ui.Drawn(form));
                Ui.Call(form, "DiskOrientation1_Click");
                Assert.Equal(equatorial, Ui.Drawn(form));
                Ui.Stop();
            });
        }

        [Fact]
        public void HundredMillimetresSetsTheDiameterAndTheDiskSize()
        {
            string folder = Ui.NewFolder();
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(folder);
                Ui.Call(form, "N100mm_Click");
                Assert.Equal("100.0", Ui.Get<TextBox>(form, "DiamBox").Text);
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "N100mm").Checked);
                Assert.False(Ui.Get<ToolStripMenuItem>(form, "N150mm").Checked);
                // 1.25 x 100 x 75 / 25.4 = 369.09, truncated to 369 pixels wide.
                Assert.Equal((int)(1.25 * 100 * 75 / 25.4), Ui.Get<PictureBox>(form, "pictureBox1").Image.Width);
                Ui.Stop();
            });
            // The diameter is kept as "100.0" at setting index 5.
            Assert.Equal("100.0", Ui.Setting(folder, 5));
        }

        [Fact]
        public void DateFormatAndWindowItemsLayOutThePickers()
        {
            string folder = Ui.NewFolder();
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(folder);
                var date = Ui.Get<DateTimePicker>(form, "datePicker");
                var time = Ui.Get<DateTimePicker>(form, "timePicker");
                Ui.Call(form, "shortDate_Click");
                Assert.Equal(DateTimePickerFormat.Short, date.Format);
                // Short format puts the date picker at left 60 with width 75 and moves the time
                // picker to 180.
                Assert.Equal(new[] { 60, 75, 180 }, new[] { date.Left, date.Width, time.Left });
                Ui.Call(form, "IncreaseDateWindow1_Click");
                // Widening the date picker by 5, to 80, shifts the time picker and the UT caption
                // by 5 as well.
                Assert.Equal(new[] { 80, 185, 263 }, new[] { date.Width, time.Left, Ui.Get<Label>(form, "UTCaption").Left });
                Ui.Call(form, "DecreaseTimeWindow1_Click");
                Assert.Equal(67, time.Width);
                Ui.Call(form, "longDate_Click");
                Assert.Equal(DateTimePickerFormat.Long, date.Format);
                // Long format uses width 140; going back to short restores the widened 80, as the
                // restart below confirms.
                Assert.Equal(140, date.Width);
                Ui.Call(form, "shortDate_Click");
                Ui.Stop();

                form = Ui.Start(folder);
                date = Ui.Get<DateTimePicker>(form, "datePicker");
                Assert.Equal(new[] { 60, 80, 185 }, new[] { date.Left, date.Width, Ui.Get<DateTimePicker>(form, "timePicker").Left });
                Ui.Stop();
            });
            Assert.Equal("short", Ui.Setting(folder, 6));
            // The layout is kept as six numbers, beginning with date left, date width, time left
            // and time width.
            Assert.Equal("60 80 185 67 258 19", Ui.Setting(folder, 7));
        }

        [Fact]
        public void AreaPrecisionTwoRoundsToUnits()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(Ui.NewFolder());
                // Setting the text recomputes the area at once, and the default shows it in tens.
                Ui.Get<TextBox>(form, "SizeBox").Text = "3.7";
                int tens = int.Parse(Ui.Get<RichTextBox>(form, "AreaBox1").Text);
                Ui.Call(form, "PrecisionArea2_Click");
                int units = int.Parse(Ui.Get<RichTextBox>(form, "AreaBox1").Text);
                Assert.Equal(0, tens % 10);
                Assert.NotEqual(0, units % 10);
                // Precision 2 shows units, so the value is no longer a multiple of ten and lies
                // within 5 of the tens value, as rounding to tens implies.
                Assert.InRange(units - tens, -5, 5);
                Ui.Stop();
            });
        }
    }
}
