/*
 * Unit checks of the functions class and of Form1's use of it. The ephemeris search is compared
 * row by row with a reference table for one observer, and a projected point is clicked back into
 * latitude and longitude. Other tests cover points behind the limb being flagged or moved onto it,
 * angular separation, disk-edge fitting on drawn images, number parsing, the mode of a series, and
 * a year with no data file. Each tolerance follows the printed precision of its reference column.
 */
using System;
using System.Drawing;
using System.Globalization;
using Xunit;

namespace HelioViewer.Tests
{
    public class FunctionsTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets its own functions
        /// object.
        /// </summary>
        readonly functions helio = new functions();

        [Fact]
        public void SearchHelioDataAgreesWithTheReferenceEphemeris()
        {
            // date, time | RA | Dec | B0 | L0 | P | diameter | CR | Alt | Azi | q, for 51.5 N 0.5 E (reference-ephemeris.md)
            string[] rows =
            {
                "2020 1 1 0 | 18.72592 | -23.0587 | -2.942 | 70.842 | 2.323 | 1951.86 | 2225 | -61.56 | 359.48 | 0.35",
                "2024 4 8 18 | 1.19284 | 7.5871 | -6.056 | 6.421 | -26.240 | 1916.38 | 2282 | 5.87 | 274.81 | 38.74",
                "2026 6 21 12 | 6.01035 | 23.4379 | 1.754 | 196.113 | -6.976 | 1888.65 | 2312 | 61.94 | 180.09 | 0.06",
                "2026 12 15 12 | 17.52947 | -23.2790 | -0.932 | 18.890 | 9.994 | 1949.89 | 2318 | 15.20 | 181.64 | 1.11",
                "2027 1 1 0 | 18.74839 | -23.0364 | -2.967 | 161.535 | 2.180 | 1951.77 | 2319 | -61.54 | 359.42 | 0.39",
                "2030 12 31 12 | 18.71406 | -23.0688 | -2.906 | 324.689 | 2.409 | 1951.81 | 2373 | 15.43 | 179.76 | -0.16",
            };
            var observer = new ObserverType { Lat = 51.5, Long = 0.5 };
            foreach (string row in rows)
            {
                // Each row splits into the date words and ten values; v(i) parses column i with
                // InvariantCulture, so the decimal point reads the same on any locale.
                string[] f = row.Split('|');
                int[] d = Array.ConvertAll(f[0].Trim().Split(' '), int.Parse);
                Func<int, double> v = i => double.Parse(f[i], CultureInfo.InvariantCulture);
                var date = new datetimestructure { Year = d[0], Month = d[1], Day = d[2], Hour = d[3] };
                int count = 0;
                // LoadHelioData supplies the year's rows and sets count; SearchHelioData then
                // picks the values for that date, hour and observer.
                HelioParamType p = helio.SearchHelioData(date, observer, helio.LoadHelioData(d[0], ref count), d[0]);

                Assert.InRange(p.RA, v(1) - 0.0005, v(1) + 0.0005);
                Assert.InRange(p.Dec, v(2) - 0.005, v(2) + 0.005);
                Assert.InRange(p.B0, v(3) - 0.01, v(3) + 0.01);
                Assert.InRange(p.L0, v(4) - 0.02, v(4) + 0.02);
                Assert.InRange(p.P, v(5) - 0.01, v(5) + 0.01);
                // The diameter is compared in arcseconds: for example 32' 31.86" gives 32 x 60 +
                // 31.86 = 1951.86, the first row's value.
                Assert.InRange(p.DiamMin * 60 + p.DiamSec, v(6) - 0.5, v(6) + 0.5);
                // The Carrington rotation must match exactly as an integer.
                Assert.Equal((int)v(7), p.CRotation);
                Assert.InRange(p.Alt, v(8) - 0.05, v(8) + 0.05);
                Assert.InRange(p.Azi, v(9) - 0.05, v(9) + 0.05);
                // PA is checked against the last column, q.
                Assert.InRange(p.PA, v(10) - 0.1, v(10) + 0.1);
            }
        }

