using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace HelioViewer
{
    /// <summary>
    /// Date arithmetic, the yearly ephemeris tables, the projections between heliographic
    /// coordinates and the disk, and the search for the solar disk on a loaded image.
    /// </summary>
    public class functions
    {
        /// <summary>
        /// Julian Date of a Gregorian calendar date and UT time (Meeus, ch. 7). Hour 24 and
        /// all-zero fields are accepted, since only differences between dates are used.
        /// </summary>
        public double JulianDate(int year, int month, int day, int hour, int min, int sec)
        {
            // January and February count as months 13 and 14 of the previous year.
            if (month <= 2)
            {
                year = year - 1;
                month = month + 12;
            }

            double a = Math.Floor(year / 100.0);
            double b = 2 - a + Math.Floor(a / 4);
            double dayFraction = (hour + min / 60.0 + sec / 3600.0) / 24.0;

            return Math.Floor(365.25 * (year + 4716)) + Math.Floor(30.6001 * (month + 1)) + day + dayFraction + b - 1524.5;
        }

        /// <summary>
        /// True for a Gregorian leap year: divisible by 4, except centuries not divisible by 400.
        /// </summary>
        public bool IsLeapYear(int year)
        {
            return (year % 4 == 0 && year % 100 != 0) || year % 400 == 0;
        }

        /// <summary>
        /// True when the text is an optional minus sign followed by digits with at most one
        /// decimal separator ('.' or ','), so that it parses as an invariant-culture number once
        /// a comma is replaced by a period. "", "-", "." and "1,2.3" are not valid.
        /// </summary>
        public bool IsNumberValid(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return false;
            }

            int digits = 0;
            int separators = 0;
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c >= '0' && c <= '9')
                {
                    digits++;
                }
                else if (c == '.' || c == ',')
                {
                    separators++;
                }
                else if (!(c == '-' && i == 0))
                {
                    return false;
                }
            }

            return digits > 0 && separators <= 1;
        }

        /// <summary>
        /// Reads heliodata[year].txt from the program's own folder: one row per day at 0h UT,
        /// "month day RA Dec B0 L0 P diameter CR". Sets count to the number of rows. A missing or
        /// unreadable file is reported in a message box and gives count 0 and an empty array.
        /// </summary>
        public HelioDataType[] LoadHelioData(int year, ref int count)
        {
            string fileName = "heliodata" + Convert.ToString(year) + ".txt";
            // The current directory changes when files are opened, so use the assembly's folder.
            string folder = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            string path = Path.Combine(folder, fileName);

            count = 0;
            if (!File.Exists(path))
            {
                MessageBox.Show("The ephemeris file " + fileName + " was not found in " + folder + ".",
                    "HelioViewer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return new HelioDataType[0];
            }

            try
            {
                string[] lines = File.ReadAllLines(path);
                HelioDataType[] data = new HelioDataType[lines.Length];
                int n = 0;
                foreach (string line in lines)
                {
                    string[] f = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    // Blank lines, e.g. at the end of the file, are skipped.
                    if (f.Length == 0)
                    {
                        continue;
                    }

                    data[n].Month = int.Parse(f[0], CultureInfo.InvariantCulture);
                    data[n].Day = int.Parse(f[1], CultureInfo.InvariantCulture);
                    data[n].RA = double.Parse(f[2], CultureInfo.InvariantCulture);
                    data[n].Dec = double.Parse(f[3], CultureInfo.InvariantCulture);
                    data[n].B0 = double.Parse(f[4], CultureInfo.InvariantCulture);
                    data[n].L0 = double.Parse(f[5], CultureInfo.InvariantCulture);
                    data[n].P = double.Parse(f[6], CultureInfo.InvariantCulture);
                    data[n].Diameter = double.Parse(f[7], CultureInfo.InvariantCulture);
                    data[n].CRotation = int.Parse(f[8], CultureInfo.InvariantCulture);
                    n++;
                }

                Array.Resize(ref data, n);
                count = n;
                return data;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is FormatException || ex is IndexOutOfRangeException)
            {
                MessageBox.Show("The ephemeris file " + fileName + " could not be read: " + ex.Message,
                    "HelioViewer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return new HelioDataType[0];
            }
        }

        /// <summary>
        /// Interpolates the daily rows of the file for 'year' linearly to the given UT date and
        /// time (hour 24 allowed), and adds the Sun's altitude, azimuth (from north through east)
        /// and parallactic angle for the observer. An empty table gives a zeroed result.
        /// </summary>
        public HelioParamType SearchHelioData(datetimestructure date, ObserverType observer, HelioDataType[] data, int year)
        {
            HelioParamType result = new HelioParamType();
            if (data == null || data.Length == 0)
            {
                return result;
            }

            // Days since 0h UT on 1 January of the file's year, kept within the table.
            double jd = JulianDate(date.Year, date.Month, date.Day, date.Hour, date.Min, date.Sec);
            double t = jd - JulianDate(year, 1, 1, 0, 0, 0);
            t = Math.Max(0, Math.Min(t, data.Length - 1));
            int i = Math.Min((int)Math.Floor(t), Math.Max(data.Length - 2, 0));
            double f = t - i;
            HelioDataType a = data[i];
            HelioDataType b = data[Math.Min(i + 1, data.Length - 1)];

            // RA is interpolated across 24h/0h.
            double raNext = b.RA;
            if (raNext - a.RA < -12)
            {
                raNext = raNext + 24;
            }
            else if (raNext - a.RA > 12)
            {
                raNext = raNext - 24;
            }
            result.RA = a.RA + f * (raNext - a.RA);
            result.RA = result.RA - 24 * Math.Floor(result.RA / 24);

            // L0 decreases by about 13.2 degrees a day; across its 360/0 wrap the rotation
            // number is that of the row after the wrap.
            double l0Next = b.L0;
            if (l0Next - a.L0 > 180)
            {
                l0Next = l0Next - 360;
            }
            else if (l0Next - a.L0 < -180)
            {
                l0Next = l0Next + 360;
            }
            result.L0 = a.L0 + f * (l0Next - a.L0);
            result.CRotation = a.CRotation;
            if (result.L0 < 0 || result.L0 >= 360)
            {
                result.L0 = result.L0 - 360 * Math.Floor(result.L0 / 360);
                result.CRotation = b.CRotation;
            }

            result.Dec = a.Dec + f * (b.Dec - a.Dec);
            result.B0 = a.B0 + f * (b.B0 - a.B0);
            result.P = a.P + f * (b.P - a.P);

            // Full apparent diameter as whole arcminutes plus the remaining arcseconds.
            double diameter = a.Diameter + f * (b.Diameter - a.Diameter);
            result.DiamMin = (int)Math.Floor(diameter / 60);
            result.DiamSec = diameter - 60 * result.DiamMin;

            // Greenwich mean sidereal time (IAU 1982, Meeus 12.4), then the local hour angle.
            double d = jd - 2451545.0;
            double T = d / 36525.0;
            double gmst = 280.46061837 + 360.98564736629 * d + 0.000387933 * T * T - T * T * T / 38710000.0;
            double H = ((gmst + observer.Long - 15 * result.RA) % 360) * Math.PI / 180;
            double lat = observer.Lat * Math.PI / 180;
            double dec = result.Dec * Math.PI / 180;

            result.Alt = 180 / Math.PI * Math.Asin(Math.Sin(lat) * Math.Sin(dec) + Math.Cos(lat) * Math.Cos(dec) * Math.Cos(H));
            result.Azi = 180 / Math.PI * Math.Atan2(-Math.Cos(dec) * Math.Sin(H), Math.Sin(dec) * Math.Cos(lat) - Math.Cos(dec) * Math.Sin(lat) * Math.Cos(H));
            if (result.Azi < 0)
            {
                result.Azi = result.Azi + 360;
            }

            // Parallactic angle q, positive when the Sun is west of the meridian.
            result.PA = 180 / Math.PI * Math.Atan2(Math.Sin(H), Math.Tan(lat) * Math.Cos(dec) - Math.Sin(dec) * Math.Cos(H));

            return result;
        }

        /// <summary>
        /// Projects heliographic latitude lat and longitude dLong = L0 - L (degrees, positive east
        /// of the central meridian) onto the disk of full apparent diameter diam (degrees).
        /// r is the fraction of the disk radius and theta the position angle from solar north
        /// through east. flag is the heliocentric angle rho, or 999 when the point is hidden;
        /// a hidden point still gets theta, with r = 1.
        /// </summary>
        public void LatLongtoRTheta(double lat, double dLong, double diam, double B0, ref double flag, ref double r, ref double theta)
        {
            double rho = Project(lat, dLong, diam, B0, out r, out theta);
            flag = (rho <= 90 - diam / 2) ? rho : 999;
        }

        /// <summary>
        /// Places the point on the limb (r = 1) at its position angle theta. flag is rho, or 999
        /// when the point lies more than 90 degrees from the disk centre.
        /// </summary>
        public void LatLongtoRThetaLimb(double lat, double dLong, double diam, double B0, ref double flag, ref double r, ref double theta)
        {
            double rho = Project(lat, dLong, diam, B0, out r, out theta);
            r = 1;
            flag = (rho <= 90) ? rho : 999;
        }

        /// <summary>
        /// LatLongtoRTheta for one latitude against every longitude in dLongs, filling the
        /// caller's flag, r and theta arrays entry by entry.
        /// </summary>
        public void LatLongtoRTheta2(double lat, double[] dLongs, double diam, double B0, double[] flag, double[] r, double[] theta)
        {
            for (int i = 0; i < dLongs.Length; i++)
            {
                LatLongtoRTheta(lat, dLongs[i], diam, B0, ref flag[i], ref r[i], ref theta[i]);
            }
        }

        /// <summary>
        /// LatLongtoRTheta for every latitude in lats against one longitude, filling the
        /// caller's flag, r and theta arrays entry by entry.
        /// </summary>
        public void LatLongtoRTheta3(double[] lats, double dLong, double diam, double B0, double[] flag, double[] r, double[] theta)
        {
            for (int i = 0; i < lats.Length; i++)
            {
                LatLongtoRTheta(lats[i], dLong, diam, B0, ref flag[i], ref r[i], ref theta[i]);
            }
        }

        /// <summary>
        /// Heliographic latitude B and longitude L (0..360) of the disk point x, y (DiskDiameter
        /// units, centre origin, y up), as CalcLatLong does for the chosen orientation, flip and
        /// mirror. A point off the disk gives B = L = -999.
        /// </summary>
        public void CalcLatLong2(double x, double y, bool o1, bool o2, bool o3, int flip, int mirror, double P, double PA, int diamMin, double diamSec, double B0, double L0, double diskDiameter, ref double B, ref double L)
        {
            // Rotation of the drawing: P (equatorial), 0 (rotation axis) or P - PA (alt-azimuth).
            double P1 = 0;
            if (o1)
            {
                P1 = P;
            }
            else if (o2)
            {
                P1 = 0;
            }
            else if (o3)
            {
                P1 = P - PA;
            }

            double X = (mirror == 1) ? x : -x;
            double Y = (flip == 1) ? y : -y;
            double diam = (diamMin + diamSec / 60) / 60;
            double rFrac = Math.Sqrt(X * X + Y * Y) / (diskDiameter / 2);
            if (!(rFrac <= 1))
            {
                B = -999;
                L = -999;
                return;
            }

            // Heliocentric angle from the disk centre and position angle from solar north.
            double rho = (180 / Math.PI * Math.Asin(rFrac) - diam / 2 * rFrac) * Math.PI / 180;
            double theta = (180 / Math.PI * Math.Atan2(X, Y) - P1) * Math.PI / 180;
            double b0 = B0 * Math.PI / 180;

            double sinB = Math.Sin(b0) * Math.Cos(rho) + Math.Cos(b0) * Math.Sin(rho) * Math.Cos(theta);
            sinB = Math.Max(-1, Math.Min(1, sinB));
            B = 180 / Math.PI * Math.Asin(sinB);

            // Positive east of the central meridian, where L is smaller than L0; Atan2 also
            // covers points more than 90 degrees in longitude from L0 near the poles.
            double dLong = 180 / Math.PI * Math.Atan2(Math.Sin(theta) * Math.Sin(rho) * Math.Cos(b0), Math.Cos(rho) - Math.Sin(b0) * sinB);
            L = L0 - dLong;
            L = L - 360 * Math.Floor(L / 360);
        }

        /// <summary>
        /// B and L of two disk points as CalcLatLong2 gives them, and rho12, the heliocentric
        /// great-circle angle between them in degrees; rho12 is -999 when a point is off the disk.
        /// </summary>
        public void CalcLatLongRho(double x1, double y1, double x2, double y2, bool o1, bool o2, bool o3, int flip, int mirror, double P, double PA, int diamMin, double diamSec, double B0, double L0, double diskDiameter, ref double B1, ref double L1, ref double B2, ref double L2, ref double rho12)
        {
            CalcLatLong2(x1, y1, o1, o2, o3, flip, mirror, P, PA, diamMin, diamSec, B0, L0, diskDiameter, ref B1, ref L1);
            CalcLatLong2(x2, y2, o1, o2, o3, flip, mirror, P, PA, diamMin, diamSec, B0, L0, diskDiameter, ref B2, ref L2);
            if (B1 == -999 || B2 == -999)
            {
                rho12 = -999;
                return;
            }

            // Angle between the two unit vectors, from the cross and dot products (accurate for
            // small and large separations alike).
            double b1 = B1 * Math.PI / 180;
            double b2 = B2 * Math.PI / 180;
            double dL = (L2 - L1) * Math.PI / 180;
            double cross = Math.Sqrt(Math.Pow(Math.Cos(b2) * Math.Sin(dL), 2)
                + Math.Pow(Math.Cos(b1) * Math.Sin(b2) - Math.Sin(b1) * Math.Cos(b2) * Math.Cos(dL), 2));
            double dot = Math.Sin(b1) * Math.Sin(b2) + Math.Cos(b1) * Math.Cos(b2) * Math.Cos(dL);
            rho12 = 180 / Math.PI * Math.Atan2(cross, dot);
        }

        /// <summary>
        /// Where the segment from point 1 (on the disk) to the click (off the disk) crosses the
        /// limb, kept just inside it at 0.9999 of the radius. All in DiskDiameter units.
        /// </summary>
        public void CalcPositionOnLimb(double xClick, double yClick, double diskDiameter, double x1, double y1, ref double x2, ref double y2)
        {
            double radius = 0.9999 * diskDiameter / 2;
            double dx = xClick - x1;
            double dy = yClick - y1;

            // |p1 + s (click - p1)| = radius, solved for s in 0..1.
            double a = dx * dx + dy * dy;
            double b = 2 * (x1 * dx + y1 * dy);
            double c = x1 * x1 + y1 * y1 - radius * radius;
            double discriminant = b * b - 4 * a * c;
            double s = (a > 0 && discriminant >= 0) ? (-b + Math.Sqrt(discriminant)) / (2 * a) : -1;

            if (s >= 0 && s <= 1)
            {
                x2 = x1 + s * dx;
                y2 = y1 + s * dy;
            }
            else
            {
                // No crossing (point 1 not inside the disk): take the limb point towards the click.
                double d = Math.Sqrt(xClick * xClick + yClick * yClick);
                x2 = (d > 0) ? radius * xClick / d : 0;
                y2 = (d > 0) ? radius * yClick / d : radius;
            }
        }

        /// <summary>
        /// Finds the solar disk on an image without changing it: a bright disk on a dark sky or a
        /// drawn circle on white paper. One edge point is searched per degree of position angle,
        /// from the image border inwards, for the first clear departure from the background
        /// colour (the middle of a drawn line). x0, y0, r = centre and radius in pixels of a
        /// least-squares circle; check is 2 for points used, 0 for points missing or rejected.
        /// </summary>
        public void SolarDiskEdge(Bitmap bmp, int[] xEdge, int[] yEdge, int[] check, ref double x0, ref double y0, ref double r)
        {
            int w = bmp.Width;
            int h = bmp.Height;
            int n = check.Length;

            // Copy the pixels (read only) as 32-bit BGRA.
            BitmapData bd = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            int stride = Math.Abs(bd.Stride);
            byte[] pix = new byte[stride * h];
            Marshal.Copy(bd.Scan0, pix, 0, pix.Length);
            bmp.UnlockBits(bd);

            // The pixels along the image border.
            int[] border = new int[2 * w + 2 * h];
            for (int x = 0; x < w; x++)
            {
                border[2 * x] = x;
                border[2 * x + 1] = (h - 1) * w + x;
            }
            for (int y = 0; y < h; y++)
            {
                border[2 * w + 2 * y] = y * w;
                border[2 * w + 2 * y + 1] = y * w + w - 1;
            }

            // Background colour: the median of each channel along the border.
            int[] bg = new int[3];
            for (int ch = 0; ch < 3; ch++)
            {
                int[] hist = new int[256];
                foreach (int k in border)
                {
                    hist[pix[(k / w) * stride + 4 * (k % w) + ch]]++;
                }
                bg[ch] = Median(hist, border.Length);
            }

            // Departure of each pixel from the background: the largest channel difference.
            byte[] dev = new byte[w * h];
            int[] devHist = new int[256];
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    int p = y * stride + 4 * x;
                    int v = Math.Max(Math.Abs(pix[p] - bg[0]), Math.Max(Math.Abs(pix[p + 1] - bg[1]), Math.Abs(pix[p + 2] - bg[2])));
                    dev[y * w + x] = (byte)v;
                    devHist[v]++;
                }
            }

            // Noise: the median departure along the border. The object level is the highest
            // departure that enough pixels reach, so that single hot pixels do not set it.
            int[] borderHist = new int[256];
            foreach (int k in border)
            {
                borderHist[dev[k]]++;
            }
            int noise = Median(borderHist, border.Length);
            int top = 0;
            for (int level = 255, pixels = 0; level > 0 && top == 0; level--)
            {
                pixels = pixels + devHist[level];
                if (pixels >= Math.Max(10, w * h / 100000))
                {
                    top = level;
                }
            }
            double threshold = Math.Max(0.2 * top, 9 * noise + 2);

            // First centre: the centroid of all clearly non-background pixels.
            double sumX = 0, sumY = 0;
            int found = 0;
            for (int k = 0; k < dev.Length; k++)
            {
                if (dev[k] >= threshold)
                {
                    sumX = sumX + k % w;
                    sumY = sumY + k / w;
                    found++;
                }
            }

            double cx = (found > 0) ? sumX / found : w / 2.0;
            double cy = (found > 0) ? sumY / found : h / 2.0;
            double radius = 0;
            double[] ex = new double[n];
            double[] ey = new double[n];
            bool fitted = false;

            // Two passes: the second searches from the first fitted centre, starting just outside
            // the first circle so that marks further out are skipped.
            for (int pass = 0; pass < 2; pass++)
            {
                double startLimit = (pass == 0) ? double.MaxValue : 1.1 * radius + 5;
                for (int i = 0; i < n; i++)
                {
                    double angle = 2 * Math.PI * i / n;
                    check[i] = SearchRay(dev, w, h, cx, cy, Math.Sin(angle), -Math.Cos(angle), startLimit, threshold, out ex[i], out ey[i]) ? 2 : 0;
                    xEdge[i] = (int)Math.Round(ex[i]);
                    yEdge[i] = (int)Math.Round(ey[i]);
                }

                fitted = FitCircle(ex, ey, check, ref cx, ref cy, ref radius);
                if (!fitted)
                {
                    break;
                }
            }

            if (fitted)
            {
                x0 = cx;
                y0 = cy;
                r = radius;
            }
            else
            {
                // No disk found: assume it is centred and spans 80% of the image.
                x0 = w / 2.0;
                y0 = h / 2.0;
                r = 0.4 * Math.Min(w, h);
                for (int i = 0; i < n; i++)
                {
                    check[i] = 0;
                }
            }
        }

        /// <summary>
        /// The most frequent of values[0..n-1] (exact equality); a tie goes to the value met
        /// first. 0 when there are no values.
        /// </summary>
        public double Mode(double[] values, int n)
        {
            n = Math.Min(n, values.Length);
            double mode = 0;
            int best = 0;
            for (int i = 0; i < n; i++)
            {
                int count = 0;
                for (int j = i; j < n; j++)
                {
                    if (values[j] == values[i])
                    {
                        count++;
                    }
                }

                // Strictly greater, so an earlier value keeps a tie.
                if (count > best)
                {
                    best = count;
                    mode = values[i];
                }
            }

            return mode;
        }

        /// <summary>
        /// Shared projection: returns rho (degrees) and sets theta; r solves
        /// asin(r)[deg] - (diam/2) r = rho on the visible side and is 1 beyond the limb.
        /// </summary>
        private double Project(double lat, double dLong, double diam, double B0, out double r, out double theta)
        {
            double b = lat * Math.PI / 180;
            double l = dLong * Math.PI / 180;
            double b0 = B0 * Math.PI / 180;

            double cosRho = Math.Sin(b) * Math.Sin(b0) + Math.Cos(b) * Math.Cos(b0) * Math.Cos(l);
            double rho = 180 / Math.PI * Math.Acos(Math.Max(-1, Math.Min(1, cosRho)));
            theta = 180 / Math.PI * Math.Atan2(Math.Cos(b) * Math.Sin(l), Math.Sin(b) * Math.Cos(b0) - Math.Cos(b) * Math.Sin(b0) * Math.Cos(l));

            r = 1;
            if (rho <= 90 - diam / 2)
            {
                // Fixed-point iteration; it contracts by about diam/2 in radians per step.
                r = Math.Sin(rho * Math.PI / 180);
                for (int i = 0; i < 20; i++)
                {
                    double next = Math.Sin((rho + diam / 2 * r) * Math.PI / 180);
                    if (Math.Abs(next - r) < 1e-14)
                    {
                        r = next;
                        break;
                    }
                    r = next;
                }
            }

            return rho;
        }

        /// <summary>
        /// Median of 'total' byte values given as a 256-bin histogram.
        /// </summary>
        private int Median(int[] hist, int total)
        {
            int cumulative = 0;
            for (int v = 0; v < 256; v++)
            {
                cumulative = cumulative + hist[v];
                if (2 * cumulative >= total)
                {
                    return v;
                }
            }
            return 255;
        }

        /// <summary>
        /// Walks from the image border (2 px in, at most startLimit from the centre) towards
        /// cx, cy in half-pixel steps and returns the edge: where the departure first reaches
        /// half its nearby level, or the middle of a thin line. False when nothing is found or
        /// the walk starts on the object already.
        /// </summary>
        private bool SearchRay(byte[] dev, int w, int h, double cx, double cy, double dx, double dy, double startLimit, double threshold, out double ex, out double ey)
        {
            ex = 0;
            ey = 0;

            // Distance to the border rectangle [2, w-3] x [2, h-3].
            double tMax = startLimit;
            if (dx > 1e-12) tMax = Math.Min(tMax, (w - 3 - cx) / dx);
            if (dx < -1e-12) tMax = Math.Min(tMax, (2 - cx) / dx);
            if (dy > 1e-12) tMax = Math.Min(tMax, (h - 3 - cy) / dy);
            if (dy < -1e-12) tMax = Math.Min(tMax, (2 - cy) / dy);
            if (!(tMax > 0) || cx < 2 || cx > w - 3 || cy < 2 || cy > h - 3)
            {
                return false;
            }

            // Profile of the departure along the ray, outside first.
            int count = (int)(2 * tMax) + 1;
            double[] v = new double[count];
            for (int k = 0; k < count; k++)
            {
                v[k] = Sample(dev, w, h, cx + (tMax - 0.5 * k) * dx, cy + (tMax - 0.5 * k) * dy);
            }

            int first = 0;
            while (first < count && v[first] < threshold)
            {
                first++;
            }
            if (first == 0 || first == count)
            {
                return false;
            }

            // Edge level: half the largest departure within 8 px after the first detection.
            double peak = 0;
            for (int k = first; k < Math.Min(count, first + 16); k++)
            {
                peak = Math.Max(peak, v[k]);
            }
            double level = Math.Max(threshold, peak / 2);

            int inside = first;
            while (v[inside] < level)
            {
                inside++;
            }
            double tEdge = tMax - 0.5 * inside + 0.5 * (v[inside] - level) / (v[inside] - v[inside - 1]);

            // A thin drawn line: the departure falls below the level again within 12 px.
            for (int k = inside + 1; k < Math.Min(count, inside + 24); k++)
            {
                if (v[k] < level)
                {
                    double tOut = tMax - 0.5 * k + 0.5 * (level - v[k]) / (v[k - 1] - v[k]);
                    tEdge = (tEdge + tOut) / 2;
                    break;
                }
            }

            ex = cx + tEdge * dx;
            ey = cy + tEdge * dy;
            return true;
        }

        /// <summary>
        /// Departure at a fractional pixel position, interpolated bilinearly.
        /// </summary>
        private double Sample(byte[] dev, int w, int h, double x, double y)
        {
            int ix = Math.Min((int)Math.Floor(x), w - 2);
            int iy = Math.Min((int)Math.Floor(y), h - 2);
            double fx = x - ix;
            double fy = y - iy;
            int k = iy * w + ix;
            return (1 - fy) * ((1 - fx) * dev[k] + fx * dev[k + 1]) + fy * ((1 - fx) * dev[k + w] + fx * dev[k + w + 1]);
        }

        /// <summary>
        /// Least-squares (Kasa) circle through the points with check 2. Points whose distance
        /// from the centre differs from the radius by more than 3 robust standard deviations
        /// (at least 1.5 px) get check 0 and the circle is fitted again. False with fewer than
        /// three points.
        /// </summary>
        private bool FitCircle(double[] xs, double[] ys, int[] check, ref double x0, ref double y0, ref double r)
        {
            for (int iteration = 0; iteration < 10; iteration++)
            {
                // Mean of the points, to keep the normal equations well conditioned.
                int m = 0;
                double mx = 0, my = 0;
                for (int i = 0; i < check.Length; i++)
                {
                    if (check[i] == 2)
                    {
                        mx = mx + xs[i];
                        my = my + ys[i];
                        m++;
                    }
                }
                if (m < 3)
                {
                    return false;
                }
                mx = mx / m;
                my = my / m;

                // Solve u^2 + v^2 + D u + E v + F = 0 in the least-squares sense.
                double suu = 0, suv = 0, svv = 0, su = 0, sv = 0, suz = 0, svz = 0, sz = 0;
                for (int i = 0; i < check.Length; i++)
                {
                    if (check[i] == 2)
                    {
                        double u = xs[i] - mx;
                        double v = ys[i] - my;
                        double z = u * u + v * v;
                        suu += u * u; suv += u * v; svv += v * v;
                        su += u; sv += v;
                        suz += u * z; svz += v * z; sz += z;
                    }
                }
                double[,] a = { { suu, suv, su }, { suv, svv, sv }, { su, sv, m } };
                double[] rhs = { -suz, -svz, -sz };
                double det = Det3(a);
                if (Math.Abs(det) < 1e-12)
                {
                    return false;
                }
                double[] sol = new double[3];
                for (int c = 0; c < 3; c++)
                {
                    // Cramer's rule: replace column c by the right-hand side.
                    double[,] ac = (double[,])a.Clone();
                    for (int row = 0; row < 3; row++)
                    {
                        ac[row, c] = rhs[row];
                    }
                    sol[c] = Det3(ac) / det;
                }
                x0 = mx - sol[0] / 2;
                y0 = my - sol[1] / 2;
                r = Math.Sqrt(Math.Max(0, sol[0] * sol[0] / 4 + sol[1] * sol[1] / 4 - sol[2]));

                // Robust spread of the residuals (1.4826 x median absolute residual).
                double[] res = new double[m];
                int j = 0;
                for (int i = 0; i < check.Length; i++)
                {
                    if (check[i] == 2)
                    {
                        res[j++] = Math.Abs(Math.Sqrt((xs[i] - x0) * (xs[i] - x0) + (ys[i] - y0) * (ys[i] - y0)) - r);
                    }
                }
                Array.Sort(res);
                double tolerance = Math.Max(1.5, 3 * 1.4826 * res[m / 2]);

                bool rejected = false;
                for (int i = 0; i < check.Length; i++)
                {
                    if (check[i] == 2 && Math.Abs(Math.Sqrt((xs[i] - x0) * (xs[i] - x0) + (ys[i] - y0) * (ys[i] - y0)) - r) > tolerance)
                    {
                        check[i] = 0;
                        rejected = true;
                    }
                }
                if (!rejected)
                {
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// Determinant of a 3 x 3 matrix.
        /// </summary>
        private double Det3(double[,] a)
        {
            return a[0, 0] * (a[1, 1] * a[2, 2] - a[1, 2] * a[2, 1])
                - a[0, 1] * (a[1, 0] * a[2, 2] - a[1, 2] * a[2, 0])
                + a[0, 2] * (a[1, 0] * a[2, 1] - a[1, 1] * a[2, 0]);
        }
    }
}
