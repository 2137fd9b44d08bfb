/*
 * End-to-end checks of the main form's jobs. Each test starts Form1 through Ui in a fresh folder,
 * sets dates, boxes or menu items as a user would, and asserts on the text shown, the form's
 * fields or the files written. Values are read straight after a control is set, so the form must
 * recompute on each change. Several tests restart the form on the same folder to see what it kept.
 * Expected figures come from the same reference table as FunctionsTests, or from the arithmetic
 * given beside them.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace HelioViewer.Tests
{
    /// <summary>Each of the program's tasks, run through Form1 as Program starts it.</summary>
    public class JobTests
    {
        /// <summary>
        /// TextBoxBase is the common base of TextBox and RichTextBox, so one helper reads both
        /// kinds (AreaBox1 is a RichTextBox); Trim drops any padding around the value.
        /// </summary>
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
                // 23:00 is set first so that the change to 00:00 on the same date is a step back
                // of 23 hours, which the asserts show the form reads as crossing midnight.
                time.Value = new DateTime(2026, 12, 31, 23, 0, 0);
                // The picker's hour spin goes from 23 to 0 without changing the date.
                time.Value = new DateTime(2026, 12, 31, 0, 0, 0);
                // The date moves on to 2027 and the values come from the 2027 data: -2.97, 161.54
                // and 2319 are the reference row for 2027-01-01 0 UT (-2.967, 161.535, 2319)
                // rounded to two decimals.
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
                // 15.2° matches the reference altitude for 15 Dec 2026, 12 UT, from 51.5 N 0.5 E,
                // the value a fresh form shows for that date.
                Assert.Equal("15.2°", Text(form, "AltLabel"));
                Ui.Get<TextBox>(form, "ObserverLatBox").Text = "0";
                // Each box edit recomputes at once: latitude 0 raises the Sun to 66.7°, and moving
                // the longitude to -90 at the same UT puts it near the horizon at 1.1°.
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
                var box = Ui.Get<TextBox>(form, "DiamBox");
                Ui.Call(form, "N6in_Click");
                Ui.Call(form, "Othermm_Click");
                // 6 in converted to millimetres: 6 x 25.4 = 152.4.
                Assert.Equal("152.4", box.Text);
                // From the default 150 mm the box takes the same size in inches.
                Ui.Call(form, "N150mm_Click");
                int width = Ui.Get<PictureBox>(form, "pictureBox1").Image.Width;
                Ui.Call(form, "Otherin_Click");
                // 150 / 25.4 = 5.906, shown to one decimal as 5.9; the disk width stays the same
                // because only the unit changed.
                Assert.Equal("5.9", box.Text);
                Assert.Equal(width, Ui.Get<PictureBox>(form, "pictureBox1").Image.Width);
                box.Text = "7";
                // Typed inches are stored in millimetres, 7 x 25.4 = 177.8, and the width follows
                // 1.25 x 7 x 75 = 656.25, truncated to 656.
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
                // Typing both boxes places the spot; no click is needed for the latitude,
                // longitude and rotation boxes to fill.
                Ui.Get<TextBox>(form, "XCoordBox").Text = "30";
                Ui.Get<TextBox>(form, "YCoordBox").Text = "-20";
                // Checked against the projection of functions: the point at that latitude and
                // longitude lies where it was typed.
                var p = Ui.Get<HelioParamType>(form, "HelioParams");
                double b = 0, l = 0;
                // The expected values come from CalcLatLong2 fed the form's own HelioParams and a
                // 150 mm disk, so the test checks how the form wires the boxes to the projection.
                new functions().CalcLatLong2(30, -20, true, false, false, 1, 1, p.P, p.PA, p.DiamMin, p.DiamSec, p.B0, p.L0, 150, ref b, ref l);
                // Latitude is shown in rounded whole degrees with an explicit sign, so 12.4
                // becomes "+12°"; longitude is shown in rounded whole degrees with no sign format.
                Assert.Equal(Math.Round(b).ToString("+0;-0") + "°", Text(form, "LatBox1"));
                Assert.Equal(Math.Round(l) + "°", Text(form, "LongBox1"));
                Assert.Equal("2319", Text(form, "CRBox1"));
                Assert.NotEqual(centre, Ui.Drawn(form));

                byte[] spot = Ui.Drawn(form);
                // Sunspot1Click changes the drawing again, so it switches how the typed spot is
                // drawn.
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
                // The same count of 10 gives 290 once the 1.25 in grid item is chosen, so the grid
                // item changes the area each square stands for.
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
                // With Carrington tracking on, a date change keeps the longitude text and moves
                // the spot's X position instead.
                Ui.Call(form, "carringtonToolStripMenuItem_Click");
                date.Value = new DateTime(2026, 12, 16);
                Assert.Equal(longitude, Text(form, "LongBox1"));
                // A day of rotation carries the spot towards the west limb, on the left.
                Assert.InRange(Ui.Get<RotationType>(form, "Rotation").XCoordCarr, -45, -31);

                // Differential tracking moves the spot with the date, not with the observer.
                Ui.Call(form, "carringtonToolStripMenuItem_Click");
                Ui.Call(form, "differentialToolStripMenuItem_Click");
                date.Value = new DateTime(2026, 12, 17);
                double moved = Ui.Get<SunspotCoordType>(form, "SunspotCoord").Long;
                // "51,5" uses a decimal comma, which IsNumberValid accepts; the unchanged Long
                // shows that an observer edit does not move the tracked spot.
                Ui.Get<TextBox>(form, "ObserverLatBox").Text = "51,5";
                Assert.Equal(moved, Ui.Get<SunspotCoordType>(form, "SunspotCoord").Long);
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
                // With one-decimal precision, B0 of -0.932 for 15 Dec 2026, 12 UT, shows as -0.9°.
                Ui.Call(form, "PrecisionBLP1_Click");
                Assert.Equal("-0.9°", Text(form, "B0Label"));
                Ui.Call(form, "PrecisionRA1ToolStripMenuItem_Click");
                // RA 17.52947 h: 0.52947 x 60 = 31.77 minutes, rounded to 32, which gives 17h 32m.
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
                // After a cancelled New Logfile the add item stays disabled and no logfile is
                // written.
                Ui.Answer(button: "Cancel");
                Ui.Call(form, "newLogfileToolStripMenuItem_Click");
                Assert.False(Ui.Get<ToolStripMenuItem>(form, "addToLogfileToolStripMenuItem").Enabled);
                Assert.Empty(Directory.GetFiles(folder, "*Logfile*"));
                Ui.Answer(folder + "log.txt");
                // Choosing log.txt makes the next Add to Logfile write there.
                Ui.Call(form, "newLogfileToolStripMenuItem_Click");
                Ui.Get<TextBox>(form, "XCoordBox").Text = "10";
                Ui.Answer();
                Ui.Call(form, "addToLogfileToolStripMenuItem_Click");
                // A cancelled New Logfile leaves the records going to log.txt.
                Ui.Answer(button: "Cancel");
                Ui.Call(form, "newLogfileToolStripMenuItem_Click");
                Ui.Answer();
                Ui.Call(form, "addToLogfileToolStripMenuItem_Click");
                Ui.Stop();
            });
            Assert.Empty(Directory.GetFiles(folder, "*Logfile*"));
            string[] log = File.ReadAllLines(folder + "log.txt");
            // The file holds the header plus the two added records; the second record went to
            // log.txt despite the cancelled dialog in between.
            Assert.Equal(3, log.Length);
            Assert.StartsWith("YYYY MM DD", log[0]);
        }

        [Fact]
        public void SettingsAreRestoredFromTheV23FileAndFromAnOlderV22File()
        {
            string folder = Ui.NewFolder();
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(folder);
                // Flip, 125 mm and orientation 3 are changed from their defaults; then the form is
                // stopped and started again on the same folder to see all three come back.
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
            // RemoveRange(Count - 3, 2) deletes the two lines just before the last one: with 20
            // lines it removes indices 17 and 18 and keeps 19.
            lines.RemoveRange(lines.Count - 3, 2);
            File.WriteAllLines(folder + "helioviewersettings_v2_2.txt", lines);
            File.Delete(folder + "helioviewersettings_v2_3.txt");
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(folder);
                // Read from the older file, Flip is -1 and its menu item is checked, so the value
                // and the mark stay consistent on that path too.
                Assert.Equal(-1, Ui.Get<int>(form, "Flip"));
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "flipToolStripMenuItem").Checked);
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "N125mm").Checked);
                Ui.Stop();
            });
        }

        [Fact]
        public void AnOpenedImageIsDatedFittedCircledSavedAndClosed()
        {
            string folder = Ui.NewFolder();
            // The file name carries the date and time 2026-12-15 09:30:00, which opening the image
            // copies into the pickers.
            string path = Ui.SolarImage(folder, "20261215_093000_Ic_flat.png", g => { });
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(Ui.NewFolder());
                Ui.Answer(path);
                Ui.Call(form, "openImageToolStripMenuItem_Click");
                Assert.Equal(new DateTime(2026, 12, 15, 9, 30, 0), Ui.Get<DateTimePicker>(form, "datePicker").Value.Date + Ui.Get<DateTimePicker>(form, "timePicker").Value.TimeOfDay);
                // dInput holds the fit: R is the radius in pixels, and Check marks accepted edge
                // points with 2, whose Xedge and Yedge are read below. A radius of 150 gives the
                // diameter box 300 / 96 = 3.125 in = 79.375 mm.
                var input = Ui.Get<inputstructure>(form, "dInput");
                Assert.InRange(input.R, 149, 151);
                // 2 x 150 pixels at 96 dpi.
                Assert.InRange(double.Parse(Ui.Get<TextBox>(form, "DiamBox").Text, CultureInfo.InvariantCulture), 79, 80);

                var picture = Ui.Get<PictureBox>(form, "pictureBox2");
                Assert.True(picture.Visible);
                // The points item paints each accepted edge point pure red, and the first Check
                // value of 2 locates one to sample. The second call turns the points off before
                // the circle is drawn.
                Ui.Call(form, "pointsToolStripMenuItem_Click");
                int i = Array.IndexOf(input.Check, 2);
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), ((Bitmap)picture.Image).GetPixel(input.Xedge[i], input.Yedge[i]).ToArgb());
                Ui.Call(form, "pointsToolStripMenuItem_Click");
                Ui.Call(form, "circleToolStripMenuItem_Click");
                // The circle is sampled at the bottom of the fitted limb, (X0, Y0 + R), and must
                // be mainly blue.
                Color limb = ((Bitmap)picture.Image).GetPixel((int)Math.Round(input.X0), (int)Math.Round(input.Y0 + input.R));
                Assert.True(limb.B > 100 && limb.B > limb.R, limb.ToString());

                Ui.Answer(folder + "saved.png");
                Ui.Call(form, "saveImageAsToolStripMenuItem_Click");
                // Saving writes the file named by the answered path.
                Assert.True(File.Exists(folder + "saved.png"));

                // Closing the image hides pictureBox2 and goes back to the drawn disk in
                // pictureBox1.
                Ui.Call(form, "closeImageToolStripMenuItem_Click");
                Assert.False(picture.Visible);
                Assert.True(Ui.Get<PictureBox>(form, "pictureBox1").Visible);

                // Ordinary names that only start with a d or hold "loc" carry no date.
                foreach (string name in new[] { "desktop.png", "blocks.png" })
                {
                    Ui.Answer(Ui.SolarImage(folder, name, g => { }));
                    Ui.Call(form, "openImageToolStripMenuItem_Click");
                    // Each of these names still opens and is shown in pictureBox2.
                    Assert.True(picture.Visible);
                }
                Ui.Stop();
            });
        }

        [Fact]
        public void MarkedPixelsGiveTheAreaOverTheImageOrInsideABox()
        {
            string folder = Ui.NewFolder();
            // Two 10 x 10 marks near the centre of a disk whose radius the /2 size halves to 75.
            string path = Ui.SolarImage(folder, "20261215_120000_Ic_flat.png", g =>
            {
                g.FillRectangle(new SolidBrush(Color.FromArgb(255, 0, 0)), 170, 190, 10, 10);
                g.FillRectangle(new SolidBrush(Color.FromArgb(0, 255, 0)), 220, 190, 10, 10);
            });
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(Ui.NewFolder());
                // reduce2 is chosen before opening, so the image is halved on load: the 10 x 10
                // marks become 5 x 5 = 25 pixels each, and the disk radius becomes 75.
                Ui.Call(form, "reduce2ToolStripMenuItem_Click");
                Ui.Answer(path);
                Ui.Call(form, "openImageToolStripMenuItem_Click");
                Assert.InRange(Ui.Get<inputstructure>(form, "dInput").R, 74, 76);
                // 2 x 25 pixels of a 75 pixel radius: 50 x 1e6 / (2 pi 75^2) = 1415 millionths.
                int area = int.Parse(Text(form, "AreaBox1"));
                Assert.InRange(area, 1400, 1460);

                // A box around the red mark measures half of that.
                Ui.Call(form, "pictureBox2_MouseDown", new MouseEventArgs(MouseButtons.Right, 1, 80, 90, 0));
                Ui.Call(form, "pictureBox2_MouseUp", new MouseEventArgs(MouseButtons.Right, 1, 100, 110, 0));
                Assert.InRange(int.Parse(Text(form, "AreaBox1")), area / 2 - 10, area / 2 + 10);
                // A second box, dragged out past the image's corner, adds the green mark.
                Ui.Call(form, "pictureBox2_MouseDown", new MouseEventArgs(MouseButtons.Right, 1, 100, 90, 0));
                // The second box spans x 100 to 250 and y 90 to 250, taking in the green mark; the
                // total returns to the whole-image area, so the areas of the boxes add up.
                Ui.Call(form, "pictureBox2_MouseUp", new MouseEventArgs(MouseButtons.Right, 1, 250, 250, 0));
                Assert.InRange(int.Parse(Text(form, "AreaBox1")), area - 10, area + 10);
                // A right press with Shift held clears the boxes, leaving the first RectF entry
                // with zero width.
                Ui.Shift(() => Ui.Call(form, "pictureBox2_MouseDown", new MouseEventArgs(MouseButtons.Right, 1, 90, 100, 0)));
                Assert.Equal(0, Ui.Get<RectangleF[]>(form, "RectF")[0].Width);
                Ui.Stop();
            });
        }

        [Fact]
        public void GroupFilesAndTablesLoadTheirRegionsAndTheSummaryToggles()
        {
            string folder = Ui.NewFolder();
            // The group file: L0 is the 12th word of the second line; rows are digits only.
            File.WriteAllLines(folder + "20261215_120000.grp", new[]
            {
                "Sunspot groups",
                "a b c d e f g h i j L0 230.5",
                "",
                " 01    12.0" + new string(' ', 10) + " 250.0" + new string(' ', 9) + "   120",
            });
            // Table rows are read by word: the 4th gives L0, the 7th latitude, the 8th longitude
            // and the 15th the region number, so the first row yields 20.0, -8, 15 and 13514.
            File.WriteAllLines(folder + "20261215_120000_table.txt", new[]
            {
                "header",
                "x x x 20.0 x x -8 15 x 60 x x x Hsx 13514",
                "x x x 20.0 x x 14 30 x 90 x x x Cso 13515",
            });
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(Ui.NewFolder());
                Ui.Answer(folder + "20261215_120000.grp");
                Ui.Call(form, "LoadSRS1_Click");
                var srs = Ui.Get<SRSstructure>(form, "SRS");
                Assert.Equal(1, srs.NGroups);
                // Latitude and longitude come from the data row, and L0 from the header line.
                Assert.Equal(new[] { 12.0, 250.0, 230.5 }, new[] { srs.Lat[0], srs.Long[0], srs.L0[0] });
                Assert.Equal(120, srs.Area[0]);

                Ui.Answer(folder + "20261215_120000_table.txt");
                Ui.Call(form, "LoadSRS1_Click");
                srs = Ui.Get<SRSstructure>(form, "SRS");
                // The table replaces the group file's region rather than adding to it, which gives
                // two groups, not three.
                Assert.Equal(2, srs.NGroups);
                Assert.Equal(new[] { "13514", "13515" }, new[] { srs.Number[0], srs.Number[1] });
                Assert.Equal(new[] { -8.0, 30.0, 20.0 }, new[] { srs.Lat[0], srs.Long[1], srs.L0[1] });

                // Loading turns the summary overlay on, and clicking the item changes the drawing.
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "SolarRegionSummary1").Checked);
                byte[] regions = Ui.Drawn(form);
                Ui.Call(form, "SolarRegionSummary1_Click");
                Assert.NotEqual(regions, Ui.Drawn(form));
                Ui.Stop();
            });
        }

        [Fact]
        public void AGreatCircleSeparationShowsTheAngleBetweenTwoShiftClicks()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(Ui.NewFolder());
                // One click of GreatCircle1 on a fresh form selects the great-circle measure for
                // the two shift-clicks.
                Ui.Call(form, "GreatCircle1_Click");
                int w = Ui.Get<PictureBox>(form, "pictureBox1").Image.Width;
                Ui.Shift(() =>
                {
                    Ui.Call(form, "pictureBox1_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, w / 2 - 60, w / 2 - 30, 0));
                    Ui.Call(form, "pictureBox1_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, w / 2 + 50, w / 2 + 90, 0));
                });
                var d = Ui.Get<DistanceType>(form, "Distance");
                double r = Math.PI / 180;
                // Spherical law of cosines on the two clicked points, cos c = sin B1 sin B2 + cos
                // B1 cos B2 cos(L2 - L1), converted back to degrees.
                double angle = Math.Acos(Math.Sin(d.B1 * r) * Math.Sin(d.B2 * r) + Math.Cos(d.B1 * r) * Math.Cos(d.B2 * r) * Math.Cos((d.L2 - d.L1) * r)) / r;
                Assert.InRange(d.LengthDeg, angle - 1e-6, angle + 1e-6);
                // SepBox1 shows the angle rounded to one decimal with a degree sign; the expected
                // text is formatted with InvariantCulture.
                Assert.Equal(string.Format(CultureInfo.InvariantCulture, "{0:0.0}°", Math.Round(angle, 1)), Text(form, "SepBox1"));
                Ui.Stop();
            });
        }
    }
}