        [Fact]
        public void AProjectedPointClickedBackGivesItsLatitudeAndLongitude()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(Ui.NewFolder());
                var p = Ui.Get<HelioParamType>(form, "HelioParams");
                double diameter = Ui.Get<double>(form, "DiskDiameter");
                // d is the apparent diameter in degrees, found as minutes plus seconds over 60,
                // all over 60; for example 31' 48" gives 31.8 / 60 = 0.53.
                double d = (p.DiamMin + p.DiamSec / 60) / 60;
                foreach (double[] point in new[] { new[] { 25.0, -40.0 }, new[] { -12.5, 70.0 }, new[] { 3.0, 0.0 } })
                {
                    double flag = 0, r = 0, theta = 0;
                    helio.LatLongtoRTheta(point[0], point[1], d, p.B0, ref flag, ref r, ref theta);
                    var spot = Ui.Get<SunspotCoordType>(form, "SunspotCoord");
                    // Places the point as a click would: theta is turned by P, r scales half the
                    // on-screen disk diameter, and y takes the cosine.
                    spot.XCoord = r * Math.Sin((theta + p.P) * Math.PI / 180) * diameter / 2;
                    spot.YCoord = r * Math.Cos((theta + p.P) * Math.PI / 180) * diameter / 2;
                    Ui.Set(form, "SunspotCoord", spot);
                    Ui.Invoke(form, "CalcLatLong");
                    spot = Ui.Get<SunspotCoordType>(form, "SunspotCoord");
                    Assert.InRange(spot.Lat, point[0] - 1e-6, point[0] + 1e-6);
                    // The longitude comes back as L0 minus the point's central-meridian longitude;
                    // adding 720 before % 360 keeps the remainder from going negative for
                    // differences down to -720.
                    Assert.InRange((spot.Long - (p.L0 - point[1]) + 720) % 360, -1e-6, 1e-6);
                }
                Ui.Stop();
            });
        }

        [Fact]
        public void APointBehindTheLimbIsFlaggedAndPlacedOnTheLimb()
        {
            double flag = 0, r = 0, theta = 0;
            helio.LatLongtoRTheta(10, 120, 0.53, 0, ref flag, ref r, ref theta);
            // Longitude 120 lies behind the limb. Longitude 89.9 is flagged 999 too, so for a
            // 0.53° disk the visible edge falls short of 90.
            Assert.Equal(999, flag);
            helio.LatLongtoRTheta(10, 89.9, 0.53, 0, ref flag, ref r, ref theta);
            Assert.Equal(999, flag);
            // The Limb variant pins such a point onto the limb, with r = 1 and theta near 80 for
            // latitude 10 and B0 0.
            helio.LatLongtoRThetaLimb(10, 91, 0.53, 0, ref flag, ref r, ref theta);
            Assert.Equal(1, r);
            Assert.InRange(theta, 79, 81);
        }

        [Fact]
        public void RhoIsTheAngleBetweenTwoPoints()
        {
            // On the central meridian with B0 = 0, latitudes 0 and 30 lie 30 degrees apart.
            double d = 0.53, flag = 0, r = 0, theta = 0;
            helio.LatLongtoRTheta(30, 0, d, 0, ref flag, ref r, ref theta);
            double b1 = 0, l1 = 0, b2 = 0, l2 = 0, rho = 0;
            // The call has the same layout as the CalcLatLong2 call in JobTests. The arguments
            // give the two points, then P and PA 0, a 31' 48" diameter (0.53°, the d above), B0 0,
            // L0 100 and a 150 disk. So r x 75 puts the second point at latitude 30 on the central
            // meridian, with l2 equal to L0.
            helio.CalcLatLongRho(0, 0, 0, r * 75, true, false, false, 1, 1, 0, 0, 31, 48, 0, 100, 150, ref b1, ref l1, ref b2, ref l2, ref rho);
            Assert.InRange(rho, 29.99, 30.01);
            Assert.InRange(b2, 29.99, 30.01);
            Assert.InRange(l2, 99.99, 100.01);
            // y = 80 is beyond the 75 radius, and rho comes back as -999.
            helio.CalcLatLongRho(0, 0, 0, 80, true, false, false, 1, 1, 0, 0, 31, 48, 0, 100, 150, ref b1, ref l1, ref b2, ref l2, ref rho);
            Assert.Equal(-999, rho);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SolarDiskEdgeFitsADrawnDiskWithoutDrawingOnIt(bool brightDisk)
        {
            // A bright disk on a dark sky, or a drawn circle on white paper.
            var bmp = new Bitmap(400, 360);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(brightDisk ? Color.Black : Color.White);
                // Disk centre (210, 175) with radius 150; the bounding box starts at the centre
                // minus the radius.
                if (brightDisk) g.FillEllipse(Brushes.Khaki, 210 - 150, 175 - 150, 300, 300);
                else g.DrawEllipse(new Pen(Color.Black, 2), 210 - 150, 175 - 150, 300, 300);
            }
            // The copy taken before the fit lets the loop below show, by sampling every third
            // pixel, that SolarDiskEdge leaves the bitmap unchanged.
            var before = (Bitmap)bmp.Clone();
            int[] x = new int[360], y = new int[360], check = new int[360];
            double x0 = 0, y0 = 0, r = 0;
            helio.SolarDiskEdge(bmp, x, y, check, ref x0, ref y0, ref r);
            Assert.InRange(x0, 209, 211);
            Assert.InRange(y0, 174, 176);
            Assert.InRange(r, 149, 151);
            // More than 300 of the 360 slots must be marked 2, the value JobTests reads as an
            // accepted edge point.
            Assert.True(Array.FindAll(check, c => c == 2).Length > 300);
            for (int i = 0; i < 400; i += 3)
                for (int j = 0; j < 360; j += 3)
                    Assert.Equal(before.GetPixel(i, j), bmp.GetPixel(i, j));
        }

        [Fact]
        public void IsNumberValidAcceptsOnlyWholeNumbers()
        {
            // Either a point or a comma is taken as the decimal sign, with an optional leading
            // minus and a trailing separator allowed. Lone signs or separators, two separators,
            // letters and an inner minus fail.
            foreach (string good in new[] { "12", "-3.5", "0,25", "7." })
                Assert.True(helio.IsNumberValid(good), good);
            foreach (string bad in new[] { "", "-", ".", ",", "1,2.3", "4a", "1-2" })
                Assert.False(helio.IsNumberValid(bad), bad);
        }

        [Fact]
        public void ModeTakesTheFirstOfATie()
        {
            // Only the first 4 values count: 4 and 9 each appear twice, and the tie goes to 4,
            // which comes first. The three 1s beyond the count would otherwise win.
            Assert.Equal(4.0, helio.Mode(new[] { 4.0, 9.0, 9.0, 4.0, 1.0, 1.0, 1.0 }, 4));
        }

        [Fact]
        public void AMissingYearIsReportedAndGivesNoRows()
        {
            // count starts at 5 to show that LoadHelioData resets it to 0 when the file is
            // missing.
            int count = 5;
            HelioDataType[] rows = null;
            Ui.Run(() =>
            {
                Ui.Answer();
                rows = helio.LoadHelioData(1999, ref count);
            });
            // The message shown names the missing file, heliodata followed by the year.
            Assert.Contains("heliodata1999.txt", Ui.Message);
            Assert.Equal(0, count);
            Assert.Empty(rows);
            // Searching the empty rows returns a zero diameter rather than failing.
            Assert.Equal(0, helio.SearchHelioData(new datetimestructure { Year = 1999, Month = 1, Day = 1 }, new ObserverType(), rows, 1999).DiamMin);
        }
    }
}
