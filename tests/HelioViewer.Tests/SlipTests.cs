/*
 * Six tests check drawing and saving in Form1. They cover where a linked sunspot region lands on
 * the disk, how the separation colour items tick and colour a line drawn off the disk, what
 * exiting writes to the settings file, and how the longitude arc in km is derived. The others
 * check that a five-degree grid reaches latitude 85 and that adding to an opened log file keeps
 * its records. Pixel checks read the bitmap in pictureBox1 and allow a pixel or two of slack.
 * Settings carried between two starts in one test pass only through files in the test's folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace HelioViewer.Tests
{
    public class SlipTests
    {
        [Fact]
        public void LinkedSrsRegionLandsWhereItsL0PutsIt()
        {
            // One region at N00 E00 in the report for 6 June 2026, loaded by date from the saved
            // SRS folder. Shown at the report's own time (24:00, B0 about 0), it sits at the centre.
            string folder = Ui.NewFolder();
            Directory.CreateDirectory(folder + "2026");
            File.WriteAllText(folder + "2026/20260606SRS.txt", ":Product: 0606SRS.txt\nI.  Regions with Sunspots.\n"
                + "Nmbr Location  Lo  Area  Z   LL   NN Mag Type\n4001 N00E00   123  0010 Axx  01   01 Alpha\nIA. H-alpha Plages\nNone\n");
            // The third line names the 2026 folder, so LoadSRS2_click can find 20260606SRS.txt
            // from the picked date alone.
            File.WriteAllText(folder + "helioviewerdir_v2.txt", "1\n2\n" + folder + "2026/");
            Ui.Run(() =>
            {
                // At a first start no SRS folder is known: the file is not found, and the program goes on.
                Form1 form = Ui.Start(Ui.NewFolder());
                Ui.Answer();
                Ui.Call(form, "LoadSRS2_click");
                // The fresh folder has no settings file, so loading must report the missing report
                // instead of failing.
                Assert.Equal("Unable to find SRS file", Ui.Message);
                Ui.Stop();

                form = Ui.Start(folder);
                Ui.Get<DateTimePicker>(form, "datePicker").Value = new DateTime(2026, 6, 6);
                // One second before midnight keeps the date on 6 June while matching the report's
                // own time.
                Ui.Get<DateTimePicker>(form, "timePicker").Value = new DateTime(2026, 6, 6, 23, 59, 59);
                // The region colour is set to red so the centre can be checked for Color.Red.
                Ui.Call(form, "redToolStripMenuItem2_Click");
                Ui.Call(form, "LoadSRS2_click");
                var disk = (Bitmap)Ui.Get<PictureBox>(form, "pictureBox1").Image;
                int x = disk.Width / 2, y = disk.Height / 2;
                // A 3 by 3 block around the centre allows the marker to be off by one pixel from
                // rounding.
                Assert.Contains(Color.Red.ToArgb(), from dx in new[] { -1, 0, 1 } from dy in new[] { -1, 0, 1 } select disk.GetPixel(x + dx, y + dy).ToArgb());
                Ui.Stop();
            });
        }

        [Fact]
        public void SeparationColourItemsTickThemselvesAndColourTheLineOffTheDisk()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(Ui.NewFolder());
                Func<string, ToolStripMenuItem> item = name => Ui.Get<ToolStripMenuItem>(form, name);
                // Ticking green among the items ending in 5 must untick red5 and leave the items
                // ending in 4 as they were, with blue4 still ticked.
                item("greenToolStripMenuItem5").PerformClick();
                Assert.True(item("greenToolStripMenuItem5").Checked);
                Assert.False(item("redToolStripMenuItem5").Checked);
                Assert.True(item("blueToolStripMenuItem4").Checked);
                Assert.False(item("greenToolStripMenuItem4").Checked);

                // A separation whose first point is off the disk, as a shift-click pair sets it: a
                // line above the disk, through x = 0.
                double diameter = Ui.Get<double>(form, "DiskDiameter");
                var distance = Ui.Get<DistanceType>(form, "Distance");
                distance.P1Inside = false;
                distance.X1 = -0.3 * diameter;
                distance.X2 = 0.3 * diameter;
                // At 0.56 of the diameter the line is beyond the radius of 0.5, so it lies wholly
                // above the disk.
                distance.Y1 = distance.Y2 = 0.56 * diameter;
                Ui.Set(form, "Distance", distance);
                Func<Color> drawn = () =>
                {
                    // The disk is redrawn first, so each call shows only the current line colour
                    // over a fresh image.
                    Ui.Invoke(form, "DisplayDiskImage");
                    Ui.Invoke(form, "DisplayArc");
                    var disk = (Bitmap)Ui.Get<PictureBox>(form, "pictureBox1").Image;
                    // The test takes the drawn disk diameter as 0.8 of the picture height. For a
                    // 500-pixel picture the line row is 250 - 500 x 0.8 x 0.56 = 26.
                    int y = (int)(disk.Height * 0.5 - disk.Height * 0.8 * 0.56);
                    // The line is smoothed over two rows; the sky behind it is blue.
                    return Enumerable.Range(y - 2, 5).Select(r => disk.GetPixel(disk.Width / 2, r)).OrderBy(c => c.B).First();
                };
                Color green = drawn();
                Assert.True(green.G > green.R && green.G > green.B, green.ToString());
                // Clicking red must recolour the same line at the next redraw.
                item("redToolStripMenuItem5").PerformClick();
                Color red = drawn();
                Assert.True(red.R > red.G && red.R > red.B, red.ToString());
                Ui.Stop();
            });
        }

        [Fact]
        public void ExitSavesTheDifferentialLabelReduceByThreeAndTheStartFolder()
        {
            string folder = Ui.NewFolder();
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(folder);
                Ui.Call(form, "labelToolStripMenuItem2_Click");
                Ui.Call(form, "reduce3ToolStripMenuItem_Click");
                var log = Ui.Get<LogFilestructure>(form, "LogFile");
                // Setting the path gives exit a start folder to save, and gives the second start
                // one to restore.
                log.Path = folder;
                Ui.Set(form, "LogFile", log);
                Ui.Stop();

                form = Ui.Start(folder);
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "labelToolStripMenuItem2").Checked);
                Assert.False(Ui.Get<ToolStripMenuItem>(form, "differentialToolStripMenuItem").Checked);
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "reduce3ToolStripMenuItem").Checked);
                Assert.False(Ui.Get<ToolStripMenuItem>(form, "reduce4ToolStripMenuItem").Checked);
                Assert.Equal(folder, Ui.Get<LogFilestructure>(form, "LogFile").Path);
                Ui.Stop();
            });
            // The file is read after both runs, so it holds what the last exit wrote. The folder
            // appears once without its trailing separator and once with it.
            Assert.Equal(new[] { "2", "3", folder.TrimEnd(Path.DirectorySeparatorChar), "4", folder },
                File.ReadAllLines(folder + "helioviewerdir_v2.txt"));
        }

        [Fact]
        public void LongitudeArcKmIsTheLongitudeDifferenceAlongTheParallel()
        {
            Ui.Run(() =>
            {
                // Longitude Arc is the default separation.
                Form1 form = Ui.Start(Ui.NewFolder());
                int w = Ui.Get<PictureBox>(form, "pictureBox1").Image.Width;
                Ui.Shift(() =>
                {
                    // The y values also use the width, so the points sit 40 pixels either side of
                    // the centre column, 120 above and 60 below the middle row of a square
                    // picture.
                    Ui.Call(form, "pictureBox1_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, w / 2 - 40, w / 2 - 120, 0));
                    Ui.Call(form, "pictureBox1_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, w / 2 + 40, w / 2 + 60, 0));
                });
                var distance = Ui.Get<DistanceType>(form, "Distance");
                // The longitude difference is scaled by the cosine of the first point's latitude,
                // because a parallel shortens by that factor away from the equator.
                double km = distance.LengthDeg * Math.Cos(distance.B1 * Math.PI / 180) * Math.PI * 1392530 / 360;
                // Math.Floor(km + 0.5) rounds halves up, so 12345.5 gives "12346 km". The box text
                // is trimmed before the comparison.
                Assert.Equal(Math.Floor(km + 0.5) + " km", Ui.Get<TextBox>(form, "SepBox2").Text.Trim());
                Ui.Stop();
            });
        }

        [Fact]
        public void FiveDegreeGridDrawsLatitude85()
        {
            Ui.Run(() =>
            {
                // 7 September 2026: B0 is about +7, so the north pole and the 85 degree parallel
                // face the observer; solar north is up.
                Form1 form = Ui.Start(Ui.NewFolder());
                Ui.Get<DateTimePicker>(form, "datePicker").Value = new DateTime(2026, 9, 7);
                Ui.Call(form, "DiskOrientation2_Click");
                Ui.Call(form, "LatLongSpacing5_Click");
                // The image from before the grid is turned on is kept, so that any pixel the grid
                // changes can be found.
                byte[] without = Ui.Drawn(form);
                var plain = new Bitmap(new MemoryStream(without));
                Ui.Call(form, "LatLines1_Click");
                var grid = (Bitmap)Ui.Get<PictureBox>(form, "pictureBox1").Image;
                double b0 = Ui.Get<HelioParamType>(form, "HelioParams").B0;
                // The parallel crosses the central meridian at sin(85 - B0) of the radius.
                int y85 = (int)Math.Round(grid.Height * 0.5 - grid.Height * 0.4 * Math.Sin((85 - b0) * Math.PI / 180));
                int x = grid.Width / 2;
                // Three rows around the computed one allow for rounding in the drawn parallel.
                Assert.Contains(true, Enumerable.Range(y85 - 1, 3).Select(y => grid.GetPixel(x, y) != plain.GetPixel(x, y)));
                Ui.Call(form, "LatLines1_Click");
                Ui.Stop();
            });
        }

        [Fact]
        public void OpenLogfileKeepsItsRecordsAndAddAppendsAfterThem()
        {
            string folder = Ui.NewFolder();
            string header = "YYYY MM DD HH MM SS      Date";
            File.WriteAllLines(folder + "log.txt", new[] { header, "2026 1 1 earlier record" });
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(folder);
                Ui.Answer(folder + "log.txt");
                Ui.Call(form, "openLogfileToolStripMenuItem_Click");
                int w = Ui.Get<PictureBox>(form, "pictureBox1").Image.Width;
                // A click at the centre of the disk gives the record to add.
                Ui.Call(form, "pictureBox1_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, w / 2, w / 2, 0));
                Ui.Answer();
                Ui.Call(form, "addToLogfileToolStripMenuItem_Click");
                Ui.Stop();
            });
            string[] lines = File.ReadAllLines(folder + "log.txt");
            Assert.Equal(new[] { header, "2026 1 1 earlier record" }, lines.Take(2));
            // Exactly one new line must follow the two kept records.
            Assert.Equal(3, lines.Length);
        }
    }
}
