/*
 * Menu handlers on the main form that write measurements to a logfile and change display options.
 * The add-to-logfile handler reads ObservData, HelioParams, SunspotCoord, Observer, Flip, Mirror
 * and DiskDiameter, rounds each value half-up, pads it with spaces into a fixed-width column, and
 * appends the result as one line to the file named by LogFile. A logfile must already be open, and
 * a sunspot must be measured, before a line is written; otherwise the user is offered the
 * new-logfile handler. The remaining handlers flip check marks and store settings in
 * LogFileMessageBoxStatus, Rotation and SRS, and most then call datePicker_ValueChanged and other
 * display methods so the new setting takes effect at once.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Globalization;

namespace HelioViewer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds the record field by field, each as a padded string, and only then opens the file,
        /// so a failure while formatting leaves the logfile untouched. Rounding uses Math.Floor(x *
        /// 10^n + 0.5) / 10^n, which rounds halves upward: 2.345 at two places gives 234.5 + 0.5 =
        /// 235, so 2.35; -2.345 gives -234.5 + 0.5 = -234, so -2.34. Every number is formatted with
        /// the invariant culture, so the decimal point is a period whatever the Windows locale.
        /// </summary>
        private void addToLogfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both conditions must hold for a line to be written: LogFileOpen must be set and
            // SunspotCoord.Lat must differ from -999. If either fails, control goes to the else
            // branch at the end.
            if (LogFileOpen && SunspotCoord.Lat != -999)
            {
                // Month, day, hour, minute and second are padded to two characters with a leading
                // space, not a zero, so 7 becomes " 7" and 12 stays "12". The year is written
                // unpadded.
                string month, day, hour, min, sec;
                if (ObservData.Month < 10)
                    month = " " + Convert.ToString(ObservData.Month);
                else
                    month = Convert.ToString(ObservData.Month);

                if (ObservData.Day < 10)
                    day = " " + Convert.ToString(ObservData.Day);
                else
                    day = Convert.ToString(ObservData.Day);

                if (ObservData.Hour < 10)
                    hour = " " + Convert.ToString(ObservData.Hour);
                else
                    hour = Convert.ToString(ObservData.Hour);

                if (ObservData.Min< 10)
                    min = " " + Convert.ToString(ObservData.Min);
                else
                    min = Convert.ToString(ObservData.Min);

                if (ObservData.Sec < 10)
                    sec = " " + Convert.ToString(ObservData.Sec);
                else
                    sec = Convert.ToString(ObservData.Sec);

                // The difference of two Julian dates is the number of days, with fraction, from
                // 00:00 on 1 January to the observation time. Dividing by the length of the year
                // turns it into a decimal year: 182.5 days into a non-leap year gives 182.5 / 365
                // = 0.5, so the year plus .5.
                double deltaDate = Heliofunctions.JulianDate(ObservData.Year, ObservData.Month, ObservData.Day, ObservData.Hour, ObservData.Min, ObservData.Sec) - Heliofunctions.JulianDate(ObservData.Year, 1, 1, 0, 0, 0);
                double decYear;
                if (Heliofunctions.IsLeapYear(ObservData.Year))
                    decYear = ObservData.Year + deltaDate / 366;
                else
                    decYear = ObservData.Year + deltaDate / 365;
                // Rounds the decimal year half-up to eight decimal places so the formatted text
                // matches the stored value.
                decYear = Math.Floor(decYear * 100000000 + 0.5) / 100000000;
                string yearFormat = string.Format(CultureInfo.InvariantCulture, "{0:0.00000000}", decYear); // yearFormat has 8 decimal places
                
                // RA is rounded to five decimals and padded to eight characters: 9.123456 becomes
                // 9.12346 and is written " 9.12346", while 12.34567 is written unchanged. There is
                // no negative branch, so RA is expected to be 0 or more.
                double RA = Math.Floor(HelioParams.RA * 100000 + 0.5) / 100000;
                string RAformat;
                if (RA < 10)
                    RAformat = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.00000}", RA);
                else
                    RAformat = string.Format(CultureInfo.InvariantCulture, "{0:0.00000}", RA);

                // Dec is written nine characters wide, with one column kept for the sign: 5.0
                // becomes "  5.00000", 15.0 becomes " 15.00000", -5.0 becomes " -5.00000" and
                // -15.0 becomes "-15.00000".
                double Dec = Math.Floor(HelioParams.Dec * 100000 + 0.5) / 100000;
                string DecFormat;
                if (Dec >= 0)
                {
                    if (Dec < 10)
                        DecFormat = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0.00000}", Dec);
                    else
                        DecFormat = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.00000}", Dec);
                }
                else
                {
                    if (Dec > -10)
                        DecFormat = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.00000}", Dec);
                    else
                        DecFormat = string.Format(CultureInfo.InvariantCulture, "{0:0.00000}", Dec);
                }

                // Alt is rounded to two decimals and written six characters wide with room for a
                // sign: 5.5 becomes "  5.50", 45 becomes " 45.00", -5.5 becomes " -5.50" and -12
                // becomes "-12.00".
                double Alt = Math.Floor(HelioParams.Alt * 100 + 0.5) / 100;
                string AltFormat;
                if (Alt >= 0)
                {
                    if (Alt < 10)
                        AltFormat = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", Alt);
                    else
                        AltFormat = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", Alt);
                }
                else
                {
                    if (Alt > -10)   
                        AltFormat = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", Alt);
                    else
                        AltFormat = string.Format(CultureInfo.InvariantCulture, "{0:0.00}", Alt);
                }

                // Az has no sign column and is written six characters wide for values up to
                // 999.99: 5 becomes "  5.00", 45 becomes " 45.00" and 180 becomes "180.00".
                double Az = Math.Floor(HelioParams.Azi * 100 + 0.5) / 100;
                string AzFormat;
                if (Az < 100)
                {
                    if (Az < 10)
                        AzFormat = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", Az);
                    else
                        AzFormat = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", Az);
                }
                else
                    AzFormat = string.Format(CultureInfo.InvariantCulture, "{0:0.00}", Az);

                // PA uses the same two-decimal, six-character signed layout as Alt.
                double PA = Math.Floor(HelioParams.PA * 100 + 0.5) / 100;
                string PAformat;
                if (PA >= 0)
                {
                    if (PA < 10)
                        PAformat = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", PA);
                    else
                        PAformat = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", PA);
                }
                else
                {
                    if (PA > -10)
                        PAformat = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", PA);
                    else
                        PAformat = string.Format(CultureInfo.InvariantCulture, "{0:0.00}", PA);
                }

                // B0 only keeps a column for the sign, so 3.2 becomes " 3.20" and -3.2 becomes
                // "-3.20"; magnitude is not padded.
                double B0 = Math.Floor(HelioParams.B0 * 100 + 0.5) / 100;
                string B0format;
                if (B0 >= 0)
                    B0format = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", B0);
                else
                    B0format = string.Format(CultureInfo.InvariantCulture, "{0:0.00}", B0);

                // L0 uses the same unsigned six-character layout as Az: 7.25 becomes "  7.25", 250
                // becomes "250.00".
                double L0 = Math.Floor(HelioParams.L0 * 100 + 0.5) / 100;
                string L0format;
                if (L0 < 100)
                {
                    if (L0 < 10)
                        L0format = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", L0);
                    else
                        L0format = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", L0);
                }
                else
                    L0format = string.Format(CultureInfo.InvariantCulture, "{0:0.00}", L0);

                // HelioParams.P is written with the same signed six-character layout as Alt and
                // PA.
                double PPA = Math.Floor(HelioParams.P * 100 + 0.5) / 100;
                string PPAformat;
                if (PPA >= 0)
                {
                    if (PPA < 10)
                        PPAformat = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", PPA);
                    else
                        PPAformat = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", PPA);
                }
                else
                {
                    if (PPA > -10)
                        PPAformat = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", PPA);
                    else
                        PPAformat = string.Format(CultureInfo.InvariantCulture, "{0:0.00}", PPA);
                }

                // Adds the seconds part, divided by 60, to the minutes part, then rounds to three
                // decimals; the result is written without padding.
                double diamMin = HelioParams.DiamMin + (HelioParams.DiamSec / 60);
                diamMin = Math.Floor(diamMin * 1000 + 0.5) / 1000;
                string diamMinformat = string.Format(CultureInfo.InvariantCulture, "{0:0.000}", diamMin); // diamMinformat has 3 decimal places

                // Encodes the Flip and Mirror pair as two letters: (1,1) gives NE, (1,-1) gives
                // NW, (-1,1) gives SE, and any other pair, including values other than ±1, falls
                // through to SW.
                string flipFormat;
                if (Flip == 1 && Mirror == 1)
                    flipFormat = "NE";
                else if (Flip == 1 && Mirror == -1)
                    flipFormat = "NW";
                else if (Flip == -1 && Mirror == 1)
                    flipFormat = "SE";
                else
                    flipFormat = "SW";

                // DiskDiameter is rounded to three decimals and padded to eight characters: 5
                // becomes "   5.000", 512.5 becomes " 512.500" and 1024 becomes "1024.000".
                double DiskDiam = Math.Floor(DiskDiameter * 1000 + 0.5) / 1000;
                string DiskDiamFormat;
                if (DiskDiam < 1000)
                {
                    if (DiskDiam < 100)
                    {
                        if (DiskDiam < 10)
                            DiskDiamFormat = "   " + string.Format(CultureInfo.InvariantCulture, "{0:0.000}", DiskDiam);
                        else
                            DiskDiamFormat = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0.000}", DiskDiam);
                    }
                    else
                        DiskDiamFormat = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.000}", DiskDiam);
                }
                else
                    DiskDiamFormat = string.Format(CultureInfo.InvariantCulture, "{0:0.000}", DiskDiam);

                // X is written seven characters wide, signed, with two decimals: 5 becomes "
                // 5.00", -5 becomes "  -5.00", -50 becomes " -50.00", 150 becomes " 150.00" and
                // -150 becomes "-150.00".
                double X = Math.Floor(SunspotCoord.XCoord * 100 + 0.5) / 100;
                string Xformat;
                if (X >= 0)
                {
                    if (X < 100)
                    {
                        if (X < 10)
                            Xformat = "   " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", X);
                        else
                            Xformat = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", X);
                    }
                    else
                        Xformat = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", X);
                }
                else
                {
                    if (X > -100)
                    {
                        if (X > -10)
                            Xformat = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", X);
                        else
                            Xformat = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", X);
                    }
                    else
                        Xformat = string.Format(CultureInfo.InvariantCulture, "{0:0.00}", X);
                }

                // Y uses exactly the same seven-character signed layout as X.
                double Y = Math.Floor(SunspotCoord.YCoord * 100 + 0.5) / 100;
                string Yformat;
                if (Y >= 0)
                {
                    if (Y < 100)
                    {
                        if (Y < 10)
                            Yformat = "   " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", Y);
                        else
                            Yformat = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", Y);
                    }
                    else
                        Yformat = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", Y);
                }
                else
                {
                    if (Y > -100)
                    {
                        if (Y > -10)
                            Yformat = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", Y);
                        else
                            Yformat = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", Y);
                    }
                    else
                        Yformat = string.Format(CultureInfo.InvariantCulture, "{0:0.00}", Y);
                }

                // The area written here is SunspotCoord.Size multiplied by SunspotCoord.GridArea,
                // rounded to three decimals and padded to eight characters like the disk diameter.
                double Area = Math.Floor(SunspotCoord.Size * SunspotCoord.GridArea * 1000 + 0.5) / 1000;
                string AreaFormat;
                if (Area < 1000)
                {
                    if (Area < 100)
                    {
                        if (Area < 10)
                            AreaFormat = "   " + string.Format(CultureInfo.InvariantCulture, "{0:0.000}", Area);
                        else
                            AreaFormat = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0.000}", Area);
                    }
                    else
                        AreaFormat = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.000}", Area);
                }
                else
                    AreaFormat = string.Format(CultureInfo.InvariantCulture, "{0:0.000}", Area);

                // Latitude is rounded to one decimal and written six characters wide in every
                // branch: 5 becomes "   5.0", 15 becomes "  15.0", -5 becomes "  -5.0" and -15
                // becomes " -15.0".
                double latitude = Math.Floor(SunspotCoord.Lat * 10 + 0.5) / 10;
                string latformat;
                if (latitude >= 0)
                {
                    if (latitude < 10)
                        latformat = "   " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", latitude);
                    else
                        latformat = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", latitude);
                }
                else
                {
                    if (latitude > -10)
                        latformat = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", latitude);
                    else
                        latformat = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", latitude);
                }

                // Longitude has no negative branch and is written six characters wide: 5 becomes "
                // 5.0", 50 becomes "  50.0" and 250 becomes " 250.0".
                double longitude = Math.Floor(SunspotCoord.Long * 10 + 0.5) / 10;
                string longformat;
                if (longitude < 100)
                {
                    if (longitude < 10)
                        longformat = "   " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", longitude);
                    else
                        longformat = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", longitude);
                }
                else
                    longformat = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", longitude);

                // Area1 is rounded half-up to a whole number and right-aligned in six characters,
                // so 42 becomes "    42"; values of 100000 and more are written unpadded.
                int area = (int)Math.Floor(SunspotCoord.Area1 + 0.5);
                string areaFormat;
                if (area < 10)
                    areaFormat = "     " + Convert.ToString(area);
                else if (area < 100)
                    areaFormat = "    " + Convert.ToString(area);
                else if (area < 1000)
                    areaFormat = "   " + Convert.ToString(area);
                else if (area < 10000)
                    areaFormat = "  " + Convert.ToString(area);
                else if (area < 100000)
                    areaFormat = " " + Convert.ToString(area);
                else
                    areaFormat = Convert.ToString(area);

                // The observer's latitude gets three decimals in seven characters with a sign
                // column: 5 becomes "  5.000", 45 becomes " 45.000", -5 becomes " -5.000" and -45
                // becomes "-45.000".
                double ObservLat = Math.Floor(Observer.Lat * 1000 + 0.5) / 1000;
                string ObservLatFormat;
                if (ObservLat >= 0)
                {
                    if (ObservLat < 10)
                        ObservLatFormat = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0.000}", ObservLat);
                    else
                        ObservLatFormat = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.000}", ObservLat);
                }
                else
                {
                    if (ObservLat > -10)
                        ObservLatFormat = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.000}", ObservLat);
                    else
                        ObservLatFormat = string.Format(CultureInfo.InvariantCulture, "{0:0.000}", ObservLat);
                }

                // The observer's longitude gets three decimals in eight characters with a sign
                // column: 5 becomes "   5.000", 50 becomes "  50.000", 150 becomes " 150.000", and
                // -150 becomes "-150.000".
                double ObservLong = Math.Floor(Observer.Long * 1000 + 0.5) / 1000;
                string ObservLongFormat;
                if (ObservLong >= 0)
                {
                    if (ObservLong < 100)
                    {
                        if ( ObservLong < 10)
                            ObservLongFormat = "   " + string.Format(CultureInfo.InvariantCulture, "{0:0.000}", ObservLong);
                        else
                            ObservLongFormat = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0.000}", ObservLong);
                    }
                    else
                        ObservLongFormat = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.000}", ObservLong);
                }
                else
                {
                    if (ObservLong > -100)
                    {
                        if (ObservLong > -10)
                            ObservLongFormat = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0.000}", ObservLong);
                        else
                            ObservLongFormat = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.000}", ObservLong);
                    }
                    else
                        ObservLongFormat = string.Format(CultureInfo.InvariantCulture, "{0:0.000}", ObservLong);
                }

                // Opened in append mode and disposed after one line, so each record is written to
                // disk before the message box appears. The target is the logfile that New or Open
                // Logfile last chose.
                using (System.IO.StreamWriter locSS = new StreamWriter(LogFile.Path + LogFile.FileName, true))
                {
                    // Joins all fields with single spaces in a fixed order: date and time, decimal
                    // year, RA, Dec, Alt, Az, PA, B0, L0, P, diameter, HelioParams.CRotation,
                    // orientation letters, disk diameter, X, Y, area, latitude, longitude, rounded
                    // Area1, SunspotCoord.CRotation and the observer position. The two CRotation
                    // values are inserted with their default string conversion, without padding.
                    string outputStr = ObservData.Year + " " + month + " " + day + " " + hour + " " + min + " " + sec + " " + yearFormat + " " + RAformat + " " + DecFormat + " "
                        + AltFormat + " " + AzFormat + " " + PAformat + " " + B0format + " " + L0format + " " + PPAformat + " " + diamMinformat + " " + HelioParams.CRotation + " " + flipFormat
                        + " " + DiskDiamFormat + " " + Xformat + " " + Yformat + " " + AreaFormat + " " + latformat + " " + longformat + " " + areaFormat + " " + SunspotCoord.CRotation + " " + ObservLatFormat + " " + ObservLongFormat;
                    
                    // WriteLine ends the record with a line break, so each click adds exactly one
                    // line.
                    locSS.WriteLine(outputStr);
                }
                // A status of 0 means the confirmation box is shown;
                // logfileMessageBoxToolStripMenuItem_Click switches it between 0 and 1.
                if (LogFileMessageBoxStatus == 0)
                {                       
                    string message = "Measurement added to logfile";
                    string caption = "Add to Logfile";
                    MessageBox.Show(message, caption);

                }
            }
            else
            {
                // Reached whenever either part of the opening condition fails, with the same
                // message in both cases.
                string message = "The logfile is not open: press OK to open logfile";
                string caption = "Add to Logfile";
                DialogResult result = MessageBox.Show(message, caption);
                if (result == DialogResult.OK)
                {
                    // Passes the same sender and arguments to the new-logfile handler. No record
                    // is written during this click, so the measurement must be added again once a
                    // logfile is open.
                    newLogfileToolStripMenuItem_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Toggles LogFileMessageBoxStatus between 0 and 1 and keeps the menu check mark in step,
        /// checked meaning 0.
        /// </summary>
        private void logfileMessageBoxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LogFileMessageBoxStatus == 0)
            {
                LogFileMessageBoxStatus = 1;
                logfileMessageBox.Checked = false; // do not show logfilemessagebox
            }
            else
            {
                LogFileMessageBoxStatus = 0; //this is the default
                logfileMessageBox.Checked = true;
            }
        }

        /// <summary>
        /// Each click creates a new AboutForm and shows it without blocking, so several can be open
        /// together.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {       
            AboutForm aBoxForm = new AboutForm();
            aBoxForm.Show();
        }

        /// <summary>
        /// Toggles the Carrington option and its check mark together. Turning it off also clears
        /// Rotation.LongCarrFlag; turning it on leaves that flag as it was. No redraw is started
        /// here.
        /// </summary>
        private void carringtonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (carringtonToolStripMenuItem.Checked == false)
            {
                carringtonToolStripMenuItem.Checked = true;
                Rotation.Carrington = true;
            }
            else
            {
                carringtonToolStripMenuItem.Checked = false;
                Rotation.Carrington = false;
                Rotation.LongCarrFlag = false;
            }
        }

        /// <summary>
        /// Toggles Rotation.Differential and its check mark together, with no redraw.
        /// </summary>
        private void differentialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (differentialToolStripMenuItem.Checked == false)
            {
                differentialToolStripMenuItem.Checked = true;
                Rotation.Differential = true;
            }
            else
            {
                differentialToolStripMenuItem.Checked = false;
                Rotation.Differential = false;
            }
        }

        /// <summary>
        /// Flips the Carrington label setting and its check mark, then calls
        /// datePicker_ValueChanged so the display is rebuilt with the new setting.
        /// </summary>
        private void labelToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (labelToolStripMenuItem1.Checked)
            {
                labelToolStripMenuItem1.Checked = false;
                Rotation.CarrLabel = false;
            }
            else
            {
                labelToolStripMenuItem1.Checked = true;
                Rotation.CarrLabel = true;
            }
            datePicker_ValueChanged(sender,e);
        }

        /// <summary>
        /// Same as the Carrington label toggle, for the differential rotation label setting in
        /// Rotation.DiffLabel.
        /// </summary>
        private void labelToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (labelToolStripMenuItem2.Checked)
            {
                labelToolStripMenuItem2.Checked = false;
                Rotation.DiffLabel = false;
            }
            else
            {
                labelToolStripMenuItem2.Checked = true;
                Rotation.DiffLabel = true;
            }
            datePicker_ValueChanged(sender, e);
        }

        /// <summary>
        /// The five colour items of this group act as radio buttons: each handler checks its own
        /// item, unchecks the other four, stores the colour name as a string and calls
        /// datePicker_ValueChanged.
        /// </summary>
        private void blackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            blackToolStripMenuItem.Checked = true;
            redToolStripMenuItem.Checked = false;
            greenToolStripMenuItem.Checked = false;
            blueToolStripMenuItem.Checked = false;
            whiteToolStripMenuItem.Checked = false;

            Rotation.CarrColour = "Black";
            datePicker_ValueChanged(sender, e);
        }

        /// <summary>
        /// Red choice for Rotation.CarrColour, with the same check-mark handling as black.
        /// </summary>
        private void redToolStripMenuItem_Click(object sender, EventArgs e)
        {
            blackToolStripMenuItem.Checked = false;
            redToolStripMenuItem.Checked = true;
            greenToolStripMenuItem.Checked = false;
            blueToolStripMenuItem.Checked = false;
            whiteToolStripMenuItem.Checked = false;

            Rotation.CarrColour = "Red";
            datePicker_ValueChanged(sender, e);
        }

        /// <summary>
        /// Green choice for Rotation.CarrColour.
        /// </summary>
        private void greenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            blackToolStripMenuItem.Checked = false;
            redToolStripMenuItem.Checked = false;
            greenToolStripMenuItem.Checked = true;
            blueToolStripMenuItem.Checked = false;
            whiteToolStripMenuItem.Checked = false;

            Rotation.CarrColour = "Green";
            datePicker_ValueChanged(sender, e);
        }

        /// <summary>
        /// Blue choice for Rotation.CarrColour.
        /// </summary>
        private void blueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            blackToolStripMenuItem.Checked = false;
            redToolStripMenuItem.Checked = false;
            greenToolStripMenuItem.Checked = false;
            blueToolStripMenuItem.Checked = true;
            whiteToolStripMenuItem.Checked = false;

            Rotation.CarrColour = "Blue";
            datePicker_ValueChanged(sender, e);
        }

        /// <summary>
        /// White choice for Rotation.CarrColour.
        /// </summary>
        private void whiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            blackToolStripMenuItem.Checked = false;
            redToolStripMenuItem.Checked = false;
            greenToolStripMenuItem.Checked = false;
            blueToolStripMenuItem.Checked = false;
            whiteToolStripMenuItem.Checked = true;

            Rotation.CarrColour = "White";
            datePicker_ValueChanged(sender, e);
        }

        /// <summary>
        /// Second radio-style group of five items, suffixed 1, storing the colour name in
        /// Rotation.DiffColour and redrawing through datePicker_ValueChanged.
        /// </summary>
        private void blackToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            blackToolStripMenuItem1.Checked = true;
            redToolStripMenuItem1.Checked = false;
            greenToolStripMenuItem1.Checked = false;
            blueToolStripMenuItem1.Checked = false;
            whiteToolStripMenuItem1.Checked = false;

            Rotation.DiffColour = "Black";
            datePicker_ValueChanged(sender, e);
        }

        /// <summary>
        /// Red choice for Rotation.DiffColour.
        /// </summary>
        private void redToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            blackToolStripMenuItem1.Checked = false;
            redToolStripMenuItem1.Checked = true;
            greenToolStripMenuItem1.Checked = false;
            blueToolStripMenuItem1.Checked = false;
            whiteToolStripMenuItem1.Checked = false;

            Rotation.DiffColour = "Red";
            datePicker_ValueChanged(sender, e);
        }

        /// <summary>
        /// Green choice for Rotation.DiffColour.
        /// </summary>
        private void greenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            blackToolStripMenuItem1.Checked = false;
            redToolStripMenuItem1.Checked = false;
            greenToolStripMenuItem1.Checked = true;
            blueToolStripMenuItem1.Checked = false;
            whiteToolStripMenuItem1.Checked = false;

            Rotation.DiffColour = "Green";
            datePicker_ValueChanged(sender, e);
        }

        /// <summary>
        /// Blue choice for Rotation.DiffColour.
        /// </summary>
        private void blueToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            blackToolStripMenuItem1.Checked = false;
            redToolStripMenuItem1.Checked = false;
            greenToolStripMenuItem1.Checked = false;
            blueToolStripMenuItem1.Checked = true;
            whiteToolStripMenuItem1.Checked = false;

            Rotation.DiffColour = "Blue";
            datePicker_ValueChanged(sender, e);
        }

        /// <summary>
        /// White choice for Rotation.DiffColour.
        /// </summary>
        private void whiteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            blackToolStripMenuItem1.Checked = false;
            redToolStripMenuItem1.Checked = false;
            greenToolStripMenuItem1.Checked = false;
            blueToolStripMenuItem1.Checked = false;
            whiteToolStripMenuItem1.Checked = true;

            Rotation.DiffColour = "White";
            datePicker_ValueChanged(sender, e);
        }

        /// <summary>
        /// Sets one colour for the summary drawing in two menu groups at once: items suffixed 2 and
        /// items suffixed 3 get the same check marks, and SRS.Colour1 and SRS.Colour2 get the same
        /// name. It also checks SolarRegionSummary1, then refreshes every view that may show it.
        /// </summary>
        private void blackToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            blackToolStripMenuItem2.Checked = true;
            redToolStripMenuItem2.Checked = false;
            greenToolStripMenuItem2.Checked = false;
            blueToolStripMenuItem2.Checked = false;
            whiteToolStripMenuItem2.Checked = false;
            SRS.Colour1 = "Black";

            //update the submenu colour for consistency
            blackToolStripMenuItem3.Checked = true;
            redToolStripMenuItem3.Checked = false;
            greenToolStripMenuItem3.Checked = false;
            blueToolStripMenuItem3.Checked = false;
            whiteToolStripMenuItem3.Checked = false;
            SRS.Colour2 = "Black";
            SolarRegionSummary1.Checked = true; // also make the menu item checked if not already

            // The general refresh runs first; the lat-long image, the summary and the arcs are
            // redrawn after it.
            datePicker_ValueChanged(sender, e);
            if (pictureBox2.Visible) //update the lat-long image as well
            {
                DisplayImage1LatLong();
                if (Sunspot1.Checked) //update the sunspot image if is visible
                {
                    DisplaySunspot1();
                }
            }
            // DisplaySRS is called whether or not either picture box is visible.
            DisplaySRS();
            // Arcs are redrawn only if Arc1 or Arc2 is checked. GreatCircle1 chooses between the
            // DisplayArc pair and the DisplayLongArc pair, and pictureBox1's visibility chooses
            // which member of that pair is called.
            if (Arc1.Checked || Arc2.Checked)
            {
                if (GreatCircle1.Checked)
                {
                    if (pictureBox1.Visible)
                        DisplayArc();
                    else
                        DisplayArc1();
                }
                else
                {
                    if (pictureBox1.Visible)
                        DisplayLongArc();
                    else
                        DisplayLongArc1();
                }
            }
        }

        /// <summary>
        /// Red version of the summary colour handler; it sets both groups, both SRS colours and the
        /// summary check mark, then runs the same redraw sequence.
        /// </summary>
        private void redToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            blackToolStripMenuItem2.Checked = false;
            redToolStripMenuItem2.Checked = true;
            greenToolStripMenuItem2.Checked = false;
            blueToolStripMenuItem2.Checked = false;
            whiteToolStripMenuItem2.Checked = false;
            SRS.Colour1 = "Red";

            blackToolStripMenuItem3.Checked = false;
            redToolStripMenuItem3.Checked = true;
            greenToolStripMenuItem3.Checked = false;
            blueToolStripMenuItem3.Checked = false;
            whiteToolStripMenuItem3.Checked = false;
            SRS.Colour2 = "Red";
            SolarRegionSummary1.Checked = true;
            
            datePicker_ValueChanged(sender, e);
            if (pictureBox2.Visible) //update the lat-long image as well
            {
                DisplayImage1LatLong();
                if (Sunspot1.Checked) //update the sunspot image if is visible
                {
                    DisplaySunspot1();
                }
            }
            
            DisplaySRS();
            if (Arc1.Checked || Arc2.Checked)
            {
                if (GreatCircle1.Checked)
                {
                    if (pictureBox1.Visible)
                        DisplayArc();
                    else
                        DisplayArc1();
                }
                else
                {
                    if (pictureBox1.Visible)
                        DisplayLongArc();
                    else
                        DisplayLongArc1();
                }
            }
        }

        /// <summary>
        /// Green version of the summary colour handler, with the same paired settings and redraw
        /// sequence.
        /// </summary>
        private void greenToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            blackToolStripMenuItem2.Checked = false;
            redToolStripMenuItem2.Checked = false;
            greenToolStripMenuItem2.Checked = true;
            blueToolStripMenuItem2.Checked = false;
            whiteToolStripMenuItem2.Checked = false;
            SRS.Colour1 = "Green";

            blackToolStripMenuItem3.Checked = false;
            redToolStripMenuItem3.Checked = false;
            greenToolStripMenuItem3.Checked = true;
            blueToolStripMenuItem3.Checked = false;
            whiteToolStripMenuItem3.Checked = false;
            SRS.Colour2 = "Green";

            SolarRegionSummary1.Checked = true;

            datePicker_ValueChanged(sender, e);
            if (pictureBox2.Visible) //update the lat-long image as well
            {
                DisplayImage1LatLong();
                if (Sunspot1.Checked) //update the sunspot image if is visible
                {
                    DisplaySunspot1();
                }
            }
            DisplaySRS();
            if (Arc1.Checked || Arc2.Checked)
            {
                if (GreatCircle1.Checked)
                {
                    if (pictureBox1.Visible)
                        DisplayArc();
                    else
                        DisplayArc1();
                }
                else
                {
                    if (pictureBox1.Visible)
                        DisplayLongArc();
                    else
                        DisplayLongArc1();
                }
            }
        }

        /// <summary>
        /// Blue version of the summary colour handler, with the same paired settings and redraw
        /// sequence.
        /// </summary>
        private void blueToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            blackToolStripMenuItem2.Checked = false;
            redToolStripMenuItem2.Checked = false;
            greenToolStripMenuItem2.Checked = false;
            blueToolStripMenuItem2.Checked = true;
            whiteToolStripMenuItem2.Checked = false;
            SRS.Colour1 = "Blue";

            blackToolStripMenuItem3.Checked = false;
            redToolStripMenuItem3.Checked = false;
            greenToolStripMenuItem3.Checked = false;
            blueToolStripMenuItem3.Checked = true;
            whiteToolStripMenuItem3.Checked = false;
            SRS.Colour2 = "Blue";
            SolarRegionSummary1.Checked = true;
            
            datePicker_ValueChanged(sender, e);
            if (pictureBox2.Visible) //update the lat-long image as well
            {
                DisplayImage1LatLong();
                if (Sunspot1.Checked) //update the sunspot image if is visible
                {
                    DisplaySunspot1();
                }
            }
            DisplaySRS();
            if (Arc1.Checked || Arc2.Checked)
            {
                if (GreatCircle1.Checked)
                {
                    if (pictureBox1.Visible)
                        DisplayArc();
                    else
                        DisplayArc1();
                }
                else
                {
                    if (pictureBox1.Visible)
                        DisplayLongArc();
                    else
                        DisplayLongArc1();
                }
            }
        }

        /// <summary>
        /// White version of the summary colour handler, with the same paired settings and redraw
        /// sequence.
        /// </summary>
        private void whiteToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            blackToolStripMenuItem2.Checked = false;
            redToolStripMenuItem2.Checked = false;
            greenToolStripMenuItem2.Checked = false;
            blueToolStripMenuItem2.Checked = false;
            whiteToolStripMenuItem2.Checked = true;
            SRS.Colour1 = "White";

            blackToolStripMenuItem3.Checked = false;
            redToolStripMenuItem3.Checked = false;
            greenToolStripMenuItem3.Checked = false;
            blueToolStripMenuItem3.Checked = false;
            whiteToolStripMenuItem3.Checked = true;
            SRS.Colour2 = "White";
            SolarRegionSummary1.Checked = true;
            
            datePicker_ValueChanged(sender, e);
            if (pictureBox2.Visible) //update the lat-long image as well
            {
                DisplayImage1LatLong();
                if (Sunspot1.Checked) //update the sunspot image if is visible
                {
                    DisplaySunspot1();
                }
            }
            DisplaySRS();
            if (Arc1.Checked || Arc2.Checked)
            {
                if (GreatCircle1.Checked)
                {
                    if (pictureBox1.Visible)
                        DisplayArc();
                    else
                        DisplayArc1();
                }
                else
                {
                    if (pictureBox1.Visible)
                        DisplayLongArc();
                    else
                        DisplayLongArc1();
                }
            }
        }
    }
}
