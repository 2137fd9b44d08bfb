/*
 * Three tests start a Form1, drive it through its own handlers, and then check its private fields
 * and controls. They cover loading a sunspot report from a folder path written with forward
 * slashes, opening a JPEG that has no density set, and stepping the date picker across a year end.
 * Each test builds its own input in a fresh folder and stops the form before its run ends.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace HelioViewer.Tests
{
    public class MonoTests
    {
        [Fact]
        public void LoadSrsReadsTheDateAndRegionsOfAFileInAFolderWithSlashes()
        {
            // The path uses forward slashes and ends with one, and srs.Path must come back exactly
            // as built.
            string folder = Ui.NewFolder() + "srs/2026/";
            Directory.CreateDirectory(folder);
            File.WriteAllLines(folder + "20261215SRS.txt", new[]
            {
                ":Product: 1215SRS.txt",
                ":Issued: 2026 Dec 15 0030 UTC",
                "I.  Regions with Sunspots.  Locations Valid at 15/Dec/2026 0000Z",
                "Nmbr Location  Lo  Area  Z   LL   NN Mag Type",
                "3512 N12W30   250  0120 Cso  03   05 Beta",
                "3513 S05E20   350  0040 Hsx  01   01 Alpha",
                "IA. H-alpha Plages without Spots.  Locations Valid at 15/Dec/2026 0000Z",
                "None",
            });
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(Ui.NewFolder());
                Ui.Answer(folder + "20261215SRS.txt");
                Ui.Call(form, "LoadSRS1_Click");
                // The date loaded is the report's date, 15 December 2026.
                var date = Ui.Get<datetimestructure>(form, "SRSDate");
                Assert.Equal(new[] { 2026, 12, 15 }, new[] { date.Year, date.Month, date.Day });
                var srs = Ui.Get<SRSstructure>(form, "SRS");
                Assert.Equal(folder, srs.Path);
                Assert.Equal(2, srs.NGroups);
                // Region numbers gain a leading 1, so 3512 is stored as 13512.
                Assert.Equal(new[] { "13512", "13513" }, new[] { srs.Number[0], srs.Number[1] });
                // N12 gives latitude 12 and S05 gives -5. L0 is Lo with the east-west offset
                // applied, wrapped into 0 to 360: 250 with W30 gives 220, and 350 with E20 gives
                // 370, kept as 10.
                Assert.Equal(new[] { 12.0, -5.0, 220.0, 10.0 }, new[] { srs.Lat[0], srs.Lat[1], srs.L0[0], srs.L0[1] });
                Ui.Stop();
            });
        }

        [Fact]
        public void OpenImageOfAJpegWithNoDensityGivesAFiniteDiskDiameter()
        {
            string path = Ui.SolarImage(Ui.NewFolder(), "20261215_120000_Ic_flat.jpg", g => { });
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(Ui.NewFolder());
                Ui.Answer(path);
                Ui.Call(form, "openImageToolStripMenuItem_Click");
                // A radius of 150 pixels at 96 dpi is 2 x 150 / 96 x 25.4 = 79.4 mm.
                double diameter = double.Parse(Ui.Get<TextBox>(form, "DiamBox").Text, CultureInfo.InvariantCulture);
                Assert.InRange(diameter, 75, 84);
                // The generated image draws nothing, so the date 15 December 2026 can only come
                // from the first eight digits of the file name.
                Assert.Equal(new DateTime(2026, 12, 15), Ui.Get<DateTimePicker>(form, "datePicker").Value.Date);
                // Mono's PictureBox draws no 24bpp bitmap, the format libgdiplus gives a JPEG.
                Assert.NotEqual(System.Drawing.Imaging.PixelFormat.Format24bppRgb, Ui.Get<PictureBox>(form, "pictureBox2").Image.PixelFormat);
                Ui.Stop();
            });
        }

        [Fact]
        public void SteppingTheMonthAcrossTheYearEndChangesTheYearOnce()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(Ui.NewFolder());
                var picker = Ui.Get<DateTimePicker>(form, "datePicker");
                picker.Value = new DateTime(2026, 12, 15);
                // Mono's spin sets the next month and year in one step.
                picker.Value = new DateTime(2027, 1, 15);
                // The year must change once in each direction: January 2027 must not become 2028,
                // and going back must give December 2026, not 2025.
                Assert.Equal(new DateTime(2027, 1, 15), picker.Value.Date);
                picker.Value = new DateTime(2026, 12, 15);
                Assert.Equal(new DateTime(2026, 12, 15), picker.Value.Date);
                Ui.Stop();
            });
        }
    }
}
