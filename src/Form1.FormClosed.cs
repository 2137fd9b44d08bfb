/*
 * Saves the viewer's settings and remembered folders when the form closes, and redraws and reports
 * spot-separation measurements on the solar image. The close handler writes one positional value
 * per line, so any reader must consume the lines in the same order. The folder file holds a count
 * of non-empty paths followed by id and path pairs. DisplayLongArc1 clones image1Bitmap into
 * image2Bitmap, draws either a constant-latitude arc or a straight line on it, and shows it in
 * pictureBox2; DisplaySeparationParams fills the SepBox text boxes from the same Distance fields,
 * where -999 marks a missing value. The two logfile menu handlers set LogFile.Path,
 * LogFile.FileName and LogFileOpen, and enable the add-to-logfile item.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;

namespace HelioViewer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs after the form has closed. Changing the current directory first means both relative
        /// file names below resolve into the last source image folder when it still exists;
        /// otherwise they go to whatever directory is already current.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Save current path so can return to Logfile/last loaded image next time you open
            String newPath = sourcePath;

            // An empty path or a folder that no longer exists is skipped, so SetCurrentDirectory
            // is never asked to enter a missing directory.
            if (newPath != "" && Directory.Exists(newPath))
            {
                Directory.SetCurrentDirectory(newPath);
            }

            // The name is relative, so it resolves against the current directory set above.
            // Passing false to StreamWriter overwrites any existing file instead of appending to
            // it.
            string newFile = "helioviewersettings_v2_3.txt";
            using (StreamWriter outputFile = new StreamWriter(newFile, false))
            {
                if (WelcomeChecked)
                {
                    // First line of the file: the welcome flag, written as lowercase "true" or
                    // "false".
                    outputFile.WriteLine("true");
                }
                else
                {
                    outputFile.WriteLine("false");
                }

                // Lines two and three hold Flip and Mirror in their default text form. The drawing
                // code below multiplies the vertical and horizontal screen offsets by these
                // values.
                outputFile.WriteLine(Flip);
                outputFile.WriteLine(Mirror);

                // Disk Diameter Units (converted to inches at point of closing)
                if (DiskDiamLabel.Text == "in")
                {
                    // Unit word for the disk diameter: "inch" when the label reads "in", otherwise
                    // "mm", including any other label text.
                    outputFile.WriteLine("inch");
                }
                else
                {
                    outputFile.WriteLine("mm");
                }

                // Current Disk Diameter - if inch, convert to inch first 
                if (DiskDiamLabel.Text == "in")
                {
                    // DiskDiameter is divided by InchTomm only when the label shows inches, so the
                    // saved number matches the saved unit word. The field itself is changed, not a
                    // copy. For example, if InchTomm is 25.4, 254.0 becomes 10.0.
                    DiskDiameter = DiskDiameter / InchTomm;
                }

                // The invariant culture and the "0.0" pattern give one decimal with a dot whatever
                // the user's locale, e.g. 10.04 gives "10.0" and 123.456 gives "123.5".
                string outStr = string.Format(CultureInfo.InvariantCulture, "{0:0.0}", DiskDiameter);

                outputFile.WriteLine(outStr);

                // Long or short date format for 'change date' form
                if (DateFormat[0] == 'l')
                {
                    // Only the first character of DateFormat is tested, so DateFormat must be
                    // non-empty here. Any text starting with 'l' saves "long"; everything else
                    // saves "short".
                    outputFile.WriteLine("long");
                }
                else
                {
                    outputFile.WriteLine("short");
                }

                // Short and Long Source Image Date Format Parsing
                // needed to make sure correct datetime is detected upon newly opened source image
                // Order should be YYYY MM DD HH MN SS
                outputFile.Write(SDateTimePos[0]);
                // The six short-format positions go on one line separated by single spaces, with a
                // newline only after the sixth. SDateTimePos must hold at least six entries.
                outputFile.Write(' ');
                outputFile.Write(SDateTimePos[1]);
                outputFile.Write(' ');
                outputFile.Write(SDateTimePos[2]);
                outputFile.Write(' ');
                outputFile.Write(SDateTimePos[3]);
                outputFile.Write(' ');
                outputFile.Write(SDateTimePos[4]);
                outputFile.Write(' ');
                outputFile.WriteLine(SDateTimePos[5]);

                // Same layout for the long-format positions, on the following line.
                outputFile.Write(LDateTimePos[0]);
                outputFile.Write(' ');
                outputFile.Write(LDateTimePos[1]);
                outputFile.Write(' ');
                outputFile.Write(LDateTimePos[2]);
                outputFile.Write(' ');
                outputFile.Write(LDateTimePos[3]);
                outputFile.Write(' ');
                outputFile.Write(LDateTimePos[4]);
                outputFile.Write(' ');
                outputFile.WriteLine(LDateTimePos[5]);

                // measurement units - mm or inch
                if (by1MmToolStripMenuItem.Checked)
                {
                    // Measurement unit line: "mm" when the 1 mm menu item is checked, otherwise
                    // "inch".
                    outputFile.WriteLine("mm");
                }
                else
                {
                    outputFile.WriteLine("inch");
                }

                // Store Lat, Long
                string latSave = Observer.Lat.ToString(CultureInfo.InvariantCulture.NumberFormat);
                // Latitude and longitude use the invariant number format, so the decimal separator
                // is always a dot and the pair can be split on the single space, e.g. "51.5
                // -0.12".
                outputFile.Write(latSave);
                outputFile.Write(' ');
                string lonSave = Observer.Long.ToString(CultureInfo.InvariantCulture.NumberFormat);
                outputFile.WriteLine(lonSave);

                // Store NESW points T/F
                if (NESWPoints1.Checked)
                {
                    // NESW points flag.
                    outputFile.WriteLine("true");
                }
                else
                {
                    outputFile.WriteLine("false");
                }

                // Store CM, Eq, Lat, Long
                if (CentralMeridian)
                {
                    // CentralMeridian, Equator, LatLines and LongLines each get their own
                    // true/false line, in that order.
                    outputFile.WriteLine("true");
                }
                else
                {
                    outputFile.WriteLine("false");
                }

                if (Equator)
                {
                    outputFile.WriteLine("true");
                }
                else
                {
                    outputFile.WriteLine("false");
                }

                if (LatLines)
                {
                    outputFile.WriteLine("true");
                }
                else
                {
                    outputFile.WriteLine("false");
                }

                if (LongLines)
                {
                    outputFile.WriteLine("true");
                }
                else
                {
                    outputFile.WriteLine("false");
                }

                // Disable Carrington and Differential settings from last session by default
                Rotation.Carrington = false;
                // Both rotation flags are set to false just before they are written. The two
                // rotation lines that follow therefore always start with "false", while the colour
                // and label values still come from the current settings.
                Rotation.Differential = false;

                // Carrington
                if (Rotation.Carrington)
                {
                    // Each Carrington line holds three space-separated words: enabled flag, colour
                    // name and label flag. Only Black, Red, Green, Blue and White produce a line;
                    // any other CarrColour writes nothing, and every later line then sits one
                    // position earlier.
                    if (Rotation.CarrColour=="Black")
                    {
                        if (Rotation.CarrLabel)
                            outputFile.WriteLine("true Black true");
                        else
                            outputFile.WriteLine("true Black false");
                    }
                    if (Rotation.CarrColour == "Red")
                    {
                        if (Rotation.CarrLabel)
                            outputFile.WriteLine("true Red true");
                        else
                            outputFile.WriteLine("true Red false");
                    }
                    if (Rotation.CarrColour == "Green")
                    {
                        if (Rotation.CarrLabel)
                            outputFile.WriteLine("true Green true");
                        else
                            outputFile.WriteLine("true Green false");
                    }
                    if (Rotation.CarrColour == "Blue")
                    {
                        if (Rotation.CarrLabel)
                            outputFile.WriteLine("true Blue true");
                        else
                            outputFile.WriteLine("true Blue false");
                    }
                    if (Rotation.CarrColour == "White")
                    {
                        if (Rotation.CarrLabel)
                            outputFile.WriteLine("true White true");
                        else
                            outputFile.WriteLine("true White false");
                    }
                }
                else
                {
                    // Same three-word layout starting with "false", e.g. "false Red true" for red
                    // with the label shown.
                    if (Rotation.CarrColour == "Black")
                    {
                        if (Rotation.CarrLabel)
                            outputFile.WriteLine("false Black true");
                        else
                            outputFile.WriteLine("false Black false");
                    }
                    if (Rotation.CarrColour == "Red")
                    {
                        if (Rotation.CarrLabel)
                            outputFile.WriteLine("false Red true");
                        else
                            outputFile.WriteLine("false Red false");
                    }
                    if (Rotation.CarrColour == "Green")
                    {
                        if (Rotation.CarrLabel)
                            outputFile.WriteLine("false Green true");
                        else
                            outputFile.WriteLine("false Green false");
                    }
                    if (Rotation.CarrColour == "Blue")
                    {
                        if (Rotation.CarrLabel)
                            outputFile.WriteLine("false Blue true");
                        else
                            outputFile.WriteLine("false Blue false");
                    }
                    if (Rotation.CarrColour == "White")
                    {
                        if (Rotation.CarrLabel)
                            outputFile.WriteLine("false White true");
                        else
                            outputFile.WriteLine("false White false");
                    }
                }

                // Differential
                if (Rotation.Differential)
                {
                    // The differential rotation line uses the same three-word layout, taken from
                    // DiffColour and DiffLabel.
                    if (Rotation.DiffColour == "Black")
                    {
                        if (Rotation.DiffLabel)
                            outputFile.WriteLine("true Black true");
                        else
                            outputFile.WriteLine("true Black false");
                    }
                    if (Rotation.DiffColour == "Red")
                    {
                        if (Rotation.DiffLabel)
                            outputFile.WriteLine("true Red true");
                        else
                            outputFile.WriteLine("true Red false");
                    }
                    if (Rotation.DiffColour == "Green")
                    {
                        if (Rotation.DiffLabel)
                            outputFile.WriteLine("true Green true");
                        else
                            outputFile.WriteLine("true Green false");
                    }
                    if (Rotation.DiffColour == "Blue")
                    {
                        if (Rotation.DiffLabel)
                            outputFile.WriteLine("true Blue true");
                        else
                            outputFile.WriteLine("true Blue false");
                    }
                    if (Rotation.DiffColour == "White")
                    {
                        if (Rotation.DiffLabel)
                            outputFile.WriteLine("true White true");
                        else
                            outputFile.WriteLine("true White false");
                    }
                }
                else
                {
                    if (Rotation.DiffColour == "Black")
                    {
                        if (Rotation.DiffLabel)
                            outputFile.WriteLine("false Black true");
                        else
                            outputFile.WriteLine("false Black false");
                    }
                    if (Rotation.DiffColour == "Red")
                    {
                        if (Rotation.DiffLabel)
                            outputFile.WriteLine("false Red true");
                        else
                            outputFile.WriteLine("false Red false");
                    }
                    if (Rotation.DiffColour == "Green")
                    {
                        if (Rotation.DiffLabel)
                            outputFile.WriteLine("false Green true");
                        else
                            outputFile.WriteLine("false Green false");
                    }
                    if (Rotation.DiffColour == "Blue")
                    {
                        if (Rotation.DiffLabel)
                            outputFile.WriteLine("false Blue true");
                        else
                            outputFile.WriteLine("false Blue false");
                    }
                    if (Rotation.DiffColour == "White")
                    {
                        if (Rotation.DiffLabel)
                            outputFile.WriteLine("false White true");
                        else
                            outputFile.WriteLine("false White false");
                    }
                }

                // Sunspot
                if (Sunspot1.Checked)
                {
                    // Sunspot flag.
                    outputFile.WriteLine("true");
                }
                else
                {
                    outputFile.WriteLine("false");
                }

                // pointsChecked is reset to false before it is tested, so this line is always
                // "false" and the field stays false.
                pointsChecked = false;
                if (pointsChecked)
                {
                    outputFile.WriteLine("true");
                }
                else
                {
                    outputFile.WriteLine("false");
                }

                // Same for circleChecked: the line is always "false".
                circleChecked = false;
                if (circleChecked)
                {
                    outputFile.WriteLine("true");
                }
                else
                {
                    outputFile.WriteLine("false");
                }

                // Formatting colour text
                if (SRS.Colour1 == "Black")
                {
                    // SRS colour line. The five checks are independent, but the names are
                    // distinct, so at most one matches. An unlisted colour writes no line.
                    outputFile.WriteLine("Black");
                }
                if (SRS.Colour1 == "Red")
                {
                    outputFile.WriteLine("Red");
                }
                if (SRS.Colour1 == "Green")
                {
                    outputFile.WriteLine("Green");
                }
                if (SRS.Colour1 == "Blue")
                {
                    outputFile.WriteLine("Blue");
                }
                if (SRS.Colour1 == "White")
                {
                    outputFile.WriteLine("White");
                }

                // SRS Filename for measured region
                if (SRSFileNameLabel.Checked)
                {
                    // Flag for showing the SRS file name label.
                    outputFile.WriteLine("true");
                }
                else
                {
                    outputFile.WriteLine("false");
                }

                // Longitude + arc on disk
                if (LongitudeArc1.Checked)
                {
                    // Longitude arc flag; its value is the same checkbox that DisplayLongArc1's
                    // callers depend on for drawing.
                    outputFile.WriteLine("true");
                }
                else
                {
                    outputFile.WriteLine("false");
                }
                // Spot 1 in middle
                if (SpotInMiddle1.Checked)
                {
                    // Flag for plotting spot 1 in the middle of the arc.
                    outputFile.WriteLine("true");
                }
                else
                {
                    outputFile.WriteLine("false");
                }

                // Spot Separation colours
                // Colour 1
                if (Distance.Colour1 == "Black")
                {
                    // Two separation colour lines follow, Colour1 then Colour2, each limited to
                    // the same five names. An unlisted value writes no line.
                    outputFile.WriteLine("Black");
                }
                else if (Distance.Colour1 == "Red")
                {
                    outputFile.WriteLine("Red");
                }
                else if (Distance.Colour1 == "Green")
                {
                    outputFile.WriteLine("Green");
                }
                else if (Distance.Colour1 == "Blue")
                {
                    outputFile.WriteLine("Blue");
                }
                else if (Distance.Colour1 == "White")
                {
                    outputFile.WriteLine("White");
                }

                // Colour 2
                if (Distance.Colour2 == "Black")
                {
                    outputFile.WriteLine("Black");
                }
                else if (Distance.Colour2 == "Red")
                {
                    outputFile.WriteLine("Red");
                }
                else if (Distance.Colour2 == "Green")
                {
                    outputFile.WriteLine("Green");
                }
                else if (Distance.Colour2 == "Blue")
                {
                    outputFile.WriteLine("Blue");
                }
                else if (Distance.Colour2 == "White")
                {
                    outputFile.WriteLine("White");
                }

                // Disk Orientation P (1), PA (2), or both (3)
                if (DiskOrientation1.Checked)
                {
                    // Disk orientation code 1, 2 or 3, taken from the first of the three items
                    // that is checked. If none is checked, no line is written.
                    outputFile.WriteLine("1");
                }
                else if (DiskOrientation2.Checked)
                {
                    outputFile.WriteLine("2");
                }
                else if (DiskOrientation3.Checked)
                {
                    outputFile.WriteLine("3");
                }

                // The remaining settings are written in their default text form, one per line, in
                // a fixed order that the reader must match.
                outputFile.WriteLine(LatLongSpacingStatus);
                outputFile.WriteLine(PrecisionRAStatus);
                outputFile.WriteLine(PrecisionDecStatus);
                outputFile.WriteLine(PrecisionAltAziStatus);
                outputFile.WriteLine(PrecisionBLPStatus);
                outputFile.WriteLine(PrecisionDiaStatus);
                outputFile.WriteLine(PrecisionLLStatus);
                outputFile.WriteLine(PrecisionAreaStatus);
                outputFile.WriteLine(AreaType2);
                outputFile.WriteLine(ImageResize);
                outputFile.WriteLine(imageFileType);
                // Write rather than WriteLine, so the file ends without a trailing newline.
                outputFile.Write(LogFileMessageBoxStatus);

                // The writer is flushed and closed here; the using block then disposes it again.
                outputFile.Close();
            }

            // Start saving directories now
            string newFile2 = "helioviewerdir_v2.txt";
            // Folder file layout: the first line is the number of non-empty paths, 1 to 4. Each
            // path then follows its id line (1 dInput, 2 SRS, 3 sourcePath, 4 LogFile), always in
            // ascending id order, and the last path has no newline. Example: only SRS and LogFile
            // set gives "2", "2", the SRS path, "4", the LogFile path. If all four are empty, the
            // file is created empty.
            using (StreamWriter outputFile = new StreamWriter(newFile2, false))
            {
                // The branches go from all four paths down to single paths. A three-path branch is
                // reached only when the four-path test failed, which means the omitted path is
                // empty.
                if (dInput.Path != "" && SRS.Path != "" && sourcePath != "" && LogFile.Path != "")
                {
                    outputFile.WriteLine("4");

                    outputFile.WriteLine("1");
                    outputFile.WriteLine(dInput.Path);

                    outputFile.WriteLine("2");
                    outputFile.WriteLine(SRS.Path);

                    outputFile.WriteLine("3");
                    outputFile.WriteLine(sourcePath);

                    outputFile.WriteLine("4");
                    outputFile.Write(LogFile.Path);
                }
                else if (dInput.Path != "" && SRS.Path != "" && sourcePath != "")
                {
                    outputFile.WriteLine("3");

                    outputFile.WriteLine("1");
                    outputFile.WriteLine(dInput.Path);

                    outputFile.WriteLine("2");
                    outputFile.WriteLine(SRS.Path);

                    outputFile.WriteLine("3");
                    outputFile.Write(sourcePath);
                }

                else if (dInput.Path != "" && SRS.Path != "" && LogFile.Path != "")
                {
                    outputFile.WriteLine("3");

                    outputFile.WriteLine("1");
                    outputFile.WriteLine(dInput.Path);

                    outputFile.WriteLine("2");
                    outputFile.WriteLine(SRS.Path);

                    outputFile.WriteLine("4");
                    outputFile.Write(LogFile.Path);
                }
                else if (dInput.Path != "" && sourcePath != "" && LogFile.Path != "")
                {
                    outputFile.WriteLine("3");

                    outputFile.WriteLine("1");
                    outputFile.WriteLine(dInput.Path);

                    outputFile.WriteLine("3");
                    outputFile.WriteLine(sourcePath);

                    outputFile.WriteLine("4");
                    outputFile.Write(LogFile.Path);
                }
                else if (SRS.Path != "" && sourcePath != "" && LogFile.Path != "")
                {
                    outputFile.WriteLine("3");

                    outputFile.WriteLine("2");
                    outputFile.WriteLine(SRS.Path);

                    outputFile.WriteLine("3");
                    outputFile.WriteLine(sourcePath);

                    outputFile.WriteLine("4");
                    outputFile.Write(LogFile.Path);
                }
                else if (dInput.Path != "" && SRS.Path != "")
                {
                    outputFile.WriteLine("2");

                    outputFile.WriteLine("1");
                    outputFile.WriteLine(dInput.Path);

                    outputFile.WriteLine("2");
                    outputFile.Write(SRS.Path);
                }
                else if (dInput.Path != "" && sourcePath != "")
                {
                    outputFile.WriteLine("2");

                    outputFile.WriteLine("1");
                    outputFile.WriteLine(dInput.Path);

                    outputFile.WriteLine("3");
                    outputFile.Write(sourcePath);
                }
                else if (dInput.Path != "" && LogFile.Path != "")
                {
                    outputFile.WriteLine("2");

                    outputFile.WriteLine("1");
                    outputFile.WriteLine(dInput.Path);

                    outputFile.WriteLine("4");
                    outputFile.Write(LogFile.Path);
                }
                else if (SRS.Path != "" && sourcePath != "")
                {
                    outputFile.WriteLine("2");

                    outputFile.WriteLine("2");
                    outputFile.WriteLine(SRS.Path);

                    outputFile.WriteLine("3");
                    outputFile.Write(sourcePath);
                }
                else if (SRS.Path != "" && LogFile.Path != "")
                {
                    outputFile.WriteLine("2");

                    outputFile.WriteLine("2");
                    outputFile.WriteLine(SRS.Path);

                    outputFile.WriteLine("4");
                    outputFile.Write(LogFile.Path);
                }
                else if (sourcePath != "" && LogFile.Path != "")
                {
                    outputFile.WriteLine("2");

                    outputFile.WriteLine("3");
                    outputFile.WriteLine(sourcePath);

                    outputFile.WriteLine("4");
                    outputFile.Write(LogFile.Path);
                }
                else if (dInput.Path != "")
                {
                    outputFile.WriteLine("1");
                    outputFile.WriteLine("1");
                    outputFile.Write(dInput.Path);
                }

                else if (SRS.Path != "")
                {
                    outputFile.WriteLine("1");
                    outputFile.WriteLine("2");
                    outputFile.Write(SRS.Path);
                }
                else if (sourcePath != "")
                {
                    outputFile.WriteLine("1");
                    outputFile.WriteLine("3");
                    outputFile.Write(sourcePath);
                }
                else if (LogFile.Path != "")
                {
                    outputFile.WriteLine("1");
                    outputFile.WriteLine("4");
                    outputFile.Write(LogFile.Path);
                }

                outputFile.Close();
            }
        }
        
        /// <summary>
        /// Redraws the measurement overlay onto a fresh copy of image1Bitmap. When point 1 lies on
        /// the disk and a separation exists, an arc is drawn along latitude B1 between the two
        /// longitudes in one-degree steps, in Colour1. Otherwise a straight line is drawn between
        /// the two measured points, in Colour2.
        /// </summary>
        private void DisplayLongArc1()
        {
            // The arc follows the latitude of the first point.
            double BLD = Distance.B1;

            double X, YY;
            double RFrac = 0d, Radius = 0d, ThetaSun = 0d;

            // Save image with image (so we can draw on image as well)
            image2Bitmap = (Bitmap)image1Bitmap.Clone();

            // Include disk orientation
            double DO = 0;
            // DO is an extra rotation in degrees added to every plotted angle: P for option 1, 0
            // for option 2, P minus PA for option 3. It stays 0 if none is checked.
            if (DiskOrientation1.Checked)
            {
                DO = HelioParams.P;
            }
            else if (DiskOrientation2.Checked)
            {
                DO = 0;
            }
            else if (DiskOrientation3.Checked)
            {
                DO = -HelioParams.PA + HelioParams.P;
            }

            // Convert degrees and minutes to degrees in decimals
            double DSun = HelioParams.DiamMin + (HelioParams.DiamSec / 60d);
            // DiamMin plus DiamSec/60 gives arcminutes, and the division by 60 turns that into
            // degrees, e.g. 32' 0" gives about 0.533°.
            DSun = DSun / 60d;

            // To work for spot and plage calculations
            if (Distance.P1Inside == true)
            {
                // -999 is the marker for no measured separation; in that case nothing is redrawn
                // on this path.
                if (Distance.Rho12 != -999d)
                {
                    // shortest longitude distance
                    int AR1;
                    int AR2;
                    double LHD1, LHD2;

                    // Each longitude is given a rotation number relative to L0. With L0 at 180 or
                    // more, a longitude over 180 below L0 gets CRotation - 1. With L0 below 180, a
                    // longitude over 180 above L0 gets CRotation + 1. Example: L0 = 350, L1 = 10
                    // gives 340 > 180, so AR1 = CRotation - 1.
                    if (HelioParams.L0 >= 180d)
                    {
                        if (HelioParams.L0 - Distance.L1 > 180d)
                        {
                            AR1 = HelioParams.CRotation - 1;
                        }
                        else
                        {
                            AR1 = HelioParams.CRotation;
                        }
                    }
                    else
                    {
                        if (HelioParams.L0 - Distance.L1 < -180d)
                        {
                            AR1 = HelioParams.CRotation + 1;
                        }
                        else
                        {
                            AR1 = HelioParams.CRotation;
                        }
                    }

                    // Same rule applied to the second longitude.
                    if (HelioParams.L0 >= 180d)
                    {
                        if (HelioParams.L0 - Distance.L2 > 180d)
                        {
                            AR2 = HelioParams.CRotation - 1;
                        }
                        else
                        {
                            AR2 = HelioParams.CRotation;
                        }
                    }
                    else
                    {
                        if (HelioParams.L0 - Distance.L2 < -180d)
                        {
                            AR2 = HelioParams.CRotation + 1;
                        }
                        else
                        {
                            AR2 = HelioParams.CRotation;
                        }
                    }

                    // When the two numbers differ, the smaller longitude gets 360 added and
                    // becomes LHD2, and the larger becomes LHD1. Example: L1 = 350, L2 = 10 gives
                    // LHD1 = 350 and LHD2 = 370, so the arc spans 20 degrees instead of 340.
                    if (AR1 != AR2)
                    {
                        // cross so need add 360 to LHD2 but to the numerically greater LHD only
                        if (Distance.L1 > Distance.L2)
                        {
                            LHD1 = Distance.L1;
                            LHD2 = Distance.L2 + 360d;
                        }
                        else
                        {
                            LHD2 = Distance.L1 + 360d;
                            LHD1 = Distance.L2;
                        }

                    }
                    else // no need to add 360 add, just make sure smallest value LHD1
                    {
                        // In the same rotation the values are only sorted, so that LHD1 ≤ LHD2 and
                        // the arc loop below can count upward.
                        if (Distance.L1 < Distance.L2)
                        {
                            LHD1 = Distance.L1;
                            LHD2 = Distance.L2;
                        }
                        else
                        {
                            LHD1 = Distance.L2;
                            LHD2 = Distance.L1;
                        }
                    }

                    // Re-draw the spots again
                    if (Distance.SpotMiddle)
                    {
                        // plot spot in the middle rather than using actual LHD.
                        double newLHD = (LHD2 + LHD1) / 2d;
                        // The midpoint can pass 360 after the wrap above, e.g. (355 + 375) / 2 =
                        // 365 becomes 5; exactly 360 is left as is.
                        if (newLHD > 360)
                            newLHD -= 360;

                        // Longitude measured from L0, which LatLongtoRTheta takes together with
                        // the latitude, disk size and B0.
                        double LHDa = HelioParams.L0 - newLHD;

                        // Main function to calculate distance and angle (degree)
                        // between Sun centre and our intended part of disk
                        Heliofunctions.LatLongtoRTheta(BLD, LHDa, DSun, HelioParams.B0, ref RFrac, ref Radius, ref ThetaSun);

                        // Pixel position: centre X0,Y0 plus Radius scaled by dInput.R along the
                        // angle ThetaSun + DO. Sine gives the horizontal part and cosine the
                        // vertical part. Y is subtracted because image rows grow downward, and
                        // Mirror and Flip multiply each offset.
                        double X1 = dInput.X0 + Mirror * Radius * Math.Sin((ThetaSun + DO) * Math.PI / 180d) * dInput.R;
                        double Y1 = dInput.Y0 - Flip * Radius * Math.Cos((ThetaSun + DO) * Math.PI / 180d) * dInput.R;

                        // The overlay is redrawn before the dot, so the dot is painted after it.
                        DisplayImage1LatLong();

                        // draw new spot location
                        const float c = 2.5f;
                        // Filled 5×5 blue circle centred on the point; c is half the size.
                        Graphics gPoint = Graphics.FromImage(image2Bitmap);
                        SolidBrush myBrush = new SolidBrush(Color.Blue);
                        gPoint.SmoothingMode = SmoothingMode.AntiAlias;
                        gPoint.FillEllipse(myBrush, (float)X1 - c, (float)Y1 - c, 5, 5);
                        myBrush.Dispose();
                        gPoint.Dispose();

                        // Evaluate spot separation, angle bearing, heliographic coordinates

                        X = DiskDiameter * (X1 - dInput.X0) / (2d * dInput.R);
                        // Turns the pixel offset back into disk units: dividing by 2R gives a
                        // fraction of the diameter, multiplied by DiskDiameter, and Y is negated
                        // so up is positive. Example: 100 px right with R = 500 and DiskDiameter
                        // 200 gives 200 × 100 / 1000 = 20.
                        YY = -1d * DiskDiameter * (Y1 - dInput.Y0) / (2d * dInput.R);

                        // Floor(x·100 + 0.5) rounds half upward, so negative values are rounded on
                        // their absolute value and then negated back. This makes rounding
                        // symmetric, e.g. 3.456 gives 3.46 and -3.456 gives -3.46.
                        if (X >= 0d)
                        {
                            X = Math.Floor(X * 100d + 0.5d) / 100d;
                        }
                        else
                        {
                            X = -1d * X;
                            X = Math.Floor(X * 100d + 0.5d) / 100d;
                            X = -1d * X;
                        }
                        if (YY >= 0d)
                        {
                            YY = Math.Floor(YY * 100d + 0.5d) / 100d;
                        }
                        else
                        {
                            YY = -1d * YY;
                            YY = Math.Floor(YY * 100d + 0.5d) / 100d;
                            YY = -1d * YY;
                        }

                        // Convert.ToString uses the current culture, so the decimal separator here
                        // follows the user's locale.
                        XCoordBox.Text = Convert.ToString(X);
                        YCoordBox.Text = Convert.ToString(YY);


                    }
                    else
                    {
                        // Without the midpoint option, the overlay and spot markers are redrawn as
                        // they are before the arc is added.
                        DisplayImage1LatLong();
                        DisplaySunspot1();
                    }

                    Graphics g = Graphics.FromImage(image2Bitmap);

                    // The pen colour comes from the colour name saved as Colour1.
                    Pen bluePen = new Pen(Color.FromName(Distance.Colour1));

                    float[] xx, yy;

                    // Plot spline arc of points representing longitude difference
                    int A = (int)Math.Floor(LHD2 - LHD1) + 1;

                    // The arc uses A = floor(LHD2 - LHD1) + 1 segments, so the arrays hold A + 1
                    // points. Example: LHD1 = 10.3 and LHD2 = 13.7 give A = 4 and points at 10.3,
                    // 11.3, 12.3, 13.3 and 13.7. Equal longitudes give A = 1 and two identical
                    // points.
                    xx = new float[A + 1];
                    yy = new float[A + 1];

                    for (int i = 0; i <= A; i++)
                    {
                        double LHD;
                        if (i == 0)
                        {
                            LHD = LHD1;
                        }
                        else if (i == A)
                        {
                            LHD = LHD2;
                        }
                        else
                        {
                            LHD = LHD1 + i;
                        }

                        double LHDa = HelioParams.L0 - LHD;

                        // Main function to calculate distance and angle (degree)
                        // between Sun centre and our intended part of disk
                        Heliofunctions.LatLongtoRTheta(BLD, LHDa, DSun, HelioParams.B0, ref RFrac, ref Radius, ref ThetaSun);

                        // Same projection to pixels as the midpoint dot above.
                        xx[i] = (float)(dInput.X0 + Mirror * Radius * Math.Sin((ThetaSun + DO) * Math.PI / 180d) * dInput.R);
                        yy[i] = (float)(dInput.Y0 - Flip * Radius * Math.Cos((ThetaSun + DO) * Math.PI / 180d) * dInput.R);
                    }

                    // Each neighbouring pair is drawn as a two-point curve, which is a straight
                    // segment, giving A short segments that approximate the arc.
                    for (int i = 0; i < A; i++)
                    {
                        System.Drawing.PointF p1 = new System.Drawing.PointF(xx[i], yy[i]);
                        System.Drawing.PointF p2 = new System.Drawing.PointF(xx[i + 1], yy[i + 1]);

                        System.Drawing.PointF[] curvePoints = { p1, p2 };

                        // Draw the arc onto the image using a graphics instance
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        g.DrawCurve(bluePen, curvePoints);
                    }
                    // Graphics and pen are disposed once the arc is drawn.
                    g.Dispose();
                    bluePen.Dispose();
                }
            }
            else
            {
                // Else for general measurement under Separation NOT intended for Sunspot/Plage

                Pen redPen = new Pen(Color.FromName(Distance.Colour2));

                // The general measurement draws a straight line in Colour2 between two points
                // stored in disk units.
                float[] xx, yy;

                xx = new float[2 + 1];
                yy = new float[2 + 1];

                // Disk units are converted to pixels as the inverse of the conversion above: X0 +
                // 2R·X/DiskDiameter, with Y subtracted. Example: X1 = 20, DiskDiameter 200 and R
                // 500 give X0 + 100.
                xx[0] = (float)(dInput.X0 + 2d * dInput.R * Distance.X1 / DiskDiameter);
                yy[0] = (float)(dInput.Y0 - 2d * dInput.R * Distance.Y1 / DiskDiameter);
                xx[1] = (float)(dInput.X0 + 2d * dInput.R * Distance.X2 / DiskDiameter);
                yy[1] = (float)(dInput.Y0 - 2d * dInput.R * Distance.Y2 / DiskDiameter);

                // The overlays are redrawn before the line, so the line is painted after them.
                DisplayImage1LatLong();
                DisplaySunspot1();

                Graphics g = Graphics.FromImage(image2Bitmap);

                // Draw the line onto the image using a graphics instance
                System.Drawing.PointF startPoint = new System.Drawing.PointF(xx[0], yy[0]);
                System.Drawing.PointF endPoint = new System.Drawing.PointF(xx[1], yy[1]);
                System.Drawing.PointF[] curvePoints = { startPoint, endPoint };
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.DrawCurve(redPen, curvePoints);
                g.Dispose();
                redPen.Dispose();

            } // endif // not sunspot calculations

            // The annotated copy replaces the original on screen: pictureBox2 is shown and
            // pictureBox1 hidden.
            pictureBox2.Image = image2Bitmap;
            pictureBox2.Visible = true;
            pictureBox1.Visible = false;

        }
        /// <summary>
        /// Fills SepBox1 to SepBox4 from the Distance fields. Each missing value (-999) shows a
        /// dash, and leading spaces pad shorter numbers so they line up in the box.
        /// </summary>
        private void DisplaySeparationParams()
        {
            // Spot/Plage Measurements Display Area

            double rounded;

            string Colatitude;

            const char degreeSymbol = (char)176; //°

            // SPOT SEPARATION
            // Arcdeg or arcmin depending on solar disk measure or general region measure
            if (Distance.P1Inside == true)
            {
                // For a point on the disk, the separation is shown in degrees to one decimal.
                // Values below 10 get four leading spaces and values below 100 get two, e.g. 7.26
                // gives "    7.3°".
                if (Distance.LengthDeg != -999d)
                {
                    rounded = Math.Floor(Distance.LengthDeg * 10d + 0.5d) / 10d;
                    if (rounded < 10d)
                    {
                        SepBox1.Text = "    " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", rounded) + degreeSymbol;
                    }
                    else if (rounded < 100d)
                    {
                        SepBox1.Text = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", rounded) + degreeSymbol;
                    }
                    else
                    {
                        SepBox1.Text = "" + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", rounded) + degreeSymbol;
                    }
                }
                else
                {
                    SepBox1.Text = "          -";
                }
            }
            else
            {
                if (Distance.LengthDeg != -999d)
                {
                    // For a general measurement, LengthDeg is multiplied by 60 and shown in
                    // arcminutes with a ' mark, e.g. 0.5° gives "  30.0'".
                    rounded = Math.Floor(60d * Distance.LengthDeg * 10d + 0.5d) / 10d;
                    if (rounded < 10d)
                    {
                        SepBox1.Text = "    " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", rounded) + "'";
                    }
                    else if (rounded < 100d)
                    {
                        SepBox1.Text = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", rounded) + "'";
                    }
                    else
                    {
                        SepBox1.Text = "" + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", rounded) + "'";
                    }
                }
                else
                {
                    SepBox1.Text = "          -";
                }
            }

            // ARC KM
            if (Distance.LengthKm != -999d)
            {
                // The length in km is rounded to a whole number and padded with two fewer spaces
                // for each extra digit, e.g. 12345.6 gives 12346 with four spaces.
                rounded = Math.Floor(Distance.LengthKm + 0.5d);
                if (rounded < 1000d)
                {
                    SepBox2.Text = "        " + Convert.ToString(rounded) + " km";
                }
                else if (rounded < 10000d)
                {
                    SepBox2.Text = "      " + Convert.ToString(rounded) + " km";
                }
                else if (rounded < 100000d)
                {
                    SepBox2.Text = "    " + Convert.ToString(rounded) + " km";
                }
                else if (rounded < 1000000d)
                {
                    SepBox2.Text = "  " + Convert.ToString(rounded) + " km";
                }
                else
                {
                    SepBox2.Text = "" + Convert.ToString(rounded) + " km";
                }
            }
            else
            {
                SepBox2.Text = "             -";
            }

            // SPOT 1 LOCATION - Box3
            if (Distance.P1Inside == true)
            {
                // B1-L1
                if (Distance.B1 != -999d)
                {
                    // Decide Precision now
                    if (PrecisionLLStatus == 1)
                    {
                        // Round to whole degree only
                        double B = (int)Math.Floor(Distance.B1 + 0.5d);
                        // With PrecisionLLStatus 1, latitude and longitude are rounded to whole
                        // degrees; any other value gives tenths. Example: B1 = 12.46 and L1 =
                        // 250.5 give "12° / 251°", or "12.5° / 250.5°" with tenths.
                        double L = (int)Math.Floor(Distance.L1 + 0.5d);

                        Colatitude = Convert.ToString(B) + degreeSymbol + " / " + Convert.ToString(L) + degreeSymbol;
                    }
                    else
                    {
                        // Round to first decimal point (10th of a degree)
                        double B = Math.Floor(Distance.B1 * 10d + 0.5d) / 10d;
                        double L = Math.Floor(Distance.L1 * 10d + 0.5d) / 10d;

                        Colatitude = string.Format(CultureInfo.InvariantCulture, "{0:0.0}", B) + degreeSymbol + " / " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", L) + degreeSymbol;
                    }

                    // The text is right-aligned to 11 characters: 7 or fewer get four spaces and
                    // each extra character removes one. Example: "12° / 251°" has 10 characters
                    // and gets one space.
                    if (Colatitude.Length <= 7)
                    {
                        SepBox3.Text = "    " + Colatitude;
                    }
                    else if (Colatitude.Length == 8)
                    {
                        SepBox3.Text = "   " + Colatitude;
                    }
                    else if (Colatitude.Length == 9)
                    {
                        SepBox3.Text = "  " + Colatitude;
                    }
                    else if (Colatitude.Length == 10)
                    {
                        SepBox3.Text = " " + Colatitude;
                    }
                    else if (Colatitude.Length >= 11)
                    {
                        SepBox3.Text = Colatitude;
                    }
                }
                else
                {
                    // No latitude was measured for point 1, so only a dash is shown.
                    SepBox3.Text = "        -";
                }
            }
            else
            {
                // Point 1 is off the disk, so it has no heliographic location.
                SepBox3.Text = "        -";
            }

            // SPOT 2 LOCATION - B2-L2
            if (Distance.P1Inside == true || Distance.P2Inside == true)
            {
                // Spot Measured on Solar Disk
                if (Distance.B2 != -999d)
                {
                    // Decide Precision first
                    if (PrecisionLLStatus == 1)
                    {
                        // Round to whole degree only
                        double B = (int)Math.Floor(Distance.B2 + 0.5d);
                        // Point 2 follows the same rounding and padding rules and is shown when
                        // either point lies on the disk.
                        double L = (int)Math.Floor(Distance.L2 + 0.5d);

                        Colatitude = Convert.ToString(B) + degreeSymbol + " / " + Convert.ToString(L) + degreeSymbol;
                    }
                    else
                    {
                        // Round to first decimal point (10th of a degree)
                        double B = Math.Floor(Distance.B2 * 10d + 0.5d) / 10d;
                        double L = Math.Floor(Distance.L2 * 10d + 0.5d) / 10d;

                        Colatitude = string.Format(CultureInfo.InvariantCulture, "{0:0.0}", B) + degreeSymbol + " / " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", L) + degreeSymbol;
                    }

                    if (Colatitude.Length <= 7)
                    {
                        SepBox4.Text = "    " + Colatitude;
                    }
                    else if (Colatitude.Length == 8)
                    {
                        SepBox4.Text = "   " + Colatitude;
                    }
                    else if (Colatitude.Length == 9)
                    {
                        SepBox4.Text = "  " + Colatitude;
                    }
                    else if (Colatitude.Length == 10)
                    {
                        SepBox4.Text = " " + Colatitude;
                    }
                    else if (Colatitude.Length >= 11)
                    {
                        SepBox4.Text = Colatitude;
                    }
                }
                else
                {
                    SepBox4.Text = "        -";
                }
            }

            else
            {
                // Neither point is on the disk, so both location boxes show dashes.
                SepBox3.Text = "        -";
                SepBox4.Text = "        -";
            }
        }
        private void welcomeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the intro form without blocking; each click creates a new instance.
            IntroForm IntroScreen = new IntroForm();
            IntroScreen.Show();
        }

        private void newLogfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // If the previous logfile folder still exists, the dialog starts there and the current
            // directory is moved to it.
            if (LogFile.Path != "" && Directory.Exists(LogFile.Path))
            {
                Directory.SetCurrentDirectory(LogFile.Path);
                openFileDialog1.FileName = LogFile.FileName;
                openFileDialog1.InitialDirectory = LogFile.Path;
            }
            else
            {
                openFileDialog1.FileName = "HelioLogfile.txt";
            }

            openFileDialog1.Title = "New Helio Viewer Logfile";
            openFileDialog1.Filter = "Text files (*.txt)|*.TXT";

            // FileName is set again here, so the dialog always proposes "HelioViewerLogfile.txt",
            // replacing either name set above.
            openFileDialog1.FileName = "HelioViewerLogfile.txt";
            // With the existence check off, the user can type the name of a file that does not
            // exist yet.
            openFileDialog1.CheckFileExists = false;

            // Cancel leaves the previous logfile settings and files as they were.
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;

            // The logfile state is updated only after OK, and logging is enabled from the menu.
            LogFileOpen = true;

            addToLogfileToolStripMenuItem.Enabled = true;

            // The name is split on '\\' and '/' to separate the folder from the file. LogFile.Path
            // keeps the trailing separator. For example, "C:\Obs\log.txt" gives Path "C:\Obs\"
            // and FileName "log.txt".
            String[] subLog = openFileDialog1.FileName.Split('\\', '/');
            LogFile.Path = openFileDialog1.FileName.Substring(0, openFileDialog1.FileName.Length - subLog[subLog.Length - 1].Length);
            LogFile.FileName = subLog[subLog.Length - 1];

            // StreamWriter with only a path overwrites the file. Choosing an existing logfile
            // therefore leaves it holding just the header line.
            using (StreamWriter outputFile = new StreamWriter(openFileDialog1.FileName))
            {
                // Header with one column name per logged value, written as the first line.
                string output2 = "YYYY MM DD HH MM SS      Date        RA        Dec     Alt    Azi     PA    B0    L0      P   SDiam   CR  DO    DDiam     X       Y      Size    SLat   SLon   Area  SCR   OLat    OLong";
                outputFile.WriteLine(output2);
            }
        }
        
        private void openLogfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LogFile.Path != "" && Directory.Exists(LogFile.Path))
            {
                Directory.SetCurrentDirectory(LogFile.Path);
                openFileDialog1.FileName = LogFile.FileName;
                openFileDialog1.InitialDirectory = LogFile.Path;
            }
            else
            {
                openFileDialog1.FileName = "HelioLogfile.txt";
            }

            openFileDialog1.Title = "Helio Logfile";
            openFileDialog1.Filter = "Text files (*.txt)|*.TXT";

            // Opening requires an existing file. Nothing is written to it; only the stored path,
            // name and open state change.
            openFileDialog1.CheckFileExists = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {

                // Same split into folder and file name as in the new-logfile handler; the folder
                // keeps its trailing separator.
                String[] subLog = openFileDialog1.FileName.Split('\\', '/');
                LogFile.Path = openFileDialog1.FileName.Substring(0, openFileDialog1.FileName.Length - subLog[subLog.Length - 1].Length);
                LogFile.FileName = subLog[subLog.Length - 1];

                LogFileOpen = true;

                addToLogfileToolStripMenuItem.Enabled = true;
            }
        }
    }
}
