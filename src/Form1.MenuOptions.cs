/*
 * Handles the form's menu commands for solar region summaries, the coordinate grid, the area
 * readout and image reduction. Loading builds a dated file name under a year folder, scans the
 * text file for its header and column-title lines, and parses each region row into the parallel
 * SRS arrays, with SRS.NGroups as the row count. SRSOpen and the checkmarks on
 * SolarRegionSummary1, LoadSRS1 and LoadSRS2 are shared state: the toggle handler only shows or
 * hides an overlay once SRSOpen is set, and otherwise passes the click to LoadSRS1_Click. The two
 * area handlers rebuild the latitude, longitude, area and CR readout from SunspotCoord, then call
 * CalcDisplayArea.
 */
namespace HelioViewer
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Globalization;
    using System.IO;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Loads the summary file for the date in datePicker, fills SRS and SRSDate, then redraws
        /// the overlay and any arc. The steps run in order: build the file name, rebuild the year
        /// folder, find the header, find the column titles, then read rows until the trailer line.
        /// </summary>
        private void LoadSRS2_click(Object sender, System.EventArgs e)
        {
            // When LoadSRS1 is checked, control first goes through the toggle handler. With
            // SRSOpen and the overlay showing, that handler hides the overlay and clears both load
            // checkmarks. LoadSRS1 is cleared here in every case.
            if (LoadSRS1.Checked)
            {
                SolarRegionSummary1_Click(sender, e);
                LoadSRS1.Checked = false;
            }
            // The date comes from the picker, not from any loaded file, so the file name and the
            // year folder always follow what the user selected.
            int year = datePicker.Value.Year;
            int month = datePicker.Value.Month;
            int day = datePicker.Value.Day;
            // This builds the file name as year, month, day and "SRS.txt". Month and day are
            // zero-padded, so month 7 and day 5 become "07" and "05".
            if (month < 10)
            {
                SRS.FileName = Convert.ToString(year) + "0" + Convert.ToString(month);
            }
            else
            {
                SRS.FileName = Convert.ToString(year) + Convert.ToString(month);
            }
            if (day < 10)
            {
                SRS.FileName = SRS.FileName + "0" + Convert.ToString(day) + "SRS.txt";
            }
            else
            {
                SRS.FileName = SRS.FileName + Convert.ToString(day) + "SRS.txt";
            }
            // SRSDate gets the same calendar date with its time fields fixed at 24, 0 and 0. Its
            // Year is what later chooses the region-number rule in the row loop.
            SRSDate.Year = year;
            SRSDate.Month = month;
            SRSDate.Day = day;
            SRSDate.Hour = 24;
            SRSDate.Min = 0;
            SRSDate.Sec = 0;
            // SRS.Path must end in a four-digit year folder and a backslash. Those five characters
            // are cut off and replaced by the chosen year, so "...\2002\" becomes "...\2003\" for
            // a 2003 date. The path is rebuilt on every load, so it has to keep that ending. A
            // path of one to four characters makes Substring throw. With no SRS folder known yet
            // (an empty path), no file is looked for.
            if (SRS.Path != "")
            {
                SRS.Path = SRS.Path.Substring(0, SRS.Path.Length - 5);
                SRS.Path = SRS.Path + Convert.ToString(year) + "\\";
            }
            string tempstr;
            // The file is opened only when a folder is known and the file exists. Otherwise the
            // else branch shows a message and sets NGroups to 0, and the arrays keep their old
            // contents.
            if (SRS.Path != "" && File.Exists(SRS.Path + SRS.FileName))
            {
                // The false argument turns off byte-order-mark detection. The using block closes
                // the reader even if a parse step throws.
                using (StreamReader infile = new StreamReader(SRS.Path + SRS.FileName, false))
                {
                    // The checkmark and SRSOpen are set as soon as the file opens, before any line
                    // is parsed.
                    LoadSRS2.Checked = true;
                    SRSOpen = true;
                    tempstr = infile.ReadLine();
                    // Skips lines until one begins with ":Product". The file must contain such a
                    // line, and each line the test reaches must have at least eight characters.
                    while ((tempstr[0] != ':' || tempstr[1] != 'P' || tempstr[2] != 'r' || tempstr[3] != 'o'
                            || tempstr[4] != 'd' || tempstr[5] != 'u' || tempstr[6] != 'c') || (tempstr[7] != 't'))
                    {
                        tempstr = infile.ReadLine();
                        // A line of eight or fewer characters triggers one extra read, so the test
                        // at the loop head looks at the line after it.
                        int length = tempstr.Length;
                        if (length <= 8)
                        {
                            tempstr = infile.ReadLine();
                        }
                    }
                    // Moves on to the column-title line, which starts with "Nmbr" or "NMBR". The
                    // region rows follow directly after it.
                    while ((tempstr[0] != 'N' || tempstr[1] != 'm' || tempstr[2] != 'b' || tempstr[3] != 'r') && (tempstr[0] != 'N' || tempstr[1] != 'M' || tempstr[2] != 'B' || tempstr[3] != 'R'))
                    {
                        tempstr = infile.ReadLine();
                    }
                    tempstr = infile.ReadLine();
                    // A first row starting with "None", "NONE" or "none" means the file lists no
                    // regions, so the count stays at 0 and nothing is drawn from the arrays.
                    if (((tempstr.Substring(0, 4) == "None")) || ((tempstr.Substring(0, 4) == "NONE")) || (tempstr.Substring(0, 4) == "none"))
                    {
                        SRS.NGroups = 0;
                    }
                    else
                    {
                        SRS.NGroups = 0;
                        // Reads one region per line until a line starting with "IA. " appears, or
                        // until 30 rows have been stored. A row's index is NGroups - 1 after the
                        // increment, so the first row goes to slot 0.
                        while ((tempstr[0] != 'I' || tempstr[1] != 'A' || tempstr[2] != '.' || tempstr[3] != ' ') && SRS.NGroups < 30)
                        {
                            SRS.NGroups = SRS.NGroups + 1;
                            // The four-digit number is stored as it is for years before 2002 and
                            // gets a leading "1" for years after 2002. For example, "0123" in 2003
                            // becomes "10123".
                            if (SRSDate.Year < 2002)
                            {
                                SRS.Number[SRS.NGroups - 1] = tempstr.Substring(0, 4);
                            }
                            else
                            {
                                if (SRSDate.Year > 2002)
                                {
                                    SRS.Number[SRS.NGroups - 1] = "1" + tempstr.Substring(0, 4);
                                }
                                else
                                {
                                    SRS.Number[SRS.NGroups - 1] = tempstr.Substring(0, 4);
                                    // For 2002 only, numbers below 9000 get the prefix and the
                                    // rest stay as they are: "0012" becomes "10012", while "9950"
                                    // stays "9950".
                                    if (Convert.ToInt16(SRS.Number[SRS.NGroups - 1]) < 9000)
                                    {
                                        SRS.Number[SRS.NGroups - 1] = "1" + tempstr.Substring(0, 4);
                                    }
                                }
                            }
                            // Character 5 is the hemisphere letter, and characters 6–7 are the
                            // degrees. 'N' gives a positive value; any other letter gives a
                            // negative one, so "S12" becomes -12.
                            if (tempstr[5] == 'N')
                                SRS.Lat[SRS.NGroups - 1] = Convert.ToInt16(tempstr.Substring(6, 2));
                            else
                                SRS.Lat[SRS.NGroups - 1] = -1 * Convert.ToInt16(tempstr.Substring(6, 2));
                            // Long comes from the fixed columns 14–16 of the row.
                            SRS.Long[SRS.NGroups - 1] = Convert.ToInt16(tempstr.Substring(14, 3));
                            // L0 is Long adjusted by the two digits at columns 9–10: subtracted
                            // when column 8 is 'W', added otherwise. For example, Long 350 with
                            // E15 gives 365, which the wrap below turns into 5.
                            if (tempstr[8] == 'W')
                                SRS.L0[SRS.NGroups - 1] = SRS.Long[SRS.NGroups - 1] - Convert.ToInt16(tempstr.Substring(9, 2));
                            else
                                SRS.L0[SRS.NGroups - 1] = SRS.Long[SRS.NGroups - 1] + Convert.ToInt16(tempstr.Substring(9, 2));
                            // These two tests keep L0 within 0 to 360, not reaching 360. A single
                            // add or subtract is enough here, since the offset has only two
                            // digits: Long 10 with W20 gives -10, which becomes 350.
                            if (SRS.L0[SRS.NGroups - 1] >= 360.0)
                                SRS.L0[SRS.NGroups - 1] = SRS.L0[SRS.NGroups - 1] - 360.0;
                            if (SRS.L0[SRS.NGroups - 1] < 0)
                                SRS.L0[SRS.NGroups - 1] = SRS.L0[SRS.NGroups - 1] + 360.0;
                            // Area is read from columns 19–22 and the three-character type from
                            // columns 24–26. Every row must be at least 27 characters long.
                            SRS.Area[SRS.NGroups - 1] = Convert.ToInt16(tempstr.Substring(19, 4));
                            SRS.Type[SRS.NGroups - 1] = tempstr.Substring(24, 3);
                            // The next line is read at the end of the loop body, so the loop test
                            // always checks the line that has not been stored yet.
                            tempstr = infile.ReadLine();
                        }
                    }
                    // After parsing, the overlay is marked as shown. The sunspot view is redrawn
                    // first, but only when it is checked and pictureBox2 is visible, then the
                    // summary is drawn.
                    SolarRegionSummary1.Checked = true;
                    if ((Sunspot1.Checked) && (pictureBox2.Visible))
                        DisplaySunspot1();
                    DisplaySRS();
                    // Arcs are redrawn only when Arc1 or Arc2 is checked. GreatCircle1 chooses the
                    // great-circle or the longitude routine, and the visible picture box chooses
                    // the plain or the "1" variant.
                    if (Arc1.Checked || Arc2.Checked)
                    {
                        if (GreatCircle1.Checked)
                        {
                            if (pictureBox1.Visible)
                                DisplayArc();
                            else DisplayArc1();
                        }
                        else
                        {
                            if (pictureBox1.Visible)
                                DisplayLongArc();
                            else DisplayLongArc1();
                        }
                    }
                }
            }
            else
            {
                // This message also appears when no SRS folder is known yet, because an empty path
                // takes this branch too.
                string message = "Unable to find SRS file";
                string caption = "Solar Region Summary";
                MessageBox.Show(message, caption);
                SRS.NGroups = 0;
            }
        }

        /// <summary>
        /// Toggles the summary overlay when a file has been loaded. Before any load, the click goes
        /// on to LoadSRS1_Click.
        /// </summary>
        private void SolarRegionSummary1_Click(Object sender, System.EventArgs e)
        {
            if (SRSOpen)
            {
                // Hiding clears all three checkmarks and runs datePicker_ValueChanged again, and
                // only then redraws any checked arc.
                if (SolarRegionSummary1.Checked)
                {
                    SolarRegionSummary1.Checked = false;
                    LoadSRS1.Checked = false;
                    LoadSRS2.Checked = false;
                    datePicker_ValueChanged(sender, e);
                    if (Arc1.Checked || Arc2.Checked)
                    {
                        if (GreatCircle1.Checked)
                        {
                            if (pictureBox1.Visible)
                                DisplayArc();
                            else DisplayArc1();
                        }
                        else
                        {
                            if (pictureBox1.Visible)
                                DisplayLongArc();
                            else DisplayLongArc1();
                        }
                    }
                }
                else
                {
                    // Showing redraws arcs before calling DisplaySRS, which is the reverse of the
                    // order the load handler uses.
                    SolarRegionSummary1.Checked = true;
                    if (Arc1.Checked || Arc2.Checked)
                    {
                        if (GreatCircle1.Checked)
                        {
                            if (pictureBox1.Visible)
                                DisplayArc();
                            else DisplayArc1();
                        }
                        else
                        {
                            if (pictureBox1.Visible)
                                DisplayLongArc();
                            else DisplayLongArc1();
                        }
                    }
                    DisplaySRS();
                }
            }
            else LoadSRS1_Click(sender, e);
        }

        /// <summary>
        /// Toggles the file-name label option, keeping SRSFileNameLabel and SRSFileNameLabel2
        /// checked or cleared together. The date handler is then run again in both cases.
        /// </summary>
        private void SRSFileNameLabel_Click(Object sender, System.EventArgs e)
        {
            if (!SRSFileNameLabel.Checked)
            {
                SRSFileNameLabel.Checked = true;
                SRSFileNameLabel2.Checked = true;
                datePicker_ValueChanged(sender, e);
            }
            else
            {
                SRSFileNameLabel.Checked = false;
                SRSFileNameLabel2.Checked = false;
                datePicker_ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// Has the same body as the handler above. The new state is decided by
        /// SRSFileNameLabel.Checked alone, so both menu items flip together whichever one is
        /// clicked.
        /// </summary>
        private void SRSFileNameLabel2_Click(Object sender, System.EventArgs e)
        {
            if (!SRSFileNameLabel.Checked)
            {
                SRSFileNameLabel.Checked = true;
                SRSFileNameLabel2.Checked = true;
                datePicker_ValueChanged(sender, e);
            }
            else
            {
                SRSFileNameLabel.Checked = false;
                SRSFileNameLabel2.Checked = false;
                datePicker_ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// Sets LatLongSpacingStatus to 1 and makes the three spacing items behave as a radio
        /// group. Only the visible picture box is redrawn; with neither visible, just the stored
        /// status changes.
        /// </summary>
        private void LatLongSpacing20_Click(Object sender, System.EventArgs e)
        {
            LatLongSpacingStatus = 1;
            LatLongSpacing20.Checked = true;
            LatLongSpacing10.Checked = false;
            LatLongSpacing5.Checked = false;
            if (pictureBox1.Visible)
            {
                DisplayDiskImage();
            }
            else if (pictureBox2.Visible)
            {
                DisplayImage1LatLong();
            }
        }

        /// <summary>
        /// Spacing status 2 is kept together with its radio checkmark. The redraw works the same
        /// way as for status 1.
        /// </summary>
        private void LatLongSpacing10_Click(Object sender, System.EventArgs e)
        {
            LatLongSpacingStatus = 2;
            LatLongSpacing20.Checked = false;
            LatLongSpacing10.Checked = true;
            LatLongSpacing5.Checked = false;
            if (pictureBox1.Visible)
            {
                DisplayDiskImage();
            }
            else if (pictureBox2.Visible)
            {
                DisplayImage1LatLong();
            }
        }

        /// <summary>
        /// Spacing status 3 is kept together with its radio checkmark. The redraw works the same
        /// way as for status 1.
        /// </summary>
        private void LatLongSpacing5_Click(Object sender, System.EventArgs e)
        {
            LatLongSpacingStatus = 3;
            LatLongSpacing20.Checked = false;
            LatLongSpacing10.Checked = false;
            LatLongSpacing5.Checked = true;
            if (pictureBox1.Visible)
            {
                DisplayDiskImage();
            }
            else if (pictureBox2.Visible)
            {
                DisplayImage1LatLong();
            }
        }

        /// <summary>
        /// Switches to the single corrected-area column. It resets the three stored areas, lays out
        /// the latitude, longitude, area and CR fields, hides the second and third area columns,
        /// and then recomputes the area.
        /// </summary>
        private void correctedAreaToolStripMenuItem_Click(Object sender, System.EventArgs e)
        {
            double temp; double temp1; char temp2;
            // The degree sign is appended to each coordinate text below.
            temp2 = '°';

            // AreaType2 is set true here, so the AreaType2 tests further down pick the first
            // offset in each pair.
            AreaType2 = true;
            correctedAreaToolStripMenuItem.Checked = true;
            projCorrAreaToolStripMenuItem.Checked = false;
            SunspotCoord.Area1 = 0;
            SunspotCoord.Area2 = 0;
            SunspotCoord.Area3 = 0;
            Latlabel1.Left = 28;
            Latlabel1.Top = 18;
            LatBox1.Top = 38;
            // A Long of -999.0 marks an unset position. The test uses Long even for the latitude
            // field, so both fields show dashes together.
            if (SunspotCoord.Long != -999.0)
            {
                if (this.PrecisionLLStatus == 1)
                {
                    // Math.Floor(x + 0.5) rounds half up: 12.5 becomes 13, and -2.5 becomes -2.
                    temp = Math.Floor(SunspotCoord.Lat + 0.5);
                    // Leading spaces pad short values so the texts line up. For example, 5 becomes
                    // "  +5°" and -7 becomes "   -7°".
                    if (temp >= 0)
                    {
                        if (temp >= 10)
                            LatBox1.Text = "+" + Convert.ToString(temp) + temp2.ToString();
                        else
                            LatBox1.Text = "  +" + Convert.ToString(temp) + temp2.ToString();
                    }
                    else
                    {
                        if (temp <= -10)
                            LatBox1.Text = " " + Convert.ToString(temp) + temp2.ToString();
                        else LatBox1.Text = "   " + Convert.ToString(temp) + temp2.ToString();
                    }
                    // The box is centred by moving it left by half the text length. "  +5°" has
                    // length 5, so Left is 37 - 2 = 35.
                    if (AreaType2)
                        LatBox1.Left = 37 - (int)(Math.Floor(((double)LatBox1.Text.Length / 2)));
                    else
                        LatBox1.Left = 18 - (int)Math.Floor((((double)LatBox1.Text.Length / 2)));
                }
                else
                {
                    // Rounds to one decimal: 12.34 becomes floor(123.9) / 10 = 12.3.
                    // InvariantCulture keeps a '.' separator under any system locale.
                    temp = Math.Floor(SunspotCoord.Lat * 10 + 0.5) / 10;
                    if (temp >= 0)
                    {
                        if (temp >= 10)
                            LatBox1.Text = "+" + String.Format(CultureInfo.InvariantCulture, "{0:0.0}", temp) + temp2.ToString();
                        else
                            LatBox1.Text = "  +" + String.Format(CultureInfo.InvariantCulture, "{0:0.0}", temp) + temp2.ToString();
                    }
                    else
                    {
                        if (temp <= -10)
                            LatBox1.Text = " " + String.Format(CultureInfo.InvariantCulture, "{0:0.0}", temp) + temp2.ToString();
                        else LatBox1.Text = "   " + String.Format(CultureInfo.InvariantCulture, "{0:0.0}", temp) + temp2.ToString();
                    }
                    if (AreaType2)
                        LatBox1.Left = 35 - (int)Math.Floor(((double)LatBox1.Text.Length / 2));
                    else
                        LatBox1.Left = 16 - (int)Math.Floor(((double)LatBox1.Text.Length / 2));
                }
            }
            else
            {
                LatBox1.Text = "    -";
                if (AreaType2)
                    LatBox1.Left = 37 - (int)Math.Floor(((double)LatBox1.Text.Length / 2));
                else
                    LatBox1.Left = 18 - (int)Math.Floor(((double)LatBox1.Text.Length / 2));
            }

            // Each label is placed from the Right edge of the label before it, so these
            // assignments must keep their order.
            Longlabel1.Top = Latlabel1.Top;
            Longlabel1.Left = Latlabel1.Right + 20;
            LongBox1.Top = LatBox1.Top;
            if (SunspotCoord.Long != -999.0)
            {
                if (this.PrecisionLLStatus == 1)
                {
                    temp1 = Math.Floor(SunspotCoord.Long + 0.5);
                    // A longitude that rounds up to 360, such as 359.6, is shown as 0.
                    if (temp1 == 360)
                        temp1 = 0;
                    // Padding depends on the number of digits: three-digit values get none,
                    // two-digit values get two spaces, and single digits get four.
                    if (temp1 >= 100)
                        LongBox1.Text = Convert.ToString(temp1) + temp2.ToString();
                    else if (temp1 >= 10)
                        LongBox1.Text = "  " + Convert.ToString(temp1) + temp2.ToString();
                    else LongBox1.Text = "    " + Convert.ToString(temp1) + temp2.ToString();
                    // The int cast truncates toward zero, which is the same as Math.Floor for
                    // these positive lengths.
                    if (AreaType2)
                        LongBox1.Left = 128 - (int)((double)LongBox1.Text.Length / 2);
                    else
                        LongBox1.Left = 91 - (int)((double)LongBox1.Text.Length / 2);
                }
                else
                {
                    temp1 = Math.Floor(SunspotCoord.Long * 10 + 0.5) / 10;
                    if (temp1 == 360)
                        temp1 = 0;
                    if (temp1 >= 100)
                        LongBox1.Text = String.Format(CultureInfo.InvariantCulture, "{0:0.0}", temp1) + temp2.ToString();
                    else if (temp1 >= 10)
                        LongBox1.Text = " " + String.Format(CultureInfo.InvariantCulture, "{0:0.0}", temp1) + temp2.ToString();
                    else LongBox1.Text = "   " + String.Format(CultureInfo.InvariantCulture, "{0:0.0}", temp1) + temp2.ToString();
                    if (AreaType2)
                        LongBox1.Left = 124 - (int)((double)LongBox1.Text.Length / 2);
                    else
                        LongBox1.Left = 87 - (int)((double)LongBox1.Text.Length / 2);
                }
            }
            else
            {
                LongBox1.Text = "     -";
                if (AreaType2)
                    LongBox1.Left = 128 - (int)((double)LongBox1.Text.Length / 2);
                else
                    LongBox1.Left = 91 - (int)((double)LongBox1.Text.Length / 2);
            }
            // This sets LongBox1.Left again to the 128-based value, replacing whatever position
            // the branches above chose.
            LongBox1.Left = 128 - (int)((double)LongBox1.Text.Length / 2);

            // The area label and CR label follow the longitude label in the same right-edge chain.
            // CRBox1 is given a fixed left position.
            Arealabel1.Top = Latlabel1.Top;
            Arealabel1.Left = Longlabel1.Right + 31;
            Arealabel1.Text = "Area";
            AreaBox1.Top = LongBox1.Top;
            CRlabel1.Top = Latlabel1.Top;
            CRlabel1.Left = Arealabel1.Right + 17;
            CRBox1.Top = LongBox1.Top;
            CRBox1.Left = 255;

            // The second and third area columns are hidden, since this mode shows only one area
            // value.
            Arealabel2.Visible = false;
            AreaBox2.Visible = false;
            Arealabel3.Visible = false;
            AreaBox3.Visible = false;
            // The area is recomputed only after the layout is done and all three areas have been
            // zeroed.
            CalcDisplayArea();
        }

        /// <summary>
        /// Switches to the three-column area view, labelled PArea, Rho and CArea. The coordinate
        /// fields are built the same way as in the corrected-area handler, but with tighter
        /// spacing.
        /// </summary>
        private void projCorrAreaToolStripMenuItem_Click(Object sender, System.EventArgs e)
        {
            double temp; double temp1; char temp2;
            temp2 = '°';

            // AreaType2 is set false here, so the AreaType2 tests below pick the second offset in
            // each pair (18/16 and 91/87).
            AreaType2 = false;
            correctedAreaToolStripMenuItem.Checked = false;
            projCorrAreaToolStripMenuItem.Checked = true;
            SunspotCoord.Area1 = 0;
            SunspotCoord.Area2 = 0;
            SunspotCoord.Area3 = 0;
            // The latitude label starts further left than in the corrected mode, to make room for
            // the extra columns.
            Latlabel1.Left = 8;
            Latlabel1.Top = 18;
            LatBox1.Top = 38;
            if (SunspotCoord.Long != -999.0)
            {
                if (this.PrecisionLLStatus == 1)
                {
                    temp = Math.Floor(SunspotCoord.Lat + 0.5);
                    if (temp >= 0)
                    {
                        if (temp >= 10)
                            LatBox1.Text = "+" + Convert.ToString(temp) + temp2.ToString();
                        else
                            LatBox1.Text = "  +" + Convert.ToString(temp) + temp2.ToString();
                    }
                    else
                    {
                        if (temp <= -10)
                            LatBox1.Text = " " + Convert.ToString(temp) + temp2.ToString();
                        else LatBox1.Text = "   " + Convert.ToString(temp) + temp2.ToString();
                    }
                    if (AreaType2)
                        LatBox1.Left = 37 - (int)(Math.Floor(((double)LatBox1.Text.Length / 2)));
                    else
                        LatBox1.Left = 18 - (int)Math.Floor((((double)LatBox1.Text.Length / 2)));
                }
                else
                {
                    temp = Math.Floor(SunspotCoord.Lat * 10 + 0.5) / 10;
                    if (temp >= 0)
                    {
                        if (temp >= 10)
                            LatBox1.Text = "+" + String.Format(CultureInfo.InvariantCulture, "{0:0.0}", temp) + temp2.ToString();
                        else
                            LatBox1.Text = "  +" + String.Format(CultureInfo.InvariantCulture, "{0:0.0}", temp) + temp2.ToString();
                    }
                    else
                    {
                        if (temp <= -10)
                            LatBox1.Text = " " + String.Format(CultureInfo.InvariantCulture, "{0:0.0}", temp) + temp2.ToString();
                        else LatBox1.Text = "   " + String.Format(CultureInfo.InvariantCulture, "{0:0.0}", temp) + temp2.ToString();
                    }
                    if (AreaType2)
                        LatBox1.Left = 35 - (int)Math.Floor(((double)LatBox1.Text.Length / 2));
                    else
                        LatBox1.Left = 16 - (int)Math.Floor(((double)LatBox1.Text.Length / 2));
                }
            }
            else
            {
                LatBox1.Text = "    -";
                if (AreaType2)
                    LatBox1.Left = 37 - (int)Math.Floor(((double)LatBox1.Text.Length / 2));
                else
                    LatBox1.Left = 18 - (int)Math.Floor(((double)LatBox1.Text.Length / 2));
            }

            Longlabel1.Top = Latlabel1.Top;
            // Labels in this mode are spaced 7 pixels apart, where the corrected mode uses 20 and
            // 31.
            Longlabel1.Left = Latlabel1.Right + 7;
            LongBox1.Top = LatBox1.Top;
            if (SunspotCoord.Long != -999.0)
            {
                if (this.PrecisionLLStatus == 1)
                {
                    temp1 = Math.Floor(SunspotCoord.Long + 0.5);
                    if (temp1 == 360)
                        temp1 = 0;
                    if (temp1 >= 100)
                        LongBox1.Text = Convert.ToString(temp1) + temp2.ToString();
                    else if (temp1 >= 10)
                        LongBox1.Text = "  " + Convert.ToString(temp1) + temp2.ToString();
                    else LongBox1.Text = "    " + Convert.ToString(temp1) + temp2.ToString();
                    if (AreaType2)
                        LongBox1.Left = 128 - (int)((double)LongBox1.Text.Length / 2);
                    else
                        LongBox1.Left = 91 - (int)((double)LongBox1.Text.Length / 2);
                }
                else
                {
                    temp1 = Math.Floor(SunspotCoord.Long * 10 + 0.5) / 10;
                    if (temp1 == 360)
                        temp1 = 0;
                    if (temp1 >= 100)
                        LongBox1.Text = String.Format(CultureInfo.InvariantCulture, "{0:0.0}", temp1) + temp2.ToString();
                    else if (temp1 >= 10)
                        LongBox1.Text = " " + String.Format(CultureInfo.InvariantCulture, "{0:0.0}", temp1) + temp2.ToString();
                    else LongBox1.Text = "   " + String.Format(CultureInfo.InvariantCulture, "{0:0.0}", temp1) + temp2.ToString();
                    if (AreaType2)
                        LongBox1.Left = 124 - (int)((double)LongBox1.Text.Length / 2);
                    else
                        LongBox1.Left = 87 - (int)((double)LongBox1.Text.Length / 2);
                }
            }
            else
            {
                LongBox1.Text = "     -";
                if (AreaType2)
                    LongBox1.Left = 128 - (int)((double)LongBox1.Text.Length / 2);
                else
                    LongBox1.Left = 91 - (int)((double)LongBox1.Text.Length / 2);
            }

            // Each area label is positioned from the Right edge of the one before it, and the CR
            // label comes last. Changing the text or position of any label moves all the labels
            // after it.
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
            // CRBox1 is placed further right than in the corrected mode (290 versus 255) because
            // of the two extra columns.
            CRBox1.Left = 290;
            CalcDisplayArea();
        }

        /// <summary>
        /// Sets the stored image reduction factor to 1 and checks only this item. Nothing is
        /// redrawn here.
        /// </summary>
        private void originalx1ToolStripMenuItem_Click(Object sender, System.EventArgs e)
        {
            ImageResize = 1;
            originalx1ToolStripMenuItem.Checked = true;
            reduce2ToolStripMenuItem.Checked = false;
            reduce3ToolStripMenuItem.Checked = false;
            reduce4ToolStripMenuItem.Checked = false;
        }

        /// <summary>
        /// Sets the reduction factor to 2, with radio-style checkmarks. Nothing is redrawn here.
        /// </summary>
        private void reduce2ToolStripMenuItem_Click(Object sender, System.EventArgs e)
        {
            ImageResize = 2;
            originalx1ToolStripMenuItem.Checked = false;
            reduce2ToolStripMenuItem.Checked = true;
            reduce3ToolStripMenuItem.Checked = false;
            reduce4ToolStripMenuItem.Checked = false;
        }

        /// <summary>
        /// Sets the reduction factor to 3, with radio-style checkmarks. Nothing is redrawn here.
        /// </summary>
        private void reduce3ToolStripMenuItem_Click(Object sender, System.EventArgs e)
        {
            ImageResize = 3;
            originalx1ToolStripMenuItem.Checked = false;
            reduce2ToolStripMenuItem.Checked = false;
            reduce3ToolStripMenuItem.Checked = true;
            reduce4ToolStripMenuItem.Checked = false;
        }

        /// <summary>
        /// Sets the reduction factor to 4, with radio-style checkmarks. Nothing is redrawn here.
        /// </summary>
        private void reduce4ToolStripMenuItem_Click(Object sender, System.EventArgs e)
        {
            ImageResize = 4;
            originalx1ToolStripMenuItem.Checked = false;
            reduce2ToolStripMenuItem.Checked = false;
            reduce3ToolStripMenuItem.Checked = false;
            reduce4ToolStripMenuItem.Checked = true;
        }

        /// <summary>
        /// Disposes the components container only on an explicit dispose with a non-null container.
        /// The base form is always disposed, whichever path is taken.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
