/*
 * Loads a solar photograph, measures it, and saves the marked-up result. Opening a file resets the
 * drawing tools and reads the image, shrinking it by ImageResize when that is not 1. It widens
 * 8-bit and 24-bit formats to 32bpp and finds the disk centre and radius with
 * Heliofunctions.SolarDiskEdge. Known file-name patterns then set the orientation and observation
 * date that select the ephemeris data, and every pure red or pure green pixel inside the disk is
 * summed into the figures in the AreaBox fields. Closing returns to the drawn disk in pictureBox1,
 * the toggles redraw overlays on whichever picture box is visible, and saving picks the format
 * from the file extension.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Linq;

namespace HelioViewer {
  public partial class Form1 : Form {
        /// <summary>
        /// Handles the open-image menu item. Nothing past the dialog runs unless the user confirms
        /// a file, so cancelling leaves the loaded image and measurements as they were. The points
        /// and circle tools and the rectangle list are reset before the dialog opens.
        /// </summary>
        private void openImageToolStripMenuItem_Click(object sender, EventArgs e) {
            pointsChecked = false;
            pointsToolStripMenuItem.Checked = false;
            circleChecked = false;
            circleToolStripMenuItem.Checked = false;
            string currentDir;

            // Only the first countRect entries of RectF are in use, so only those are zeroed.
            // Setting countRect to 0 afterwards drops every rectangle drawn on the previous image.
            for (int i = 0; i < countRect; i++) {
                RectF[i].X = 0;
                RectF[i].Y = 0;
                RectF[i].Width = 0;
                RectF[i].Height = 0;
            }
            countRect = 0;

            // The remembered folder is used only when one is set and still exists. Otherwise the
            // dialog keeps its own starting folder.
            if (dInput.Path != "") {
                if (Directory.Exists(dInput.Path)) {
                    Directory.SetCurrentDirectory(dInput.Path);
                    openFileDialog2.InitialDirectory = dInput.Path;
                }
            }

            openFileDialog2.Title = "Load Solar Image";
            // FilterIndex is 1-based over these four entries. imageFileType stores the last index
            // chosen, so the dialog reopens on the same filter.
            openFileDialog2.Filter = "Images|*.bmp|Images|*.png|Images|*.jpg|All Files|*";
            currentDir = openFileDialog2.InitialDirectory;
            openFileDialog2.FilterIndex = imageFileType;

            if (openFileDialog2.ShowDialog() == DialogResult.OK) {
                // Splitting on both separators lets the folder be cut off from Windows-style and
                // Unix-style paths alike.
                var fName = openFileDialog2.FileName.Split('\\', '/');
                int L = fName.Length;
                // Keeps the folder with its trailing separator: "dir\name.png" gives "dir\".
                dInput.Path = openFileDialog2.FileName.Substring(0, openFileDialog2.FileName.Length - fName[fName.Length - 1].Length);

                // Remembered here and reused by the Save As dialog as its default filter.
                imageFileType = openFileDialog2.FilterIndex;

                pictureBox2.Visible = false;
                pictureBox1.Visible = false;

                pointsToolStripMenuItem.Enabled = true;
                circleToolStripMenuItem.Enabled = true;
                closeImageToolStripMenuItem.Enabled = true;
                diskDiameterToolStripMenuItem.Enabled = false;
                rotationToolStripMenuItem.Enabled = false;

                Arc1.Checked = false;
                Arc2.Checked = false;

                // Resets the disk orientation before any file-name branch below chooses a
                // different one.
                DiskOrientation1_Click(sender, e);

                // The file is read into memory, so it is not held open and Save can write over it.
                if (ImageResize == 1) {
                    // At ImageResize 1 the decoded bitmap is used directly, and image0Bitmap is
                    // not touched.
                    image1Bitmap = (Bitmap)System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(openFileDialog2.FileName)));
                }
                else {
                    image0Bitmap = (Bitmap)System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(openFileDialog2.FileName)));
                    // Integer division sets the reduced size: a 2048×2049 image at ImageResize 2
                    // becomes 1024×1024. DrawImage scales the whole source into that rectangle.
                    image1Bitmap = new Bitmap(image0Bitmap.Width / ImageResize, image0Bitmap.Height / ImageResize);
                    using (Graphics graphics = Graphics.FromImage(image1Bitmap))
                    {
                        // Nearest-neighbour sampling copies pixel values without blending them.
                        // Pure red and pure green marks keep their exact colours, and the area
                        // count further down matches only those exact colours.
                        graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;

                        graphics.DrawImage(image0Bitmap, new Rectangle(Point.Empty, image1Bitmap.Size));
                    }
                }

                // These locals hide the form's own Width and Height. The window is resized further
                // down through this.Width and this.Height.
                int Width = image1Bitmap.Width;
                int Height = image1Bitmap.Height;
                float resolution = image1Bitmap.HorizontalResolution;

                // libgdiplus reports 0 dpi for JPEG, BMP and new bitmaps, where Windows reports 96.
                dpiX = image1Bitmap.HorizontalResolution == 0 ? 96 : image1Bitmap.HorizontalResolution;
                dpiY = image1Bitmap.VerticalResolution == 0 ? 96 : image1Bitmap.VerticalResolution;

                // Example: "C:\sun\d950101.png" gives filePath "C:\sun\", with its trailing
                // separator, and fileName "d950101.png". Save relies on both fields.
                string[] nameParts = openFileDialog2.FileName.Split('\\', '/');

                filePath = openFileDialog2.FileName.Substring(0, openFileDialog2.FileName.Length - nameParts[nameParts.Length - 1].Length);
                fileName = nameParts[nameParts.Length - 1];

                Cursor = Cursors.Default;

                Text = "Helio Viewer " + fileName;

                pictureBox2.Left = 0;
                pictureBox2.Top = 0;
                pictureBox2.Width = Width;
                pictureBox2.Height = Height;
                pictureBox2.Image = image1Bitmap;
                pictureBox2.Visible = true;

                // The wait cursor covers the per-pixel loops below, which call GetPixel once or
                // more for every pixel.
                Cursor = Cursors.WaitCursor;

                // The test matches any pixel-format name containing an 8, such as
                // Format8bppIndexed, and Format24bppRgb. Indexed bitmaps cannot be drawn on through
                // Graphics, and Mono's PictureBox does not draw 24bpp ones, so they are copied into
                // a 32bpp bitmap.
                if (image1Bitmap.PixelFormat.ToString().Contains("8") || image1Bitmap.PixelFormat == PixelFormat.Format24bppRgb) {
                    // Each pixel is copied with GetPixel and SetPixel, so the time grows with
                    // width × height. Afterwards image1Bitmap refers to the new 32bpp copy.
                    image2Bitmap = new Bitmap(image1Bitmap.Width, image1Bitmap.Height, PixelFormat.Format32bppArgb);

                    // little kludge, load each pixel and get color saved in an Image Object.
                    for (int h = 0; h < image1Bitmap.Width; h++) {
                        for (int v = 0; v < image1Bitmap.Height; v++) {
                            Color c2 = image1Bitmap.GetPixel(h, v);
                            image2Bitmap.SetPixel(h, v, c2);
                        }
                    }
                    image1Bitmap = image2Bitmap;
                }
                else {
                    image2Bitmap = new Bitmap(image1Bitmap.Width, image1Bitmap.Height, PixelFormat.Format24bppRgb);
                    // For other formats image2Bitmap ends up as the same object as image1Bitmap,
                    // so both names refer to one bitmap.
                    image2Bitmap = image1Bitmap;
                }

                // search for edge coordinates by rows and columns.
                dInput.Xedge = new int[360];
                // Each array has 360 zeroed entries. SolarDiskEdge fills them and returns the
                // centre (X0, Y0) and radius R through its ref arguments.
                dInput.Yedge = new int[360];
                dInput.Check = new int[360];
                for (int i = 0; i < 360; i++) {
                    dInput.Xedge[i] = 0;
                    dInput.Yedge[i] = 0;
                    dInput.Check[i] = 0;
                }
                // The search runs on image2Bitmap, which is the 32bpp copy when a conversion took
                // place.
                Heliofunctions.SolarDiskEdge(image2Bitmap, dInput.Xedge, dInput.Yedge, dInput.Check, ref dInput.X0, ref dInput.Y0, ref dInput.R);

                double X0t = dInput.X0;
                int px0 = dInput.Xedge[0];

                // Display I1 Image, Lat-Long Grid and Solar Ephemerides
                DisplayImage1LatLong();

                if (Sunspot1.Checked)
                    DisplaySunspot1();

                // Calculate the diameter of the solar disk in mm.
                DiskDiameter = 2 * (dInput.R / dpiX) * InchTomm;
                // Display solar diameter
                DiamBox.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0}", DiskDiameter);
                // Recalculate latitude/longitude matrix and display image 1.
                Othermm_Click(sender, e);

                // Search the Solar Database for Ephemerides
                bool dbFlag = false;
                // pjmdrawing is cleared for every file and set again only by the first branch
                // below.
                pjmdrawing = false;
                // VLSA
                if (((fileName.Substring(0, 1) == "d" && fileName.Length == 11) || (fileName.Substring(0, 1) == "d" && fileName.Length == 16)) && fileName.Substring(1, 6).All(char.IsDigit))  {
                    // This branch takes names that start with "d", are 11 or 16 characters long,
                    // and have digits at positions 1 to 6. "d950101.png" is 11 characters long and
                    // qualifies.
                    pjmdrawing = true;
                    dbFlag = true;

                    DiskOrientation1_Click(sender, e);
                    // Each branch sets Flip and Mirror before calling the matching menu handler,
                    // so the handler runs with the branch's value already in place.
                    Flip = -1;
                    flipToolStripMenuItem_Click(sender, e);
                    Mirror = -1;
                    mirrorToolStripMenuItem_Click(sender, e);

                    // For 11-character names the diameter is worked out again with a fixed 75 dpi
                    // instead of dpiX. Example: R = 450 px gives 2 × 6 = 12 inches before scaling
                    // by InchTomm.
                    if (fileName.Length == 11) {
                        DiskDiameter = 2 * (dInput.R / 75.000) * InchTomm;
                        DiamBox.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0}", DiskDiameter);
                        Othermm_Click(sender, e);
                    }
                    // The two-digit year pivots at 90. "95" gives 1995, "05" gives 2005, and "89"
                    // gives 2089.
                    int yearDigits = Convert.ToInt16(fileName.Substring(1, 2));
                    if (yearDigits >= 90)
                        ObservData.Year = 1900 + Convert.ToInt16(fileName.Substring(1, 2));
                    else
                        ObservData.Year = 2000 + Convert.ToInt16(fileName.Substring(1, 2));

                    // Month and day come from positions 3–4 and 5–6. "d950101.png" therefore
                    // yields 1995-01-01.
                    ObservData.Month = Convert.ToInt16(fileName.Substring(3, 2));
                    ObservData.Day = Convert.ToInt16(fileName.Substring(5, 2));
                    // The fields are digits, as the test above asks, but an impossible month or day
                    // makes this constructor throw.
                    datePicker.Value = new System.DateTime(ObservData.Year, ObservData.Month, ObservData.Day);

                    // The name holds no time of day, so noon is used.
                    ObservData.Hour = 12;
                    ObservData.Min = 0;
                    ObservData.Sec = 0;
                    timePicker.Value = new System.DateTime(ObservData.Year, ObservData.Month, ObservData.Day, ObservData.Hour, ObservData.Min, ObservData.Sec);
                }
                else if (fileName.Substring(0, 2) == "dr" && fileName.Length >= 8 && fileName.Substring(2, 6).All(char.IsDigit)) {
                    // Names starting "dr" never match the first branch, because position 1 is a
                    // letter rather than a digit. Here yymmdd is read from positions 2 to 7.
                    dbFlag = true;
                    DiskOrientation2_Click(sender, e);
                    Flip = -1;
                    flipToolStripMenuItem_Click(sender, e);
                    Mirror = -1;
                    mirrorToolStripMenuItem_Click(sender, e);

                    ObservData.Year = Convert.ToInt16(fileName.Substring(2, 2));
                    // The pivot follows the clock. In 2024 currentYear is 24, so "95" gives 1995,
                    // "24" gives 2024, and "30" gives 1930.
                    int currentYear = DateTime.Now.Year - 2000;
                    if (ObservData.Year > currentYear)
                        ObservData.Year = ObservData.Year + 1900;
                    else
                        ObservData.Year = ObservData.Year + 2000;

                    ObservData.Month = Convert.ToInt16(fileName.Substring(4, 2));
                    ObservData.Day = Convert.ToInt16(fileName.Substring(6, 2));
                    datePicker.Value = new System.DateTime(ObservData.Year, ObservData.Month, ObservData.Day);

                    ObservData.Hour = 12;
                    ObservData.Min = 0;
                    ObservData.Sec = 0;
                    timePicker.Value = new System.DateTime(ObservData.Year, ObservData.Month, ObservData.Day, ObservData.Hour, ObservData.Min, ObservData.Sec);
                }
                else if (fileName.Contains("loc") && fileName.Length >= 13 && fileName.Substring(5, 8).All(char.IsDigit)) {
                    // "loc" may appear anywhere in the name, but the date is always read from the
                    // fixed positions 5 to 12 as yyyymmdd, and the time is set to noon.
                    dbFlag = true;
                    DiskOrientation2_Click(sender, e);
                    Flip = -1;
                    flipToolStripMenuItem_Click(sender, e);
                    Mirror = -1;
                    mirrorToolStripMenuItem_Click(sender, e);

                    ObservData.Year = Convert.ToInt16(fileName.Substring(5, 4));
                    ObservData.Month = Convert.ToInt16(fileName.Substring(9, 2));
                    ObservData.Day = Convert.ToInt16(fileName.Substring(11, 2));
                    datePicker.Value = new System.DateTime(ObservData.Year, ObservData.Month, ObservData.Day);

                    ObservData.Hour = 12;
                    ObservData.Min = 0;
                    ObservData.Sec = 0;
                    timePicker.Value = new System.DateTime(ObservData.Year, ObservData.Month, ObservData.Day, ObservData.Hour, ObservData.Min, ObservData.Sec);
                }
                else if (fileName.Contains("mdiigr")) {
                    // Only the substring "mdiigr" is tested. The date and time are taken by
                    // position (yyyymmdd at 0–7, hour at 9–10, minute at 11–12), and
                    // Convert.ToInt16 throws a FormatException if those characters are not
                    // numeric. Example: a name beginning "20050101_1230" gives 2005-01-01
                    // 12:30:00.
                    dbFlag = true;
                    DiskOrientation2_Click(sender, e);
                    Flip = -1;
                    flipToolStripMenuItem_Click(sender, e);
                    Mirror = 1;
                    mirrorToolStripMenuItem_Click(sender, e);

                    ObservData.Year = Convert.ToInt16(fileName.Substring(0, 4));
                    ObservData.Month = Convert.ToInt16(fileName.Substring(4, 2));
                    ObservData.Day = Convert.ToInt16(fileName.Substring(6, 2));
                    datePicker.Value = new System.DateTime(ObservData.Year, ObservData.Month, ObservData.Day);

                    ObservData.Hour = Convert.ToInt16(fileName.Substring(9, 2));
                    ObservData.Min = Convert.ToInt16(fileName.Substring(11, 2));
                    ObservData.Sec = 0;
                    timePicker.Value = new System.DateTime(ObservData.Year, ObservData.Month, ObservData.Day, ObservData.Hour, ObservData.Min, ObservData.Sec);
                    //        Observer geometry is for PSPT
                    ObserverLatBox.Text = "";
                    // Only the text boxes are cleared. The Observer values stay as they are and
                    // are written back to these boxes when the image is closed.
                    ObserverLongBox.Text = "";
                }
                // SOHO
                else if (fileName.Contains("Ic_flat") || fileName.Contains("_HMIIF")) {
                    dbFlag = true;
                    DiskOrientation2_Click(sender, e);
                    Flip = -1;
                    flipToolStripMenuItem_Click(sender, e);
                    Mirror = 1;
                    mirrorToolStripMenuItem_Click(sender, e);
                    // Start 19951101_000411_Ic_flat.jpg   23456789012345
                    ObservData.Year = Convert.ToInt16(fileName.Substring(0, 4));
                    ObservData.Month = Convert.ToInt16(fileName.Substring(4, 2));
                    ObservData.Day = Convert.ToInt16(fileName.Substring(6, 2));
                    datePicker.Value = new System.DateTime(ObservData.Year, ObservData.Month, ObservData.Day);

                    // Using the sample name in the comment above, positions 9, 11 and 13 hold
                    // "00", "04" and "11", giving 1995-11-01 00:04:11. "_HMIIF" names are read
                    // with the same positions.
                    ObservData.Hour = Convert.ToInt16(fileName.Substring(9, 2));
                    ObservData.Min = Convert.ToInt16(fileName.Substring(11, 2));
                    ObservData.Sec = Convert.ToInt16(fileName.Substring(13, 2));
                    timePicker.Value = new System.DateTime(ObservData.Year, ObservData.Month, ObservData.Day, ObservData.Hour, ObservData.Min, ObservData.Sec);
                    //        Observer geometry is for PSPT
                    ObserverLatBox.Text = "";
                    ObserverLongBox.Text = "";
                }
                // KODAIKANAL
                else if (fileName.Contains("UPH20")) {
                    // When a name begins with "UPH20", the four-digit year read at position 3
                    // starts with that "20". Month, day, hour, minute and second follow in
                    // two-digit fields up to position 16.
                    dbFlag = true;
                    DiskOrientation1_Click(sender, e);
                    Flip = -1;
                    flipToolStripMenuItem_Click(sender, e);
                    Mirror = 1;
                    mirrorToolStripMenuItem_Click(sender, e);

                    ObservData.Year = Convert.ToInt16(fileName.Substring(3, 4));
                    ObservData.Month = Convert.ToInt16(fileName.Substring(7, 2));
                    ObservData.Day = Convert.ToInt16(fileName.Substring(9, 2));
                    datePicker.Value = new System.DateTime(ObservData.Year, ObservData.Month, ObservData.Day);

                    ObservData.Hour = Convert.ToInt16(fileName.Substring(11, 2));
                    ObservData.Min = Convert.ToInt16(fileName.Substring(13, 2));
                    ObservData.Sec = Convert.ToInt16(fileName.Substring(15, 2));
                    timePicker.Value = new System.DateTime(ObservData.Year, ObservData.Month, ObservData.Day, ObservData.Hour, ObservData.Min, ObservData.Sec);
                }
                // Kodaikanal
                else if (fileName.Contains("UPH20")) {
                    dbFlag = true;
                    DiskOrientation1_Click(sender, e);
                    Flip = -1;
                    flipToolStripMenuItem_Click(sender, e);
                    Mirror = 1;
                    mirrorToolStripMenuItem_Click(sender, e);
                    ObservData.Year = Convert.ToInt16(fileName.Substring(3, 4));
                    ObservData.Month = Convert.ToInt16(fileName.Substring(7, 2));
                    ObservData.Day = Convert.ToInt16(fileName.Substring(9, 2));
                    datePicker.Value = new System.DateTime(ObservData.Year, ObservData.Month, ObservData.Day);

                    ObservData.Hour = Convert.ToInt16(fileName.Substring(11, 2));
                    ObservData.Min = Convert.ToInt16(fileName.Substring(13, 2));
                    ObservData.Sec = Convert.ToInt16(fileName.Substring(15, 2));
                    timePicker.Value = new System.DateTime(ObservData.Year, ObservData.Month, ObservData.Day, ObservData.Hour, ObservData.Min, ObservData.Sec);
                }
                // Uccle
                else if (fileName.Contains("usd19") || fileName.Contains("usd20")) {
                    // As with the previous pattern, a name beginning "usd19" or "usd20" has its
                    // year at positions 3 to 6. Minutes end at position 14, and seconds are set to
                    // zero.
                    dbFlag = true;
                    DiskOrientation1_Click(sender, e);
                    Flip = -1;
                    flipToolStripMenuItem_Click(sender, e);
                    Mirror = -1;
                    mirrorToolStripMenuItem_Click(sender, e);

                    ObservData.Year = Convert.ToInt16(fileName.Substring(3, 4));
                    ObservData.Month = Convert.ToInt16(fileName.Substring(7, 2));
                    ObservData.Day = Convert.ToInt16(fileName.Substring(9, 2));
                    datePicker.Value = new System.DateTime(ObservData.Year, ObservData.Month, ObservData.Day);

                    ObservData.Hour = Convert.ToInt16(fileName.Substring(11, 2));
                    ObservData.Min = Convert.ToInt16(fileName.Substring(13, 2));
                    ObservData.Sec = 0;
                    timePicker.Value = new System.DateTime(ObservData.Year, ObservData.Month, ObservData.Day, ObservData.Hour, ObservData.Min, ObservData.Sec);
                }
                // GONG
                else if (fileName.Contains("boul") && fileName.Length >= 22 && fileName.Substring(14, 8).All(char.IsDigit)) {
                    // The date is read as yyyymmdd from positions 14 to 21, after those characters
                    // have been checked to be digits. The time is set to noon.
                    dbFlag = true;
                    DiskOrientation2_Click(sender, e);
                    Flip = -1;
                    flipToolStripMenuItem_Click(sender, e);
                    Mirror = -1;
                    mirrorToolStripMenuItem_Click(sender, e);

                    ObservData.Year = Convert.ToInt16(fileName.Substring(14, 4));
                    ObservData.Month = Convert.ToInt16(fileName.Substring(18, 2));
                    ObservData.Day = Convert.ToInt16(fileName.Substring(20, 2));
                    datePicker.Value = new System.DateTime(ObservData.Year, ObservData.Month, ObservData.Day);

                    ObservData.Hour = 12;
                    ObservData.Min = 0;
                    ObservData.Sec = 0;
                    timePicker.Value = new System.DateTime(ObservData.Year, ObservData.Month, ObservData.Day, ObservData.Hour, ObservData.Min, ObservData.Sec);
                }
                // Ephemerides are reloaded only when a pattern matched. Otherwise HelioParams
                // keeps its earlier value, and the area loop below still reads the diameter from
                // it.
                if (dbFlag) {
                    HelioFileYear = ObservData.Year;
                    // HelioFileName is only stored here. LoadHelioData receives just the year and
                    // fills HelioDataNum through its ref argument.
                    HelioFileName = "heliodata" + Convert.ToString(HelioFileYear) + ".txt";
                    HelioData = Heliofunctions.LoadHelioData(HelioFileYear, ref HelioDataNum);
                    HelioParams = Heliofunctions.SearchHelioData(ObservData, Observer, HelioData, HelioFileYear);

                    DisplaySolarPos();
                    DisplaySolarParams();
                    // CalcLatLong runs before DisplayLatLong, after SearchHelioData has produced
                    // the new HelioParams.
                    CalcLatLong();
                    DisplayLatLong();
                }

                int count = 0;
                int cPos = 0;
                double posEdge = 0;
                double posEdgeTotal = 0;
                double areaT = 0;
                double areaTotal = 0;
                double areaPlusTotal = 0;

                // Minutes plus seconds/60, then divided by 60. DiamMin 32 and DiamSec 30 give 32.5
                // / 60 ≈ 0.5417.
                double gridT = (HelioParams.DiamMin + HelioParams.DiamSec / 60.0) / 60.0;
                double xx, yy;
                for (int x = 0; x < image1Bitmap.Width; x++) {
                    for (int y = 0; y < image1Bitmap.Height; y++) {
                        // Only pixels that are exactly pure red or pure green are counted. Each
                        // channel is read with a separate GetPixel call.
                        int pixRed = image1Bitmap.GetPixel(x, y).R;
                        int pixGreen = image1Bitmap.GetPixel(x, y).G;
                        int pixBlue = image1Bitmap.GetPixel(x, y).B;
                        if ((pixRed == 255 && pixGreen == 0 && pixBlue == 0) || (pixRed == 0 && pixGreen == 255 && pixBlue == 0)) {
                            count = count + 1;
                            xx = dInput.X0 - x;
                            yy = dInput.Y0 - y;
                            double R1 = Math.Sqrt(xx * xx + yy * yy);
                            double R2 = dInput.R;
                            double Scale = gridT;
                            double arg1 = Scale * R1 / (2.0 * R2);
                            // arg2 reduces to R1 / R2, the pixel's distance from the centre as a
                            // fraction of the radius. arg1 is that fraction times gridT / 2.
                            double arg2 = 2.0 * arg1 / Scale;
                            // Pixels outside the disk have arg2 greater than 1 and are skipped,
                            // which keeps Asin in range. arg2 is never negative because R1 is a
                            // square root.
                            if (!(arg2 > 1) && !(arg2 < -1)) {
                                // Worked example: at half the radius with gridT 0.5417, Asin(0.5)
                                // is 30°, arg1 is 0.1354, and posEdge is about 29.86°.
                                posEdge = (180 / Math.PI) * Math.Asin(arg2) - arg1;
                                posEdgeTotal = posEdgeTotal + posEdge;
                                cPos = cPos + 1;
                                if (posEdge > areaT) areaT = posEdge;

                                // Each pixel adds 1,000,000 / (πR²) to areaTotal. At R = 500 that
                                // is about 1.273 per pixel.
                                double helio1 = 1000000 / (Math.PI * dInput.R * dInput.R);
                                double helio2 = 1000000 / (2 * Math.PI * dInput.R * dInput.R);
                                double test = Math.Cos(posEdge * Math.PI / 180);
                                // helio2 starts at half of helio1 and is divided by cos(posEdge).
                                // At posEdge 0 it stays at 0.637 for R = 500, and at 60° it
                                // doubles to 1.273.
                                helio2 = helio2 / Math.Cos(posEdge * Math.PI / 180);

                                areaTotal = areaTotal + helio1;
                                areaPlusTotal = areaPlusTotal + helio2;
                            }
                        }
                    }
                }

                // posEdgeTotal is replaced by a single angle taken from the two sums. If every
                // pixel lay at 60°, the argument would be 0.5 and the result 60°. With no counted
                // pixels both sums are 0, the division gives NaN, and the display below shows 0.0°
                // in that case.
                posEdgeTotal = (180 / Math.PI) * Math.Acos(areaTotal / 2 / areaPlusTotal);

                if (PrecisionAreaStatus == 1) {
                    // With precision status 1 the sums are rounded to the nearest 10: 1234.6 gives
                    // Floor(123.96) × 10 = 1230. Otherwise they are rounded to the nearest whole
                    // number.
                    areaPlusTotal = (int)(10 * Math.Floor(areaPlusTotal / 10 + .5));
                    areaTotal = (int)(10 * Math.Floor(areaTotal / 10 + .5));
                }
                else {
                    areaPlusTotal = (int)Math.Floor(areaPlusTotal + .5);
                    areaTotal = (int)Math.Floor(areaTotal + .5);
                }

                // With AreaType2 set, AreaBox1 shows only areaPlusTotal. Otherwise three boxes
                // show areaTotal, the angle and areaPlusTotal.
                if (AreaType2) {
                    if (areaPlusTotal < 10) {
                        // Leading spaces pad the number by its size: 7 becomes "    7". Left
                        // becomes (int)(207 − 5 / 2.0) = 204.
                        AreaBox1.Text = "    " + Convert.ToString(areaPlusTotal);
                        AreaBox1.Left = (int)(207.0 - (AreaBox1.Text.Length / 2.0));
                    }
                    else if (areaPlusTotal < 100) {
                        AreaBox1.Text = "  " + Convert.ToString(areaPlusTotal);
                        AreaBox1.Left = (int)(207.0 - (AreaBox1.Text.Length / 2.0));
                    }
                    else if (areaPlusTotal < 1000) {
                        AreaBox1.Text = " " + Convert.ToString(areaPlusTotal);
                        AreaBox1.Left = (int)(207.0 - (AreaBox1.Text.Length / 2.0));
                    }
                    else {
                        AreaBox1.Text = Convert.ToString(areaPlusTotal);
                        AreaBox1.Left = (int)(207.0 - (AreaBox1.Text.Length / 2.0)); // behind arrows
                    }
                }
                else {
                    if (areaTotal < 10) {
                        AreaBox1.Text = "    " + Convert.ToString(areaTotal);
                        AreaBox1.Left = (int)(155.0 - (AreaBox1.Text.Length / 2.0));
                    }
                    else if (areaTotal < 100) {
                        AreaBox1.Text = "  " + Convert.ToString(areaTotal); ;
                        AreaBox1.Left = (int)(155.0 - (AreaBox1.Text.Length / 2.0));
                    }
                    else if (areaTotal < 1000) {
                        AreaBox1.Text = " " + Convert.ToString(areaTotal); ;
                        AreaBox1.Left = (int)(155.0 - (AreaBox1.Text.Length / 2.0));
                    }
                    else {
                        AreaBox1.Text = Convert.ToString(areaTotal); ;
                        AreaBox1.Left = (int)(155.0 - (AreaBox1.Text.Length / 2.0)); // behind arrows
                    }

                    // Character 0xB0 is the degree sign. A zero area shows "0.0°" instead of the
                    // computed angle.
                    if (areaTotal == 0)
                        AreaBox2.Text = "0.0" + Convert.ToChar(0xB0);
                    else
                        AreaBox2.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0}", posEdgeTotal) + Convert.ToChar(0xB0);
                    AreaBox2.Left = (int)(202.0 - (AreaBox2.Text.Length / 2.0)); // behind arrows

                    if (areaPlusTotal < 10) {
                        AreaBox3.Text = "    " + Convert.ToString(areaPlusTotal);
                        AreaBox3.Left = (int)(247.0 - (AreaBox3.Text.Length / 2.0));
                    }
                    else if (areaPlusTotal < 100) {
                        AreaBox3.Text = "  " + Convert.ToString(areaPlusTotal);
                        AreaBox3.Left = (int)(247.0 - (AreaBox3.Text.Length / 2.0));
                    }
                    else if (areaPlusTotal < 1000) {
                        AreaBox3.Text = " " + Convert.ToString(areaPlusTotal);
                        AreaBox3.Left = (int)(247.0 - (AreaBox3.Text.Length / 2.0));
                    }
                    else {
                        AreaBox3.Text = Convert.ToString(areaPlusTotal);
                        AreaBox3.Left = (int)(247.0 - (AreaBox3.Text.Length / 2.0)); // behind arrows
                    }

                }
                // The three results are kept in SunspotCoord with a fixed mapping: Area1 is the
                // divided-by-cosine sum, Area2 the angle, and Area3 the plain sum.
                SunspotCoord.Area1 = areaPlusTotal;
                SunspotCoord.Area2 = posEdgeTotal;
                SunspotCoord.Area3 = areaTotal;

                // Adjust form size to picture size
                // 75 = 3 panels * 25 height
                int tW = minWindowWidth + Width + 35;
                if (tW > maxWindowWidth)
                    this.Width = maxWindowWidth;
                else
                    this.Width = tW;

                // Images shorter than minWindowHeight get that minimum plus 65 instead of the
                // image height plus 75. Both results are capped at maxWindowHeight.
                int tH;
                if (Height > minWindowHeight)
                    tH = menuStrip1.Height + Height + 75;
                else
                    tH = menuStrip1.Height + minWindowHeight + 65;

                if (tH > maxWindowHeight)
                    this.Height = maxWindowHeight;
                else
                    this.Height = tH;

                // The window is centred after its size is set, so the new size is taken into
                // account.
                CenterScreen();

                pictureBox1.Visible = false;
                pictureBox2.Visible = true;
                // if SRS selected, display it
                if (SolarRegionSummary1.Checked) {
                    DisplaySRS();
                }

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Handles closing the image: returns to the drawn disk in pictureBox1 and disables the
        /// image-only tools. The observer boxes are refilled from Observer, since some file-name
        /// branches empty them.
        /// </summary>
        private void closeImageToolStripMenuItem_Click(object sender, EventArgs e) {
            Text = "Helio Viewer";

            ObserverLatBox.Text = Convert.ToString(Observer.Lat);
            ObserverLongBox.Text = Convert.ToString(Observer.Long);

            pointsToolStripMenuItem.Enabled = false;
            circleToolStripMenuItem.Enabled = false;
            closeImageToolStripMenuItem.Enabled = false;
            diskDiameterToolStripMenuItem.Enabled = true;
            rotationToolStripMenuItem.Enabled = true;
            // Sunspot1 is always checked again on close, so DisplaySunspot below draws the sunspot
            // overlay.
            Sunspot1.Checked = true;

            // DiamBox becomes editable only when one of the "Other" diameter units is selected.
            if (Othermm.Checked || Otherin.Checked) {
                DiamBox.ReadOnly = false;
            }
            for (int i = 0; i < countRect; i++) {
                RectF[i].X = 0;
                RectF[i].Y = 0;
                RectF[i].Width = 0;
                RectF[i].Height = 0;
            }
            countRect = 0;

            // Resets the area readout to "    0" at Left (int)(207 − 2.5) = 204.
            AreaBox1.Text = "    " + Convert.ToString(0);
            AreaBox1.Left = (int)(207.0 - (AreaBox1.Text.Length / 2.0));

            // Search the Solar Database for Ephemerides
            HelioFileYear = ObservData.Year;
            HelioFileName = "heliodata" + Convert.ToString(HelioFileYear) + ".txt";
            HelioData = Heliofunctions.LoadHelioData(HelioFileYear, ref HelioDataNum);
            HelioParams = Heliofunctions.SearchHelioData(ObservData, Observer, HelioData, HelioFileYear);

            DisplaySolarPos();
            DisplaySolarParams();
            DisplayDiskImage();
            CalcLatLong();
            DisplayLatLong();
            DisplaySunspot();

            // if SRS selected, display it
            if (SolarRegionSummary1.Checked) {
                DisplaySRS();
            }

            pictureBox1.Visible = true;
            pictureBox2.Visible = false;
            // Called last, after pictureBox1 is visible again, so the diameter handler acts on the
            // disk view.
            DiamBox_TextChanged(sender, e);
        }

        /// <summary>
        /// Clicking while checked clears the check only when neither Rotation.Carrington nor
        /// Rotation.Differential is set. Otherwise the check stays and the views are redrawn.
        /// </summary>
        private void Sunspot1Click(object sender, EventArgs e) {
            // Actively toggle between display modes
            if (Sunspot1.Checked) {
                if (!Rotation.Carrington && !Rotation.Differential)
                    Sunspot1.Checked = false;
                // Redraws the base view of whichever picture box is visible. The sunspot overlay
                // on the loaded image is added only when the check is being turned on.
                if (pictureBox1.Visible) {
                    DisplayDiskImage();
                }
                if (pictureBox2.Visible) {
                    DisplayImage1LatLong();
                }
            }
            else {
                Sunspot1.Checked = true;
                if (pictureBox1.Visible) {
                    DisplaySunspot();
                }
                if (pictureBox2.Visible) {
                    DisplayImage1LatLong();
                    DisplaySunspot1();
                }
            }

            // if SRS selected, display it
            if (SolarRegionSummary1.Checked) {
                DisplaySRS();
            }

            // The arcs are drawn again on top. GreatCircle1 chooses the great-circle routine over
            // the longitude one, and the names ending in "1" serve the loaded-image view.
            if (Arc1.Checked || Arc2.Checked) {
                if (GreatCircle1.Checked) {
                    if (pictureBox1.Visible) {
                        DisplayArc();
                    }
                    else {
                        DisplayArc1();
                    }
                }
                else {
                    if (pictureBox1.Visible) {
                        DisplayLongArc();
                    }
                    else {
                        DisplayLongArc1();
                    }
                }
            }
        }

        /// <summary>
        /// Flips NESWPoints1 and redraws the visible view. The base image comes first, then
        /// sunspots, the region summary and the arcs, in the same order as Sunspot1Click.
        /// </summary>
        private void NESWPointsToolStripMenuItem_Click(object sender, EventArgs e) {
            if (!NESWPoints1.Checked)
                NESWPoints1.Checked = true;
            else
                NESWPoints1.Checked = false;

            if (pictureBox1.Visible) {
                DisplaySunspot();
            }
            if (pictureBox2.Visible) {
                DisplayImage1LatLong();
                if (Sunspot1.Checked)
                    DisplaySunspot1();
            }

            // if SRS selected, display it
            if (SolarRegionSummary1.Checked) {
                DisplaySRS();
            }

            if (Arc1.Checked || Arc2.Checked) {
                if (GreatCircle1.Checked) {
                    if (pictureBox1.Visible) {
                        DisplayArc();
                    }
                    else {
                        DisplayArc1();
                    }
                }
                else {
                    if (pictureBox1.Visible) {
                        DisplayLongArc();
                    }
                    else {
                        DisplayLongArc1();
                    }
                }
            }
        }

        /// <summary>
        /// Handles Save. With no file name this falls through to Save As; otherwise it writes next
        /// to the opened file in its own format.
        /// </summary>
        private void saveImageToolStripMenuItem_Click(object sender, EventArgs e) {
            if (fileName == "")
                saveImageAsToolStripMenuItem_Click(sender, e);
            else {
                // Making filePath the current directory lets the bare names below resolve into the
                // folder the image came from.
                Directory.SetCurrentDirectory(filePath);

                // The extension, such as ".png" or ".jpeg", is replaced. The rest of the name is
                // kept.
                string bmpName = System.IO.Path.GetFileNameWithoutExtension(fileName) + ".bmp";
                string pngName = System.IO.Path.GetFileNameWithoutExtension(fileName) + ".png";
                string jpgName = System.IO.Path.GetFileNameWithoutExtension(fileName) + ".jpg";
                string fileEx = System.IO.Path.GetExtension(fileName);

                // The comparison is case-sensitive, so ".PNG" or ".BMP" falls to the JPEG branch.
                // ".jpeg" and any other extension do too, and all of these are written under
                // jpgName.
                if (fileEx == ".bmp") {
                    if (pictureBox1.Visible) {
                        // The BMP branch writes the bitmap fields, while the PNG and JPEG branches
                        // write the PictureBox images.
                        image1Bitmap.Save(bmpName, ImageFormat.Bmp);
                    }
                    else if (pictureBox2.Visible) {
                        image2Bitmap.Save(bmpName, ImageFormat.Bmp);
                    }
                }
                else if (fileEx == ".png") {
                    if (pictureBox1.Visible) {
                        pictureBox1.Image.Save(pngName, ImageFormat.Png);
                    }
                    else if (pictureBox2.Visible) {
                        pictureBox2.Image.Save(pngName, ImageFormat.Png);
                    }
                }
                else {
                    // First throws InvalidOperationException if no JPEG encoder is installed.
                    // Quality 99 sits near the top of the 0–100 scale.
                    System.Drawing.Imaging.ImageCodecInfo jpgInfo = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
                    System.Drawing.Imaging.EncoderParameters myEncoderParameters = new System.Drawing.Imaging.EncoderParameters(1);
                    myEncoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 99L);
                    if (pictureBox1.Visible) {
                        pictureBox1.Image.Save(jpgName, jpgInfo, myEncoderParameters);
                    }
                    else if (pictureBox2.Visible) {
                        pictureBox2.Image.Save(jpgName, jpgInfo, myEncoderParameters);
                    }
                }
                string caption = "Save";
                string Message;
                Message = "Image Saved";
                MessageBox.Show(Message, caption);
            }
        }

        /// <summary>
        /// Handles Save As. It writes the visible image to a stream on the chosen file, with the
        /// format taken from the extension the user typed.
        /// </summary>
        private void saveImageAsToolStripMenuItem_Click(object sender, EventArgs e) {
            SaveFileDialog sf = new SaveFileDialog();
            sf.Filter = "Images|*.bmp|Images|*.png|Images|*.jpg";
            // Reuses the filter index from the last Open. The list here has three entries, one
            // fewer than the Open dialog's.
            sf.FilterIndex = imageFileType;
            sf.Title = "Save Image";
            if (fileName != "") {
                // Drops the extension so the dialog suggests the name without it.
                sf.FileName = System.IO.Path.GetFileNameWithoutExtension(fileName);
            }
            DialogResult result = sf.ShowDialog();
            // If a file is chosen, write the image to it.
            if (result == DialogResult.OK && sf.FileName != "") {
                string ext = System.IO.Path.GetExtension(sf.FileName);

                // OpenFile opens the chosen file for writing, and the stream is closed at the end
                // of this block.
                FileStream fs = (FileStream)sf.OpenFile();
                //Save as jpeg or bmp
                if (ext == ".bmp") {
                    if (pictureBox1.Visible) {
                        // The image is copied into a new Bitmap before encoding, and the copy is
                        // disposed afterwards. The PictureBox image itself is left unchanged.
                        Bitmap b1 = new Bitmap(pictureBox1.Image);
                        b1.Save(fs, ImageFormat.Bmp);
                        b1.Dispose();
                    }
                    if (pictureBox2.Visible) {
                        Bitmap b3 = new Bitmap(pictureBox2.Image);
                        b3.Save(fs, ImageFormat.Bmp);
                        b3.Dispose();
                    }
                }
                else if (ext == ".png") {
                    if (pictureBox1.Visible) {
                        Bitmap b2 = new Bitmap(pictureBox1.Image);
                        b2.Save(fs, ImageFormat.Png);
                        b2.Dispose();
                    }
                    if (pictureBox2.Visible) {
                        Bitmap b4 = new Bitmap(pictureBox2.Image);
                        b4.Save(fs, ImageFormat.Png);
                        b4.Dispose();
                    }
                }
                else {
                    // As in Save, any extension other than ".bmp" or ".png" is written as JPEG at
                    // quality 99.
                    System.Drawing.Imaging.ImageCodecInfo jpgInfo = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
                    System.Drawing.Imaging.EncoderParameters myEncoderParameters = new System.Drawing.Imaging.EncoderParameters(1);
                    myEncoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 99L);
                    if (pictureBox1.Visible) {
                        pictureBox1.Image.Save(fs, jpgInfo, myEncoderParameters);
                    }
                    else if (pictureBox2.Visible) {
                        pictureBox2.Image.Save(fs, jpgInfo, myEncoderParameters);
                    }
                }
                fs.Close();
            }
        }
    }
}
