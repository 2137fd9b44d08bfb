using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace HelioViewer.Tests
{
    /// <summary>One test a job of the program, through Form1 as the program joins it.</summary>
    public class JobTests
    {
        static string Text(Form1 form, string box)
        {
            return Ui.Get<TextBoxBase>(form, box).Text.Trim();
        }

        [Fact]
        public void TheHourSteppedPastMidnightOfNewYearsEveLoadsTheNextYear()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(Ui.NewFolder());
                var time = Ui.Get<DateTimePicker>(form, "timePicker");
                Ui.Get<DateTimePicker>(form, "datePicker").Value = new DateTime(2026, 12, 31);
                time.Value = new DateTime(2026, 12, 31, 23, 0, 0);
                // The picker's hour spin goes from 23 to 0 without changing the date.
                time.Value = new DateTime(2026, 12, 31, 0, 0, 0);
                Assert.Equal(new DateTime(2027, 1, 1), Ui.Get<DateTimePicker>(form, "datePicker").Value.Date);
                Assert.Equal("-2.97°", Text(form, "B0Label"));
                Assert.Equal("161.54°", Text(form, "L0Label"));
                Assert.Equal("2319", Text(form, "CRLabel"));
                Ui.Stop();
            });
        }

        [Fact]
        public void TheObserverBoxesRecomputeAltitudeAndAzimuth()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(Ui.NewFolder());
                Ui.Get<DateTimePicker>(form, "datePicker").Value = new DateTime(2026, 12, 15);
                Assert.Equal("15.2°", Text(form, "AltLabel"));
                Ui.Get<TextBox>(form, "ObserverLatBox").Text = "0";
                Assert.Equal("66.7°", Text(form, "AltLabel"));
                Ui.Get<TextBox>(form, "ObserverLongBox").Text = "-90";
                Assert.Equal("1.1°", Text(form, "AltLabel"));
                Ui.Stop();
            });
        }

        [Fact]
        public void AnOtherDiameterTypedInInchesSizesTheDisk()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(Ui.NewFolder());
                Ui.Call(form, "Otherin_Click");
                Ui.Get<TextBox>(form, "DiamBox").Text = "7";
                Assert.Equal(7 * 25.4, Ui.Get<double>(form, "DiskDiameter"), 6);
                Assert.Equal("in", Ui.Get<Label>(form, "DiskDiamLabel").Text);
                Assert.Equal((int)(1.25 * 7 * 75), Ui.Get<PictureBox>(form, "pictureBox1").Image.Width);
                Ui.Stop();
            });
        }

        [Fact]
        public void TheCoordinateBoxesGiveTheSpotAndDisplaySunspotDrawsIt()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(Ui.NewFolder());
                Ui.Get<DateTimePicker>(form, "datePicker").Value = new DateTime(2026, 12, 15);
                byte[] centre = Ui.Drawn(form);
                Ui.Get<TextBox>(form, "XCoordBox").Text = "30";
                Ui.Get<TextBox>(form, "YCoordBox").Text = "-20";
                // Checked against the projection of functions: the point at that latitude and
                // longitude lies where it was typed.
                var p = Ui.Get<HelioParamType>(form, "HelioParams");
                double b = 0, l = 0;
                new functions().CalcLatLong2(30, -20, true, false, false, 1, 1, p.P, p.PA, p.DiamMin, p.DiamSec, p.B0, p.L0, 150, ref b, ref l);
                Assert.Equal(Math.Round(b).ToString("+0;-0") + "°", Text(form, "LatBox1"));
                Assert.Equal(Math.Round(l) + "°", Text(form, "LongBox1"));
                Assert.Equal("2319", Text(form, "CRBox1"));
                Assert.NotEqual(centre, Ui.Drawn(form));

                byte[] spot = Ui.Drawn(form);
                Ui.Call(form, "Sunspot1Click");
                Assert.NotEqual(spot, Ui.Drawn(form));
                Ui.Stop();
            });
        }

        [Fact]
        public void TheSizeBoxGivesTheAreaForTheGridSize()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(Ui.NewFolder());
                Ui.Get<TextBox>(form, "SizeBox").Text = "10";
                // 10 squares of 1 mm on a 150 mm disk at its centre: 10 x 2e6 / (pi 150^2) = 283.
                Assert.Equal("280", Text(form, "AreaBox1"));
                Ui.Call(form, "inBy125InToolStripMenuItem_Click");
                Assert.Equal("290", Text(form, "AreaBox1"));
                Ui.Stop();
            });
        }

        [Fact]
        public void CarringtonTrackingKeepsTheSpotsLongitudeAsTheDateChanges()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(Ui.NewFolder());
                var date = Ui.Get<DateTimePicker>(form, "datePicker");
                date.Value = new DateTime(2026, 12, 15);
                Ui.Get<TextBox>(form, "XCoordBox").Text = "-30";
                Ui.Get<TextBox>(form, "YCoordBox").Text = "20";
                string longitude = Text(form, "LongBox1");
                Ui.Call(form, "carringtonToolStripMenuItem_Click");
                date.Value = new DateTime(2026, 12, 16);
                Assert.Equal(longitude, Text(form, "LongBox1"));
                // A day of rotation carries the spot towards the west limb, on the left.
                Assert.InRange(Ui.Get<RotationType>(form, "Rotation").XCoordCarr, -45, -31);
                Ui.Stop();
            });
        }

        [Fact]
        public void ThePrecisionItemsSetTheDigitsShown()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(Ui.NewFolder());
                Ui.Get<DateTimePicker>(form, "datePicker").Value = new DateTime(2026, 12, 15);
                Ui.Call(form, "PrecisionBLP1_Click");
                Assert.Equal("-0.9°", Text(form, "B0Label"));
                Ui.Call(form, "PrecisionRA1ToolStripMenuItem_Click");
                Assert.Equal("17h 32m", Text(form, "RALabel"));
                Ui.Stop();
            });
        }

        [Fact]
        public void ANewLogfileTakesTheHeaderAndAddedRecords()
        {
            string folder = Ui.NewFolder();
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(folder);
                Ui.Answer(folder + "log.txt");
                Ui.Call(form, "newLogfileToolStripMenuItem_Click");
                Ui.Get<TextBox>(form, "XCoordBox").Text = "10";
                Ui.Answer();
                Ui.Call(form, "addToLogfileToolStripMenuItem_Click");
                Ui.Stop();
            });
            string[] log = File.ReadAllLines(folder + "log.txt");
            Assert.Equal(2, log.Length);
            Assert.StartsWith("YYYY MM DD", log[0]);
        }

        [Fact]
        public void SettingsAreRestoredFromTheV23FileAndFromAnOlderV22File()
        {
            string folder = Ui.NewFolder();
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(folder);
                Ui.Call(form, "flipToolStripMenuItem_Click");
                Ui.Call(form, "N125mm_Click");
                Ui.Call(form, "DiskOrientation3_Click");
                Ui.Stop();

                form = Ui.Start(folder);
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "flipToolStripMenuItem").Checked);
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "N125mm").Checked);
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "DiskOrientation3").Checked);
                Ui.Stop();
            });

            // The v2.2 file lacks the ImageResize and imageFileType lines before the last one.
            var lines = File.ReadAllLines(folder + "helioviewersettings_v2_3.txt").ToList();
            lines.RemoveRange(lines.Count - 3, 2);
            File.WriteAllLines(folder + "helioviewersettings_v2_2.txt", lines);
            File.Delete(folder + "helioviewersettings_v2_3.txt");
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(folder);
                Assert.Equal(-1, Ui.Get<int>(form, "Flip"));
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "flipToolStripMenuItem").Checked);
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "N125mm").Checked);
                Ui.Stop();
            });
        }
    }
}
