/*
 * Prepares the main window when it loads: it reads optional directory paths, lays out the group
 * boxes and their controls at fixed pixel positions, then restores preferences from a versioned
 * settings file or falls back to built-in defaults. The restored values are copied onto menu
 * ticks, radio items and text boxes so the menus match the fields the rest of the form reads.
 * Solar data for the date picker's year is loaded and searched only once the observer position and
 * date are known, and after that the diameter and unit handlers run, followed by the display
 * routines. The order matters: settings must be read before the menus are synced, and ObservData
 * and Observer must be filled before LoadHelioData and SearchHelioData are called.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
 
namespace HelioViewer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs as the form's Load handler. The sender and e it receives are passed on unchanged to
        /// each click handler it invokes, so those handlers get the load event's arguments rather
        /// than a menu item's.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Created first because LoadHelioData and SearchHelioData further down are called on
            // this instance.
            Heliofunctions = new functions();
            // LatCode and DiameterCode hold single-character codes from the settings; only
            // elements 0 and 1 are ever written and only element 0 is tested. Lat is the number
            // paired with LatCode[0] at the end of the method, where together they pick a diameter
            // preset.
            char[] LatCode = new char[4];
            double Lat;
            char[] DiameterCode = new char[4];
            // Starts as the process's working directory; option 3 in the directory file can
            // replace it.
            sourcePath = System.IO.Directory.GetCurrentDirectory();
            // The directory file is looked up only in the working directory. Its first line is a
            // count N, followed by N pairs of lines: an option number, then the value for that
            // option.
            string path2 = sourcePath + "\\helioviewerdir_v2.txt";
            if (File.Exists(path2))
            {
                // All three paths are blanked before reading, so options the file does not list
                // stay empty, the same as when no file exists.
                dInput.Path = "";
                SRS.Path = "";
                LogFile.Path = "";
                string line;
                using (StreamReader file = new StreamReader(path2))
                {
                    // Convert.ToInt16 turns a missing line (null) into 0, giving no loop passes,
                    // while non-numeric text throws FormatException, which nothing in this method
                    // catches.
                    int Num = Convert.ToInt16(file.ReadLine());
                    for (int nLoop = 1; nLoop <= Num; nLoop++)
                    {
                        line = file.ReadLine();
                        // Example: a count of 2 followed by the pairs (1, a) and (4, b) sets
                        // dInput.Path to a and LogFile.Path to b, and SRS.Path stays empty. An
                        // option outside 1 to 4 reads no value line, so the line after it is taken
                        // as the next option number.
                        int option = Convert.ToInt16(line);
                        if (option == 1)
                        {
                            line = file.ReadLine();
                            dInput.Path = Convert.ToString(line);
                        }
                        else if (option == 2)
                        {

                            line = file.ReadLine();
                            SRS.Path = Convert.ToString(line);
                        }
                        else if (option == 3)                             //Directory name
                        {
                            line = file.ReadLine();
                            // This replaces the working-directory value of sourcePath; the
                            // settings file below is opened by a relative name, which still
                            // resolves against the working directory, not this path.
                            sourcePath = Convert.ToString(line);

                        }
                        else if (option == 4)                //Logfile directory
                        {
                            line = file.ReadLine();
                            LogFile.Path = Convert.ToString(line);
                        }
                    }
                }
            }
            else
            {
                dInput.Path = "";
                SRS.Path = "";
                LogFile.Path = "";
            }
            // The title is set in code, so it overrides any text from the designer.
            this.Text = "Helio Viewer";

            // 176 is the code point of the degree sign in Unicode and Latin-1, so each caption
            // ends with a degree symbol, for example 20°.
            char Deg = (char)176;
            LatLongSpacing20.Text = "20" + Deg;
            LatLongSpacing10.Text = "10" + Deg;
            LatLongSpacing5.Text = "5" + Deg;
            PrecisionAltAzi1.Text = "  " + Deg;
            PrecisionAltAzi2.Text = " 0.1" + Deg;
            PrecisionAltAzi3.Text = "0.01" + Deg;
            PrecisionBLP1.Text = " 0.1" + Deg;
            PrecisionBLP2.Text = "0.01" + Deg;
            PrecisionLL1.Text = " 1" + Deg;
            PrecisionLL2.Text = "0.1" + Deg;
            // Disk orientation defaults to 1; only the two settings-file branches overwrite it, so
            // the built-in defaults keep 1.
            int orientationDisk = 1;

            // Panel 1 locations;
            groupBox6.Width = 325;
            // groupBox6 anchors a column of panels: each later group box copies its width and
            // height and sits 15 pixels below the one before. With Top 35 and Height 65 the panels
            // start at 35, 115, 195, 275, 355, 435 and 515.
            groupBox6.Height = 65;
            groupBox6.Left = 20;
            groupBox6.Top = 35;
            // A single ampersand in a GroupBox caption marks a mnemonic key in WinForms; doubling
            // it displays one literal ampersand.
            groupBox6.Text = "Observer Latitude/Longitude && Disk Diameter";
            groupBox6.Visible = true;
            groupBox6.Enabled = true;

            LatLabel.Left = 25;
            LatLabel.Top = 28;
            LatLabel.Width = 30;
            ObserverLatBox.Left = 55;
            ObserverLatBox.Top = 25;
            ObserverLatBox.Width = 45;

            // Controls in this row are placed left to right from the previous control's edge, so
            // moving or widening ObserverLatBox shifts everything after it. With these values
            // LongLabel sits at 115, ObserverLongBox at 153, DiamBox at 238 and DiskDiamLabel at
            // 283.
            LongLabel.Left = ObserverLatBox.Left + ObserverLatBox.Width + 15;
            LongLabel.Top = LatLabel.Top;
            LongLabel.Width = LatLabel.Width + 5;
            LongLabel.Height = 15;
            ObserverLongBox.Left = LongLabel.Right + 3;
            ObserverLongBox.Top = ObserverLatBox.Top;
            ObserverLongBox.Width = ObserverLatBox.Width;

            DiamBox.Left = ObserverLongBox.Right + 40;
            DiamBox.Top = ObserverLatBox.Top;
            DiamBox.Width = ObserverLatBox.Width;
            DiskDiamLabel.Left = DiamBox.Right;
            DiskDiamLabel.Top = LatLabel.Top;
            DiskDiamLabel.Width = 30;
            // DiamLabel2 sits above the row at Top 10, starting 10 pixels left of DiamBox, which
            // puts it at 228.
            DiamLabel2.Left = DiamBox.Left - 10;
            DiamLabel2.Top = 10;

            //Panel 2 locations
            groupBox1.Width = groupBox6.Width;
            groupBox1.Height = groupBox6.Height;
            groupBox1.Left = groupBox6.Left;
            groupBox1.Top = groupBox6.Top + groupBox6.Height + 15;
            groupBox1.Text = "Date && Time";
            groupBox1.Visible = true;
            groupBox1.Enabled = true;

            //Panel 3 locations;
            groupBox2.Width = groupBox1.Width;
            groupBox2.Height = groupBox1.Height;
            groupBox2.Left = groupBox1.Left;
            groupBox2.Top = groupBox1.Top + groupBox1.Height + 15;
            groupBox2.Text = "Solar Position";
            groupBox2.Visible = true;
            groupBox2.Enabled = true;

            // The outputs in this panel are read-only: the Caption boxes share the row at Top 18
            // and the Label boxes the row at Top 38. Only RACaption is given a Left here; the
            // others keep their designer horizontal positions.
            RACaption.ReadOnly = true;
            RACaption.Top = 18;
            RACaption.Left = 35;
            RALabel.ReadOnly = true;
            RALabel.Top = 38;
            DecCaption.ReadOnly = true;
            DecCaption.Top = RACaption.Top;
            DecLabel.ReadOnly = true;
            DecLabel.Top = RALabel.Top;
            AltCaption.ReadOnly = true;
            AltCaption.Top = RACaption.Top;
            AltLabel.ReadOnly = true;
            AltLabel.Top = RALabel.Top;
            AziCaption.ReadOnly = true;
            AziCaption.Top = RACaption.Top;
            AziLabel.ReadOnly = true;
            AziLabel.Top = RALabel.Top;
            PACaption.ReadOnly = true;
            PACaption.Top = RACaption.Top;
            PALabel.ReadOnly = true;
            PALabel.Top = RALabel.Top;
            //Panel 4 locations;
            groupBox3.Width = groupBox2.Width;
            groupBox3.Height = groupBox2.Height;
            groupBox3.Left = groupBox2.Left;
            groupBox3.Top = groupBox2.Top + groupBox2.Height + 15;
            groupBox3.Text = "Solar Parameters";
            groupBox3.Visible = true;
            groupBox3.Enabled = true;
            // Same two-row read-only layout as the solar position panel, here with explicit Left
            // values for each pair; each Label box is placed a few pixels left of its Caption box.
            B0Label.ReadOnly = true;
            B0Label.Top = 38;
            B0Label.Left = 28;
            B0Caption.ReadOnly = true;
            B0Caption.Top = 18;
            B0Caption.Left = 35;

            L0Label.ReadOnly = true;
            L0Label.Top = B0Label.Top;
            L0Label.Left = 70;
            L0Caption.ReadOnly = true;
            L0Caption.Top = B0Caption.Top;
            L0Caption.Left = 94;

            PLabel.ReadOnly = true;
            PLabel.Top = B0Label.Top;
            PLabel.Left = 140;
            PCaption.ReadOnly = true;
            PCaption.Top = B0Caption.Top;
            PCaption.Left = 155;


            DiamLabel.ReadOnly = true;
            DiamLabel.Top = B0Label.Top;
            DiamLabel.Left = 198;

            DiamCaption.ReadOnly = true;
            DiamCaption.Top = B0Caption.Top;
            DiamCaption.Left = 205;

            CRLabel.ReadOnly = true;
            CRLabel.Top = B0Label.Top;
            CRLabel.Left = 270;
            CRCaption.ReadOnly = true;
            CRCaption.Top = B0Caption.Top;
            CRCaption.Left = 273;

            //Panel 5 locations;
            groupBox4.Width = groupBox3.Width;
            groupBox4.Height = groupBox3.Height;
            groupBox4.Left = groupBox3.Left;
            groupBox4.Top = groupBox3.Top + groupBox3.Height + 15;
            groupBox4.Text = "Sunspot Disk Location && Size";
            groupBox4.Visible = true;
            groupBox4.Enabled = true;
            Xlabel.Left = 10;
            Xlabel.Top = 28;
            Xlabel.Width = 25;
            XCoordBox.Left = 55;
            XCoordBox.Top = 28;
            XCoordBox.Width = 45;
            // Same left-to-right chaining as the observer row: Ylabel lands at 105, YCoordBox at
            // 132, SizeBox at 197 and Sizelabel at 242.
            Ylabel.Left = XCoordBox.Left + XCoordBox.Width + 5;
            Ylabel.Top = Xlabel.Top;
            Ylabel.Width = Xlabel.Width;
            YCoordBox.Left = Ylabel.Right + 2;
            YCoordBox.Top = XCoordBox.Top;
            YCoordBox.Width = XCoordBox.Width;
            SizeBox.Left = YCoordBox.Right + 20;
            SizeBox.Top = YCoordBox.Top;
            SizeBox.Width = YCoordBox.Width;
            Sizelabel.Left = SizeBox.Right;
            Sizelabel.Top = Ylabel.Top;
            Sizelabel.Width = 9;
            Sizelabel1.Left = SizeBox.Left;
            Sizelabel1.Top = 10;

            //Panel 6 locations;
            groupBox5.Width = groupBox4.Width;
            groupBox5.Height = groupBox4.Height;
            groupBox5.Left = groupBox4.Left;
            groupBox5.Top = groupBox4.Top + groupBox4.Height + 15;
            groupBox5.Text = "Sunspot Heliograpic Latitude/Longitude, Area && Rotation";
            groupBox5.Visible = true;
            groupBox5.Enabled = true;

            //Panel 7 locations
            groupBox7.Width = groupBox4.Width;
            groupBox7.Height = groupBox4.Height;
            groupBox7.Left = groupBox4.Left;
            // Placed below groupBox5 but sized from groupBox4; since both carry the same size, the
            // 15-pixel gap still holds.
            groupBox7.Top = groupBox5.Top + groupBox5.Height + 15;
            groupBox7.Text = "Heliograpic Seperation";
            groupBox7.Visible = true;
            groupBox7.Enabled = true;
            Seplabel1.Left = 40;
            Seplabel1.Top = 18;
            Seplabel2.Left = 155;
            Seplabel2.Top = Seplabel1.Top;
            Seplabel3.Left = 240;
            Seplabel3.Top = Seplabel1.Top;
            SepBox1.Left = 15;
            SepBox1.Top = 38;
            SepBox2.Left = 60;
            SepBox2.Top = SepBox1.Top;
            SepBox2.Width = 80;
            SepBox3.Left = 153;
            SepBox3.Top = SepBox1.Top;
            SepBox4.Left = 237;
            SepBox4.Top = SepBox1.Top;
            // SepBox4 is the only read-only box in this panel; SepBox1 to SepBox3 stay editable.
            SepBox4.ReadOnly = true;

            // WorkingArea excludes taskbars and docked toolbars. Example: a working area of 1920
            // by 1040 gives maxWindowWidth 1910 and maxWindowHeight 1029 after the cast truncates.
            int wWidth = Screen.PrimaryScreen.WorkingArea.Width;
            int wHeight = Screen.PrimaryScreen.WorkingArea.Height;
            maxWindowWidth = (int)(wWidth * 0.995);
            maxWindowHeight = (int)(wHeight * 0.990);

            // panel1 starts 15 pixels right of the panel column, at 360 with the values above, is
            // made square from its designer width, and its top is 7 pixels below groupBox6.
            panel1.Left = groupBox6.Left + groupBox6.Width + 15;
            panel1.Height = panel1.Width;
            panel1.Top = groupBox6.Top + 7;

            // The minimum size covers the control column: width up to panel1's left edge (360) and
            // height from groupBox6's top to groupBox7's bottom, 515 + 65 - 35 = 545.
            minWindowWidth = panel1.Left;
            minWindowHeight = groupBox7.Top + groupBox7.Height - groupBox6.Top;


            // pictureBox1 is placed at the origin of its parent container.
            pictureBox1.Left = 0;
            pictureBox1.Top = 0;


            // The bitmap takes pictureBox1's size at this moment; the Bitmap constructor throws
            // ArgumentException if either dimension is zero.
            Image = new System.Drawing.Bitmap(pictureBox1.Width, pictureBox1.Height);

            //Get user preferences set from last session
            string path = "helioviewersettings_v2_3.txt";
            // Settings are read strictly by position: the v2_3 file holds 39 lines in a fixed
            // order and no value carries a label, so adding or dropping a line shifts every value
            // after it. A missing line reads as null, which Convert.ToBoolean and Convert.ToInt16
            // turn into false and 0, but Substring and Split on null throw NullReferenceException.
            if (File.Exists(path))
            {
                string line;

                using (StreamReader file = new StreamReader(path))
                {
                    line = file.ReadLine();
                    // Convert.ToBoolean accepts True or False in any letter case; any other text
                    // throws FormatException.
                    WelcomeChecked = Convert.ToBoolean(line);
                    line = file.ReadLine();
                    // Flip and Mirror are range-checked only after the whole file has been read,
                    // further down in this block.
                    Flip = Convert.ToInt16(line);
                    line = file.ReadLine();
                    Mirror = Convert.ToInt16(line);
                    line = file.ReadLine();
                    // The code line needs at least two characters; a one-character line makes
                    // Substring(1, 1) throw ArgumentOutOfRangeException.
                    LatCode[0] = Convert.ToChar(line.Substring(0, 1));
                    LatCode[1] = Convert.ToChar(line.Substring(1, 1));
                    line = file.ReadLine();
                    // Numbers are parsed with the invariant culture, so a decimal point is
                    // expected whatever the machine's locale. If parsing fails TryParse leaves Lat
                    // at 0, which the check after the read turns into a call to N150mm_Click at
                    // the end.
                    double.TryParse(line, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out Lat);
                    line = file.ReadLine();
                    // Only the first character of this line is stored.
                    DateFormat[0] = Convert.ToChar(line.Substring(0, 1));
                    line = file.ReadLine();
                    // Six integers separated by single spaces; a double space yields an empty
                    // field that Convert.ToInt16 rejects with FormatException, and fewer than six
                    // fields throws IndexOutOfRangeException.
                    String[] substrings = line.Split(' ');
                    SDateTimePos[0] = Convert.ToInt16(substrings[0]);
                    SDateTimePos[1] = Convert.ToInt16(substrings[1]);
                    SDateTimePos[2] = Convert.ToInt16(substrings[2]);
                    SDateTimePos[3] = Convert.ToInt16(substrings[3]);
                    SDateTimePos[4] = Convert.ToInt16(substrings[4]);
                    SDateTimePos[5] = Convert.ToInt16(substrings[5]);
                    line = file.ReadLine();
                    // Same six-integer format, here for LDateTimePos.
                    substrings = line.Split(' ');
                    LDateTimePos[0] = Convert.ToInt16(substrings[0]);
                    LDateTimePos[1] = Convert.ToInt16(substrings[1]);
                    LDateTimePos[2] = Convert.ToInt16(substrings[2]);
                    LDateTimePos[3] = Convert.ToInt16(substrings[3]);
                    LDateTimePos[4] = Convert.ToInt16(substrings[4]);
                    LDateTimePos[5] = Convert.ToInt16(substrings[5]);
                    line = file.ReadLine();
                    // Needs at least two characters like the code line above; only DiameterCode[0]
                    // is tested later, 'm' choosing by1MmToolStripMenuItem_Click and anything else
                    // inBy125InToolStripMenuItem_Click.
                    DiameterCode[0] = Convert.ToChar(line.Substring(0, 1));
                    DiameterCode[1] = Convert.ToChar(line.Substring(1, 1));
                    line = file.ReadLine();
                    substrings = line.Split(' ');
                    // Latitude and longitude share one line separated by a single space, for
                    // example 51.5 0.5; a field that fails to parse leaves that coordinate at 0.
                    double.TryParse(substrings[0], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out Observer.Lat);
                    double.TryParse(substrings[1], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out Observer.Long);
                    line = file.ReadLine();
                    NESWPoints = Convert.ToBoolean(line);
                    line = file.ReadLine();
                    CentralMeridian = Convert.ToBoolean(line);
                    line = file.ReadLine();
                    Equator = Convert.ToBoolean(line);
                    line = file.ReadLine();
                    LatLines = Convert.ToBoolean(line);
                    line = file.ReadLine();
                    LongLines = Convert.ToBoolean(line);
                    line = file.ReadLine();
                    substrings = line.Split(' ');
                    // Three space-separated fields: a flag, a colour name and a label flag, for
                    // example True Red False. The colour is kept as text, so its name must be a
                    // single word.
                    Rotation.Carrington = Convert.ToBoolean(substrings[0]);
                    Rotation.CarrColour = substrings[1];
                    Rotation.CarrLabel = Convert.ToBoolean(substrings[2]);
                    line = file.ReadLine();
                    substrings = line.Split(' ');
                    Rotation.Differential = Convert.ToBoolean(substrings[0]);
                    Rotation.DiffColour = substrings[1];
                    Rotation.DiffLabel = Convert.ToBoolean(substrings[2]);
                    line = file.ReadLine();
                    sunspotChecked = Convert.ToBoolean(line);
                    line = file.ReadLine();
                    pointsChecked = Convert.ToBoolean(line);
                    line = file.ReadLine();
                    circleChecked = Convert.ToBoolean(line);
                    line = file.ReadLine();
                    // Colour names are stored as plain strings and matched later against Black,
                    // Red, Green, Blue and White to tick menu items.
                    SRS.Colour1 = Convert.ToString(line);
                    line = file.ReadLine();
                    // These three values go straight onto menu items' Checked rather than into
                    // fields; the later sync reads them back from the items.
                    SRSFileNameLabel.Checked = Convert.ToBoolean(line);
                    line = file.ReadLine();
                    LongitudeArc1.Checked = Convert.ToBoolean(line);
                    line = file.ReadLine();
                    SpotInMiddle1.Checked = Convert.ToBoolean(line);
                    line = file.ReadLine();
                    Distance.Colour1 = Convert.ToString(line);
                    line = file.ReadLine();
                    Distance.Colour2 = Convert.ToString(line);
                    line = file.ReadLine();
                    // orientationDisk and the spacing and precision statuses are small integer
                    // choices. When the menus are ticked further down, an unmatched spacing or
                    // precision value falls through to the last option, while orientationDisk
                    // values outside 1 to 3 tick nothing.
                    orientationDisk = Convert.ToInt16(line);
                    line = file.ReadLine();
                    LatLongSpacingStatus = Convert.ToInt16(line);
                    line = file.ReadLine();
                    PrecisionRAStatus = Convert.ToInt16(line);
                    line = file.ReadLine();
                    PrecisionDecStatus = Convert.ToInt16(line);
                    line = file.ReadLine();
                    PrecisionAltAziStatus = Convert.ToInt16(line);
                    line = file.ReadLine();
                    PrecisionBLPStatus = Convert.ToInt16(line);
                    line = file.ReadLine();
                    PrecisionDiaStatus = Convert.ToInt16(line);
                    line = file.ReadLine();
                    PrecisionLLStatus = Convert.ToInt16(line);
                    line = file.ReadLine();
                    PrecisionAreaStatus = Convert.ToInt16(line);
                    line = file.ReadLine();
                    AreaType2 = Convert.ToBoolean(line);
                    line = file.ReadLine();
                    // These two lines exist only in the v2_3 layout; the v2_2 branch below lacks
                    // them and sets both to 1.
                    ImageResize = Convert.ToInt16(line);
                    line = file.ReadLine();
                    imageFileType = Convert.ToInt16(line);
                    line = file.ReadLine();
                    LogFileMessageBoxStatus = Convert.ToInt16(line);

                    // The welcome handler runs here, while the settings file is still open and
                    // before Flip and Mirror are checked.
                    if (!WelcomeChecked) welcomeToolStripMenuItem_Click(sender, e);

                    // Any value other than 1 or -1, including 0 from a blank line, becomes 1, so
                    // only 1 or -1 remain afterwards.
                    if (Flip != 1 && Flip != -1) Flip = 1;
                    if (Mirror != 1 && Mirror != -1) Mirror = 1;

                    // A stored number of 0.0001 or less, including the 0 left by a failed parse,
                    // blanks LatCode[0]; the diameter selection at the end then calls
                    // N150mm_Click.
                    if (Lat <= 0.0001) LatCode[0] = ' ';

                }
            }
            else if (File.Exists("helioviewersettings_v2_2.txt") && !File.Exists("helioviewersettings_v2_3.txt"))
            {
                //Set defaults for missing settings

                string line;
                // The v2_2 layout matches v2_3 up to AreaType2 but then goes straight to
                // LogFileMessageBoxStatus, 37 lines in all, with the same parsing rules and
                // failure behaviour.
                using (StreamReader file = new StreamReader("helioviewersettings_v2_2.txt"))
                {
                    line = file.ReadLine();
                    WelcomeChecked = Convert.ToBoolean(line);
                    line = file.ReadLine();
                    Flip = Convert.ToInt16(line);
                    line = file.ReadLine();
                    Mirror = Convert.ToInt16(line);
                    line = file.ReadLine();
                    LatCode[0] = Convert.ToChar(line.Substring(0, 1));
                    LatCode[1] = Convert.ToChar(line.Substring(1, 1));
                    line = file.ReadLine();
                    double.TryParse(line, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out Lat);
                    line = file.ReadLine();
                    DateFormat[0] = Convert.ToChar(line.Substring(0, 1));
                    line = file.ReadLine();
                    String[] substrings = line.Split(' ');
                    SDateTimePos[0] = Convert.ToInt16(substrings[0]);
                    SDateTimePos[1] = Convert.ToInt16(substrings[1]);
                    SDateTimePos[2] = Convert.ToInt16(substrings[2]);
                    SDateTimePos[3] = Convert.ToInt16(substrings[3]);
                    SDateTimePos[4] = Convert.ToInt16(substrings[4]);
                    SDateTimePos[5] = Convert.ToInt16(substrings[5]);
                    line = file.ReadLine();
                    substrings = line.Split(' ');
                    LDateTimePos[0] = Convert.ToInt16(substrings[0]);
                    LDateTimePos[1] = Convert.ToInt16(substrings[1]);
                    LDateTimePos[2] = Convert.ToInt16(substrings[2]);
                    LDateTimePos[3] = Convert.ToInt16(substrings[3]);
                    LDateTimePos[4] = Convert.ToInt16(substrings[4]);
                    LDateTimePos[5] = Convert.ToInt16(substrings[5]);
                    line = file.ReadLine();
                    DiameterCode[0] = Convert.ToChar(line.Substring(0, 1));
                    DiameterCode[1] = Convert.ToChar(line.Substring(1, 1));
                    line = file.ReadLine();
                    substrings = line.Split(' ');
                    double.TryParse(substrings[0], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out Observer.Lat);
                    double.TryParse(substrings[1], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out Observer.Long);
                    line = file.ReadLine();
                    NESWPoints = Convert.ToBoolean(line);
                    line = file.ReadLine();
                    CentralMeridian = Convert.ToBoolean(line);
                    line = file.ReadLine();
                    Equator = Convert.ToBoolean(line);
                    line = file.ReadLine();
                    LatLines = Convert.ToBoolean(line);
                    line = file.ReadLine();
                    LongLines = Convert.ToBoolean(line);
                    line = file.ReadLine();
                    substrings = line.Split(' ');
                    Rotation.Carrington = Convert.ToBoolean(substrings[0]);
                    Rotation.CarrColour = substrings[1];
                    Rotation.CarrLabel = Convert.ToBoolean(substrings[2]);
                    line = file.ReadLine();
                    substrings = line.Split(' ');
                    Rotation.Differential = Convert.ToBoolean(substrings[0]);
                    Rotation.DiffColour = substrings[1];
                    Rotation.DiffLabel = Convert.ToBoolean(substrings[2]);
                    line = file.ReadLine();
                    sunspotChecked = Convert.ToBoolean(line);
                    line = file.ReadLine();
                    pointsChecked = Convert.ToBoolean(line);
                    line = file.ReadLine();
                    circleChecked = Convert.ToBoolean(line);
                    line = file.ReadLine();
                    SRS.Colour1 = Convert.ToString(line);
                    line = file.ReadLine();
                    SRSFileNameLabel.Checked = Convert.ToBoolean(line);
                    line = file.ReadLine();
                    LongitudeArc1.Checked = Convert.ToBoolean(line);
                    line = file.ReadLine();
                    SpotInMiddle1.Checked = Convert.ToBoolean(line);
                    line = file.ReadLine();
                    Distance.Colour1 = Convert.ToString(line);
                    line = file.ReadLine();
                    Distance.Colour2 = Convert.ToString(line);
                    line = file.ReadLine();
                    orientationDisk = Convert.ToInt16(line);
                    line = file.ReadLine();
                    LatLongSpacingStatus = Convert.ToInt16(line);
                    line = file.ReadLine();
                    PrecisionRAStatus = Convert.ToInt16(line);
                    line = file.ReadLine();
                    PrecisionDecStatus = Convert.ToInt16(line);
                    line = file.ReadLine();
                    PrecisionAltAziStatus = Convert.ToInt16(line);
                    line = file.ReadLine();
                    PrecisionBLPStatus = Convert.ToInt16(line);
                    line = file.ReadLine();
                    PrecisionDiaStatus = Convert.ToInt16(line);
                    line = file.ReadLine();
                    PrecisionLLStatus = Convert.ToInt16(line);
                    line = file.ReadLine();
                    PrecisionAreaStatus = Convert.ToInt16(line);
                    line = file.ReadLine();
                    AreaType2 = Convert.ToBoolean(line);
                    line = file.ReadLine();
                    LogFileMessageBoxStatus = Convert.ToInt16(line);

                    // Same welcome call and Flip, Mirror and Lat checks as in the v2_3 branch.
                    if (!WelcomeChecked) welcomeToolStripMenuItem_Click(sender, e);

                    if (Flip != 1 && Flip != -1) Flip = 1;
                    if (Mirror != 1 && Mirror != -1) Mirror = 1;

                    if (Lat <= 0.0001) LatCode[0] = ' ';

                }
                // Set after the using block because v2_2 files carry no image resize or image file
                // type lines.
                ImageResize = 1;
                imageFileType = 1;
            }
            else
            {
                //Set defaults for missing settings

                WelcomeChecked = false;
                // With no settings file the welcome handler always runs, since WelcomeChecked has
                // just been set to false.
                welcomeToolStripMenuItem_Click(sender, e);
                Flip = 1;
                Mirror = 1;
                LatCode[0] = ' ';
                // With LatCode[0] blank, the final diameter selection calls N150mm_Click; the 150
                // itself is never compared on this path because the blank code is checked first.
                Lat = 150;
                DateFormat[0] = 'l';
                // Same six-slot arrays that the settings file fills from its two position lines.
                LDateTimePos[0] = 29;
                LDateTimePos[1] = 140;
                LDateTimePos[2] = 200;
                LDateTimePos[3] = 72;
                LDateTimePos[4] = 278;
                LDateTimePos[5] = 19;
                SDateTimePos[0] = 60;
                SDateTimePos[1] = 75;
                SDateTimePos[2] = 180;
                SDateTimePos[3] = 72;
                SDateTimePos[4] = 258;
                SDateTimePos[5] = 19;
                // Only DiameterCode[0] is set; 'm' leads to by1MmToolStripMenuItem_Click near the
                // end of the method.
                DiameterCode[0] = 'm';
                Observer.Lat = 51.5;
                Observer.Long = 0.5;
                NESWPoints = true;
                CentralMeridian = true;
                Equator = true;
                LatLines = false;
                LongLines = false;
                Rotation.Carrington = false;
                Rotation.Differential = false;
                Rotation.CarrColour = "Black";
                Rotation.DiffColour = "Black";
                Rotation.CarrLabel = false;
                Rotation.DiffLabel = false;
                sunspotChecked = true;
                // The points and circle items are disabled and re-ticked again after this branch,
                // whichever settings source ran.
                pointsToolStripMenuItem.Checked = false;
                pointsToolStripMenuItem.Enabled = false;
                pointsChecked = false;
                circleToolStripMenuItem.Checked = false;
                circleChecked = false;
                circleToolStripMenuItem.Enabled = false;
                SRS.Colour1 = "Black";
                SRSFileNameLabel.Checked = false;
                LongitudeArc1.Checked = true;
                GreatCircle1.Checked = false;
                SpotInMiddle1.Checked = true;
                Distance.SpotMiddle = true;
                Distance.Colour1 = "Blue";
                Distance.Colour2 = "Red";
                // The three disk orientation items are ticked directly here; orientationDisk stays
                // 1, so the later orientation check sets the same state.
                DiskOrientation1.Checked = true;
                DiskOrientation2.Checked = false;
                DiskOrientation3.Checked = false;
                LatLongSpacingStatus = 1;
                PrecisionRAStatus = 3;
                PrecisionDecStatus = 3;
                PrecisionAltAziStatus = 2;
                PrecisionBLPStatus = 2;
                PrecisionDiaStatus = 2;
                PrecisionLLStatus = 1;
                PrecisionAreaStatus = 1;
                // DiskDiameter is assigned only on this path.
                DiskDiameter = 150;
                AreaType2 = true;
                ImageResize = 1;
                imageFileType = 1;
                LogFileMessageBoxStatus = 0;
            }




            // Position fields start at zero on every load, whichever settings path ran.
            XSunspotPos = 0;
            YSunspotPos = 0;
            XPPos = 0;
            YPPos = 0;
            // Millimetres in one inch, exact by definition.
            InchTomm = 25.4;

            // Log file and SRS state always start closed with their dependent menu items disabled;
            // the points and circle items are disabled as well but keep a tick that matches the
            // saved flag.
            LogFileOpen = false;
            addToLogfileToolStripMenuItem.Enabled = false;
            pointsToolStripMenuItem.Enabled = false;
            if (pointsChecked) pointsToolStripMenuItem.Checked = true;
            else pointsToolStripMenuItem.Checked = false;
            circleToolStripMenuItem.Enabled = false;
            if (circleChecked) circleToolStripMenuItem.Checked = true;
            else circleToolStripMenuItem.Checked = false;
            closeImageToolStripMenuItem.Enabled = false;
            SRSOpen = false;

            // Integer division places the pickers near the middle of groupBox1: with Height 65 and
            // a picker 20 pixels high, Top is 32 - 6 = 26. UTCaption sits 3 pixels lower.
            datePicker.Top = groupBox1.Height / 2 - datePicker.Height / 3;
            datePicker.Left = 30;
            datePicker.Width = 138;
            AdjustDate = false;                     //Allow the program to initialise the screen display
            AdjustDateStartYear = false;            //without invoking ReSearchHelioData
            AdjustDateEndYear = false;
            // AdjustTime also starts false; it is set to true only just before the time picker is
            // moved to noon at the end.
            AdjustTime = false;
            timePicker.Top = groupBox1.Height / 2 - timePicker.Height / 3;
            // timePicker follows 30 pixels after datePicker's right edge and UTCaption 10 after
            // timePicker, so each width set here feeds the next Left.
            timePicker.Left = datePicker.Right + 30;
            timePicker.Width = 70;
            UTCaption.Top = groupBox1.Height / 2 - timePicker.Height / 3 + 3;
            UTCaption.Left = timePicker.Right + 10;
            // 'l' selects long date format. Any other character selects short format. Its saved
            // layout replaces the fixed positions above; the Top values stay.
            if (DateFormat[0] == 'l') longDate_Click(sender, e);
            else shortDate_Click(sender, e);

            // The year taken here becomes HelioFileYear below and decides which year of solar data
            // is loaded.
            ObservData.Year = datePicker.Value.Year;
            ObservData.Month = datePicker.Value.Month;
            ObservData.Day = datePicker.Value.Day;
            ObservData.Hour = timePicker.Value.Hour;
            ObservData.Min = timePicker.Value.Minute;
            ObservData.Sec = timePicker.Value.Second;

            // The sunspot item is ticked when the saved flag is set, and also when either rotation
            // overlay is on. Example: sunspotChecked false with Rotation.Carrington true still
            // ticks Sunspot1.
            if (sunspotChecked) Sunspot1.Checked = true;
            else
            {
                Sunspot1.Checked = false;
                if (Rotation.Carrington == true || Rotation.Differential == true) Sunspot1.Checked = true;
            }
            if (NESWPoints) NESWPoints1.Checked = true;
            else NESWPoints1.Checked = false;
            if (CentralMeridian) CentralMeridian1.Checked = true;
            else CentralMeridian1.Checked = false;
            if (Equator) Equator1.Checked = true;
            else Equator1.Checked = false;
            if (LatLines) LatLines1.Checked = true;
            else LatLines1.Checked = false;
            if (LongLines) LongLines1.Checked = true;
            else LongLines1.Checked = false;
            if (Rotation.Carrington) carringtonToolStripMenuItem.Checked = true;
            else carringtonToolStripMenuItem.Checked = false;
            if (Rotation.Differential) differentialToolStripMenuItem.Checked = true;
            else differentialToolStripMenuItem.Checked = false;

            // LongCarrFlag is cleared on every load; it is not part of the saved settings.
            Rotation.LongCarrFlag = false;
            // Each colour string is compared case-sensitively against five names and ticks one of
            // the five items; a string matching none, such as red in lower case or an empty value,
            // leaves all five items as they were.
            if (Rotation.CarrColour == "Black")
            {
                blackToolStripMenuItem.Checked = true;
                redToolStripMenuItem.Checked = false;
                greenToolStripMenuItem.Checked = false;
                blueToolStripMenuItem.Checked = false;
                whiteToolStripMenuItem.Checked = false;
            }
            if (Rotation.CarrColour == "Red")
            {
                blackToolStripMenuItem.Checked = false;
                redToolStripMenuItem.Checked = true;
                greenToolStripMenuItem.Checked = false;
                blueToolStripMenuItem.Checked = false;
                whiteToolStripMenuItem.Checked = false;
            }
            if (Rotation.CarrColour == "Green")
            {
                blackToolStripMenuItem.Checked = false;
                redToolStripMenuItem.Checked = false;
                greenToolStripMenuItem.Checked = true;
                blueToolStripMenuItem.Checked = false;
                whiteToolStripMenuItem.Checked = false;
            }
            if (Rotation.CarrColour == "Blue")
            {
                blackToolStripMenuItem.Checked = false;
                redToolStripMenuItem.Checked = false;
                greenToolStripMenuItem.Checked = false;
                blueToolStripMenuItem.Checked = true;
                whiteToolStripMenuItem.Checked = false;
            }
            if (Rotation.CarrColour == "White")
            {
                blackToolStripMenuItem.Checked = false;
                redToolStripMenuItem.Checked = false;
                greenToolStripMenuItem.Checked = false;
                blueToolStripMenuItem.Checked = false;
                whiteToolStripMenuItem.Checked = true;
            }
            if (Rotation.CarrLabel) labelToolStripMenuItem1.Checked = true;
            else labelToolStripMenuItem1.Checked = false;
            // Same five-way match for the differential colour, on the items suffixed 1.
            if (Rotation.DiffColour == "Black")
            {
                blackToolStripMenuItem1.Checked = true;
                redToolStripMenuItem1.Checked = false;
                greenToolStripMenuItem1.Checked = false;
                blueToolStripMenuItem1.Checked = false;
                whiteToolStripMenuItem1.Checked = false;
            }
            if (Rotation.DiffColour == "Red")
            {
                blackToolStripMenuItem1.Checked = false;
                redToolStripMenuItem1.Checked = true;
                greenToolStripMenuItem1.Checked = false;
                blueToolStripMenuItem1.Checked = false;
                whiteToolStripMenuItem1.Checked = false;
            }
            if (Rotation.DiffColour == "Green")
            {
                blackToolStripMenuItem1.Checked = false;
                redToolStripMenuItem1.Checked = false;
                greenToolStripMenuItem1.Checked = true;
                blueToolStripMenuItem1.Checked = false;
                whiteToolStripMenuItem1.Checked = false;
            }
            if (Rotation.DiffColour == "Blue")
            {
                blackToolStripMenuItem1.Checked = false;
                redToolStripMenuItem1.Checked = false;
                greenToolStripMenuItem1.Checked = false;
                blueToolStripMenuItem1.Checked = true;
                whiteToolStripMenuItem1.Checked = false;
            }
            if (Rotation.DiffColour == "White")
            {
                blackToolStripMenuItem1.Checked = false;
                redToolStripMenuItem1.Checked = false;
                greenToolStripMenuItem1.Checked = false;
                blueToolStripMenuItem1.Checked = false;
                whiteToolStripMenuItem1.Checked = true;
            }
            if (Rotation.DiffLabel) labelToolStripMenuItem2.Checked = true;
            else labelToolStripMenuItem2.Checked = false;
            // GreatCircle1 is set to the opposite of LongitudeArc1, so exactly one of the two is
            // ticked.
            if (LongitudeArc1.Checked) GreatCircle1.Checked = false;
            else GreatCircle1.Checked = true;
            // Distance.SpotMiddle follows the SpotInMiddle1 tick restored from the settings or the
            // defaults.
            if (SpotInMiddle1.Checked) Distance.SpotMiddle = true;
            else Distance.SpotMiddle = false;
            // Distance.Colour1 drives the items suffixed 4 and Distance.Colour2 those suffixed 5,
            // using the same case-sensitive five-name match.
            if (Distance.Colour1 == "Black")
            {
                blackToolStripMenuItem4.Checked = true;
                redToolStripMenuItem4.Checked = false;
                greenToolStripMenuItem4.Checked = false;
                blueToolStripMenuItem4.Checked = false;
                whiteToolStripMenuItem4.Checked = false;
            }
            if (Distance.Colour1 == "Red")
            {
                blackToolStripMenuItem4.Checked = false;
                redToolStripMenuItem4.Checked = true;
                greenToolStripMenuItem4.Checked = false;
                blueToolStripMenuItem4.Checked = false;
                whiteToolStripMenuItem4.Checked = false;
            }
            if (Distance.Colour1 == "Green")
            {
                blackToolStripMenuItem4.Checked = false;
                redToolStripMenuItem4.Checked = false;
                greenToolStripMenuItem4.Checked = true;
                blueToolStripMenuItem4.Checked = false;
                whiteToolStripMenuItem4.Checked = false;
            }
            if (Distance.Colour1 == "Blue")
            {
                blackToolStripMenuItem4.Checked = false;
                redToolStripMenuItem4.Checked = false;
                greenToolStripMenuItem4.Checked = false;
                blueToolStripMenuItem4.Checked = true;
                whiteToolStripMenuItem4.Checked = false;
            }
            if (Distance.Colour1 == "White")
            {
                blackToolStripMenuItem4.Checked = false;
                redToolStripMenuItem4.Checked = false;
                greenToolStripMenuItem4.Checked = false;
                blueToolStripMenuItem4.Checked = false;
                whiteToolStripMenuItem4.Checked = true;
            }
            if (Distance.Colour2 == "Black")
            {
                blackToolStripMenuItem5.Checked = true;
                redToolStripMenuItem5.Checked = false;
                greenToolStripMenuItem5.Checked = false;
                blueToolStripMenuItem5.Checked = false;
                whiteToolStripMenuItem5.Checked = false;
            }
            if (Distance.Colour2 == "Red")
            {
                blackToolStripMenuItem5.Checked = false;
                redToolStripMenuItem5.Checked = true;
                greenToolStripMenuItem5.Checked = false;
                blueToolStripMenuItem5.Checked = false;
                whiteToolStripMenuItem5.Checked = false;
            }
            if (Distance.Colour2 == "Green")
            {
                blackToolStripMenuItem5.Checked = false;
                redToolStripMenuItem5.Checked = false;
                greenToolStripMenuItem5.Checked = true;
                blueToolStripMenuItem5.Checked = false;
                whiteToolStripMenuItem5.Checked = false;
            }
            if (Distance.Colour2 == "Blue")
            {
                blackToolStripMenuItem5.Checked = false;
                redToolStripMenuItem5.Checked = false;
                greenToolStripMenuItem5.Checked = false;
                blueToolStripMenuItem5.Checked = true;
                whiteToolStripMenuItem5.Checked = false;
            }
            if (Distance.Colour2 == "White")
            {
                blackToolStripMenuItem5.Checked = false;
                redToolStripMenuItem5.Checked = false;
                greenToolStripMenuItem5.Checked = false;
                blueToolStripMenuItem5.Checked = false;
                whiteToolStripMenuItem5.Checked = true;
            }

            //Initialise SRS variables
            SRS.Number = new string[250]; ;
            // SRS holds parallel arrays of 250 entries each, so an index from 0 to 249 addresses
            // one entry across Number, Lat, Long, L0, Area and Type. They are reallocated and
            // cleared on every load.
            SRS.Lat = new Double[250]; ;
            SRS.Long = new Double[250]; ;
            SRS.L0 = new Double[250]; ;
            SRS.Area = new int[250]; ;
            SRS.Type = new string[250]; ;
            // Strings are set to empty rather than left at the null a new string array holds, so
            // code reading unused entries sees empty text.
            for (int i = 0; i < 250; i++)
            {
                SRS.Number[i] = "";
                SRS.Lat[i] = 0;
                SRS.Long[i] = 0;
                SRS.L0[i] = 0;
                SRS.Area[i] = 0;
                SRS.Type[i] = "";
            }
            // SRS.Colour1 ticks the items suffixed 3 and is also copied into SRS.Colour2 with the
            // items suffixed 2, so both SRS colours start the same. If Colour1 matches none of the
            // five names, Colour2 keeps whatever value it had.
            if (SRS.Colour1 == "Black")
            {
                blackToolStripMenuItem3.Checked = true;
                redToolStripMenuItem3.Checked = false;
                greenToolStripMenuItem3.Checked = false;
                blueToolStripMenuItem3.Checked = false;
                whiteToolStripMenuItem3.Checked = false;
                SRS.Colour2 = "Black";
                blackToolStripMenuItem2.Checked = true;
                redToolStripMenuItem2.Checked = false;
                greenToolStripMenuItem2.Checked = false;
                blueToolStripMenuItem2.Checked = false;
                whiteToolStripMenuItem2.Checked = false;
            }
            if (SRS.Colour1 == "Red")
            {
                blackToolStripMenuItem3.Checked = false;
                redToolStripMenuItem3.Checked = true;
                greenToolStripMenuItem3.Checked = false;
                blueToolStripMenuItem3.Checked = false;
                whiteToolStripMenuItem3.Checked = false;
                SRS.Colour2 = "Red";
                blackToolStripMenuItem2.Checked = false;
                redToolStripMenuItem2.Checked = true;
                greenToolStripMenuItem2.Checked = false;
                blueToolStripMenuItem2.Checked = false;
                whiteToolStripMenuItem2.Checked = false;
            }
            if (SRS.Colour1 == "Green")
            {
                blackToolStripMenuItem3.Checked = false;
                redToolStripMenuItem3.Checked = false;
                greenToolStripMenuItem3.Checked = true;
                blueToolStripMenuItem3.Checked = false;
                whiteToolStripMenuItem3.Checked = false;
                SRS.Colour2 = "Green";
                blackToolStripMenuItem2.Checked = false;
                redToolStripMenuItem2.Checked = false;
                greenToolStripMenuItem2.Checked = true;
                blueToolStripMenuItem2.Checked = false;
                whiteToolStripMenuItem2.Checked = false;
            }
            if (SRS.Colour1 == "Blue")
            {
                blackToolStripMenuItem3.Checked = false;
                redToolStripMenuItem3.Checked = false;
                greenToolStripMenuItem3.Checked = false;
                blueToolStripMenuItem3.Checked = true;
                whiteToolStripMenuItem3.Checked = false;
                SRS.Colour2 = "Blue";
                blackToolStripMenuItem2.Checked = false;
                redToolStripMenuItem2.Checked = false;
                greenToolStripMenuItem2.Checked = false;
                blueToolStripMenuItem2.Checked = true;
                whiteToolStripMenuItem2.Checked = false;
            }
            if (SRS.Colour1 == "White")
            {
                blackToolStripMenuItem3.Checked = false;
                redToolStripMenuItem3.Checked = false;
                greenToolStripMenuItem3.Checked = false;
                blueToolStripMenuItem3.Checked = false;
                whiteToolStripMenuItem3.Checked = true;
                SRS.Colour2 = "White";
                blackToolStripMenuItem2.Checked = false;
                redToolStripMenuItem2.Checked = false;
                greenToolStripMenuItem2.Checked = false;
                blueToolStripMenuItem2.Checked = false;
                whiteToolStripMenuItem2.Checked = true;
            }
            // SRSFileNameLabel2 follows the tick restored onto SRSFileNameLabel.
            if (SRSFileNameLabel.Checked) SRSFileNameLabel2.Checked = true;
            else SRSFileNameLabel2.Checked = false;
            // Flip and Mirror are ticked when reversed (-1), as their handlers tick them.
            flipToolStripMenuItem.Checked = (Flip == -1);
            mirrorToolStripMenuItem.Checked = (Mirror == -1);
            // Values other than 1, 2 or 3 tick none of the three orientation items here.
            if (orientationDisk == 1)
            {
                DiskOrientation1.Checked = true;
                DiskOrientation2.Checked = false;
                DiskOrientation3.Checked = false;
            }
            else if (orientationDisk == 2)
            {
                DiskOrientation1.Checked = false;
                DiskOrientation2.Checked = true;
                DiskOrientation3.Checked = false;
            }
            else if (orientationDisk == 3)
            {
                DiskOrientation1.Checked = false;
                DiskOrientation2.Checked = false;
                DiskOrientation3.Checked = true;
            }
            // Each three-way status picks one item by value: 1 the first, 2 the second, anything
            // else the last. Example: a status of 0 from a blank line ticks LatLongSpacing5.
            if (LatLongSpacingStatus == 1) LatLongSpacing20.Checked = true;
            else if (LatLongSpacingStatus == 2) LatLongSpacing10.Checked = true;
            else LatLongSpacing5.Checked = true;
            if (PrecisionRAStatus == 1) PrecisionRA1.Checked = true;
            else if (PrecisionRAStatus == 2) PrecisionRA2.Checked = true;
            else PrecisionRA3.Checked = true;
            if (PrecisionDecStatus == 1) PrecisionDec1.Checked = true;
            else if (PrecisionDecStatus == 2) PrecisionDec2.Checked = true;
            else PrecisionDec3.Checked = true;
            if (PrecisionAltAziStatus == 1) PrecisionAltAzi1.Checked = true;
            else if (PrecisionAltAziStatus == 2) PrecisionAltAzi2.Checked = true;
            else PrecisionAltAzi3.Checked = true;
            // Two-option statuses: 1 ticks the first item and any other value the second.
            if (PrecisionBLPStatus == 1) PrecisionBLP1.Checked = true;
            else PrecisionBLP2.Checked = true;
            if (PrecisionDiaStatus == 1) PrecisionDia1.Checked = true;
            else PrecisionDia2.Checked = true;
            if (PrecisionLLStatus == 1) PrecisionLL1.Checked = true;
            else PrecisionLL2.Checked = true;
            if (PrecisionAreaStatus == 1) PrecisionArea1.Checked = true;
            else PrecisionArea2.Checked = true;
            // AreaType2 true ticks correctedAreaToolStripMenuItem and false ticks
            // projCorrAreaToolStripMenuItem; the same flag chooses the area column layout further
            // down.
            if (AreaType2)
            {
                correctedAreaToolStripMenuItem.Checked = true;
                projCorrAreaToolStripMenuItem.Checked = false;
            }
            else
            {
                correctedAreaToolStripMenuItem.Checked = false;
                projCorrAreaToolStripMenuItem.Checked = true;
            }

            // 1 means original size, 2 reduce by 2 and 3 reduce by 3. Any other value, including 0
            // from a blank line, selects reduce by 4.
            if (ImageResize == 1)
            {
                originalx1ToolStripMenuItem.Checked = true;
                reduce2ToolStripMenuItem.Checked = false;
                reduce4ToolStripMenuItem.Checked = false;
            }
            else if (ImageResize == 2)
            {
                originalx1ToolStripMenuItem.Checked = false;
                reduce2ToolStripMenuItem.Checked = true;
                reduce4ToolStripMenuItem.Checked = false;
            }
            else if (ImageResize == 3)
            {
                originalx1ToolStripMenuItem.Checked = false;
                reduce2ToolStripMenuItem.Checked = false;
                reduce3ToolStripMenuItem.Checked = true;
                reduce4ToolStripMenuItem.Checked = false;
            }
            else
            {
                originalx1ToolStripMenuItem.Checked = false;
                reduce2ToolStripMenuItem.Checked = false;
                reduce4ToolStripMenuItem.Checked = true;
            }

            // A status of 0 ticks logfileMessageBox; any other value leaves it unticked.
            if (LogFileMessageBoxStatus == 0) logfileMessageBox.Checked = true;
            else logfileMessageBox.Checked = false;

            // Solar data is loaded for the picker's year, with HelioDataNum passed by ref so
            // LoadHelioData can change it. SearchHelioData then takes the date, the observer
            // position restored above, the loaded data and that year to produce HelioParams.
            HelioFileYear = ObservData.Year;
            HelioData = Heliofunctions.LoadHelioData(HelioFileYear, ref HelioDataNum);
            HelioParams = Heliofunctions.SearchHelioData(ObservData, Observer, HelioData, HelioFileYear);
  
            // A blank LatCode[0] calls N150mm_Click whatever Lat holds. With 'm', Lat of 100, 125
            // or 150 calls the matching preset and any other value is written to DiamBox before
            // Othermm_Click; 'i' works the same way with 4, 5 and 6. Example: code 'i' with 4.5
            // puts 4.5 in DiamBox and calls Otherin_Click. Any other first character calls none of
            // these handlers.
            if (LatCode[0] == ' ') N150mm_Click(sender, e);
            else if (LatCode[0] == 'm')
            {
                if (Lat == 100) N100mm_Click(sender, e);
                else if (Lat == 125) N125mm_Click(sender, e);
                else if (Lat == 150) N150mm_Click(sender, e);
                else
                {
                    DiamBox.Text = Convert.ToString(Lat);
                    Othermm_Click(sender, e);
                }
            }
            else if (LatCode[0] == 'i')
            {
                if (Lat == 4) N4in_Click(sender, e);
                else if (Lat == 5) N5in_Click(sender, e);
                else if (Lat == 6) N6in_Click(sender, e);
                else
                {
                    DiamBox.Text = Convert.ToString(Lat);
                    Otherin_Click(sender, e);
                }
            }
            // AreaType2 true gives one Area column between Long and CR and hides the second and
            // third area boxes; false shows three columns, PArea, Rho and CArea, each label placed
            // 7 pixels after the previous label's right edge. Only the labels get new Left values;
            // the boxes keep their designer Left and move only vertically.
            if (AreaType2)
            {
                Latlabel1.Left = 28;
                Latlabel1.Top = 18;
                LatBox1.Top = 38;
                Longlabel1.Top = Latlabel1.Top;
                Longlabel1.Left = Latlabel1.Right + 20;
                LongBox1.Top = LatBox1.Top;
                Arealabel1.Top = Latlabel1.Top;
                Arealabel1.Left = Longlabel1.Right + 31;
                Arealabel1.Text = "Area";
                AreaBox1.Top = LongBox1.Top;
                CRlabel1.Top = Latlabel1.Top;
                CRlabel1.Left = Arealabel1.Right + 17;
                CRBox1.Top = LongBox1.Top;

                Arealabel2.Visible = false;
                AreaBox2.Visible = false;
                Arealabel3.Visible = false;
                AreaBox3.Visible = false;
            }
            else
            {
                Latlabel1.Left = 8;
                Latlabel1.Top = 18;
                LatBox1.Top = 38;
                Longlabel1.Top = Latlabel1.Top;
                Longlabel1.Left = Latlabel1.Right + 7;
                LongBox1.Top = LatBox1.Top;

                Arealabel1.Top = Latlabel1.Top;
                Arealabel1.Left = Longlabel1.Right + 7;
                AreaBox1.Top = LongBox1.Top;
                Arealabel1.Text = "PArea";
                Arealabel2.Top = Latlabel1.Top;
                Arealabel2.Left = Arealabel1.Right + 7;
                AreaBox2.Top = LongBox1.Top;
                Arealabel2.Text = "Rho";
                Arealabel2.Visible = true;
                AreaBox2.Visible = true;

                Arealabel3.Top = Latlabel1.Top;
                Arealabel3.Left = Arealabel2.Right + 7;
                AreaBox3.Top = LongBox1.Top;
                Arealabel3.Text = "CArea";
                Arealabel3.Visible = true;
                AreaBox3.Visible = true;

                CRlabel1.Top = Latlabel1.Top;
                CRlabel1.Left = Arealabel3.Right + 7;
                CRBox1.Top = LongBox1.Top;
            }
            // Sunspot coordinates start at 0 and are shown with one decimal place, as 0.0.
            SunspotCoord.XCoord = 0;
            SunspotCoord.YCoord = 0;
            XCoordBox.Text = SunspotCoord.XCoord.ToString("0.0");
            YCoordBox.Text = SunspotCoord.YCoord.ToString("0.0");
            ObserverLatBox.Text = Convert.ToString(Observer.Lat);
            ObserverLongBox.Text = Convert.ToString(Observer.Long);
            SizeBox.Text = "0.0";
            // Only DiameterCode[0] equal to 'm' picks the millimetre handler; any other character
            // picks the inch handler.
            if (DiameterCode[0] == 'm') by1MmToolStripMenuItem_Click(sender, e);
            else inBy125InToolStripMenuItem_Click(sender, e);

            // The ObservData copy and the solar-data search above have already used the pickers'
            // earlier values. AdjustTime keeps the jump from the clock's time to 12:00:00 from
            // being taken as a step past a minute or hour boundary; the handler clears it.
            AdjustTime = true;
            // The noon value keeps the date from ObservData, so only the time of day changes.
            timePicker.Value = new DateTime(ObservData.Year, ObservData.Month, ObservData.Day, 12, 0, 0);
            // The solar parameters and the sunspot latitude and longitude are computed and shown
            // only now, after every setting, preset and the noon time have been applied.
            DisplaySolarParams();
            CalcLatLong();
            DisplayLatLong();
            // The separation state is reset, with SecondClick false and all four numbers at -999,
            // before DisplaySeparationParams shows it.
            Distance.SecondClick = false;
            Distance.LengthDeg = -999;
            Distance.LengthKm = -999;
            Distance.B1 = -999;
            Distance.B2 = -999;
            DisplaySeparationParams();
        }
    }
}
