/*
 * Handles the disk-size choices, the typed diameter, the observer's latitude and longitude, the
 * grid-area unit and the spot's X coordinate. Each handler writes shared form state (DiskDiameter,
 * Image, Observer, HelioParams, SunspotCoord, Rotation, Distance), then recomputes and redraws
 * through CalcLatLong, CalcDisplayArea and the Display methods. Before a recompute from disk
 * position, the size and X handlers clear the Rotation tracking flags. Afterwards they set them
 * again from the Carrington and differential menu items. The observer handlers instead refetch
 * HelioParams and re-project a tracked spot through a four-step fallback of projections.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
namespace HelioViewer
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fixes the disk at 4 inches: the box is locked, the size options act as one exclusive
        /// group, and the spot and overlays are redrawn at the new scale.
        /// </summary>
        private void N4in_Click(object sender, System.EventArgs e)
        {
            DiskDiamLabel.Text = "in";
            DiamBox.Text = string.Format(CultureInfo.InvariantCulture, "{0:0.0}", "4.0");
            // DiskDiameter holds millimetres for both unit families, so inch sizes are multiplied
            // by InchTomm; dividing by InchTomm below turns it back into inches.
            DiskDiameter = 4.0 * InchTomm;
            DiamBox.ReadOnly = true;
            DiamBox.TabStop = false;
            // The bitmap gets 75 pixels per inch of disk with a 1.25 factor for margin: 1.25 × 4 ×
            // 75 = 375, so the image is 375 × 375 pixels whatever InchTomm is, since it cancels
            // out.
            int width = (int)(1.25 * DiskDiameter * 75.0 / InchTomm);
            int height = width;
            // A fresh blank Bitmap replaces Image, so later drawing starts at the new size.
            Image = new Bitmap(width, height);
            // Only N4in stays checked among the eight size options, and both arc choices are
            // cleared.
            N100mm.Checked = false;
            N125mm.Checked = false;
            N150mm.Checked = false;
            Othermm.Checked = false;
            N4in.Checked = true;
            N5in.Checked = false;
            N6in.Checked = false;
            Otherin.Checked = false;
            Arc1.Checked = false;
            Arc2.Checked = false;

            // With Carrington tracking on, its flags are cleared so the spot is recomputed from
            // the X and Y boxes; clearing LongCarrFlag makes the next Carrington projection take
            // its fixed longitude afresh from SunspotCoord.Long.
            if (carringtonToolStripMenuItem.Checked)
            {
                Rotation.Carrington = false;
                Rotation.LongCarrFlag = false;
                // When the X box holds a valid number, XCoordBox_TextChanged recomputes from it
                // and sets Rotation.Carrington true again before returning, because the menu item
                // is checked.
                XCoordBox_TextChanged(sender, e);
                YCoordBox_TextChanged(sender, e);
            }

            if (differentialToolStripMenuItem.Checked)
            {
                Rotation.Differential = false;
                XCoordBox_TextChanged(sender, e);
                YCoordBox_TextChanged(sender, e);
            }

            // CalcLatLong runs before DisplayLatLong and DisplaySunspot, so both show the latitude
            // and longitude just computed.
            CalcLatLong();
            DisplayLatLong();
            DisplaySunspot();

            // Tracking is switched back on from the menu state, so clearing it above lasts only
            // for this recompute.
            if (carringtonToolStripMenuItem.Checked)
            {
                Rotation.Carrington = true;
            }

            if (differentialToolStripMenuItem.Checked)
            {
                Rotation.Differential = true;
            }

            if (SolarRegionSummary1.Checked)
            {
                DisplaySRS();
            }

            // GreatCircle1 picks the DisplayArc pair, otherwise the DisplayLongArc pair; the
            // variants ending in 1 are used when pictureBox1 is hidden.
            if (Arc1.Checked || Arc2.Checked)
            {
                if (GreatCircle1.Checked)
                {
                    if (pictureBox1.Visible)
                    {
                        DisplayArc();
                    }
                    else
                    {
                        DisplayArc1();
                    }
                }
                else
                {
                    if (pictureBox1.Visible)
                    {
                        DisplayLongArc();
                    }
                    else
                    {
                        DisplayLongArc1();
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as N4in_Click, for a disk of 5 inches.
        /// </summary>
        private void N5in_Click(object sender, System.EventArgs e)
        {
            DiskDiamLabel.Text = "in";
            DiamBox.Text = string.Format(CultureInfo.InvariantCulture, "{0:0.0}", "5.0");
            DiskDiameter = 5.0 * InchTomm;
            DiamBox.ReadOnly = true;
            DiamBox.TabStop = false;
            // 1.25 × 5 × 75 = 468.75, and the int cast truncates this to 468 pixels per side.
            int width = (int)(1.25 * DiskDiameter * 75.0 / InchTomm);
            int height = width;
            Image = new Bitmap(width, height);
            N100mm.Checked = false;
            N125mm.Checked = false;
            N150mm.Checked = false;
            Othermm.Checked = false;
            N4in.Checked = false;
            N5in.Checked = true;
            N6in.Checked = false;
            Otherin.Checked = false;
            Arc1.Checked = false;
            Arc2.Checked = false;

            // Flags are cleared around the recompute and restored afterwards from the menu items,
            // as in N4in_Click.
            if (carringtonToolStripMenuItem.Checked)
            {
                Rotation.Carrington = false;
                Rotation.LongCarrFlag = false;
                XCoordBox_TextChanged(sender, e);
                YCoordBox_TextChanged(sender, e);
            }

            if (differentialToolStripMenuItem.Checked)
            {
                Rotation.Differential = false;
                XCoordBox_TextChanged(sender, e);
                YCoordBox_TextChanged(sender, e);
            }

            // Recompute, then redraw coordinates and spot, all before tracking is switched back
            // on.
            CalcLatLong();
            DisplayLatLong();
            DisplaySunspot();

            if (carringtonToolStripMenuItem.Checked)
            {
                Rotation.Carrington = true;
            }

            if (differentialToolStripMenuItem.Checked)
            {
                Rotation.Differential = true;
            }

            if (SolarRegionSummary1.Checked)
            {
                DisplaySRS();
            }

            if (Arc1.Checked || Arc2.Checked)
            {
                if (GreatCircle1.Checked)
                {
                    if (pictureBox1.Visible)
                    {
                        DisplayArc();
                    }
                    else
                    {
                        DisplayArc1();
                    }
                }
                else
                {
                    if (pictureBox1.Visible)
                    {
                        DisplayLongArc();
                    }
                    else
                    {
                        DisplayLongArc1();
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as N4in_Click, for a disk of 6 inches.
        /// </summary>
        private void N6in_Click(object sender, System.EventArgs e)
        {
            DiskDiamLabel.Text = "in";
            DiamBox.Text = string.Format(CultureInfo.InvariantCulture, "{0:0.0}", "6.0");
            DiskDiameter = 6.0 * InchTomm;
            DiamBox.ReadOnly = true;
            DiamBox.TabStop = false;
            // 1.25 × 6 × 75 = 562.5, truncated to 562 pixels per side.
            int width = (int)(1.25 * DiskDiameter * 75.0 / InchTomm);
            int height = width;
            Image = new Bitmap(width, height);
            N100mm.Checked = false;
            N125mm.Checked = false;
            N150mm.Checked = false;
            Othermm.Checked = false;
            N4in.Checked = false;
            N5in.Checked = false;
            N6in.Checked = true;
            Otherin.Checked = false;
            Arc1.Checked = false;
            Arc2.Checked = false;

            // The tracking flags are cleared and later restored, as for the other fixed sizes.
            if (carringtonToolStripMenuItem.Checked)
            {
                Rotation.Carrington = false;
                Rotation.LongCarrFlag = false;
                XCoordBox_TextChanged(sender, e);
                YCoordBox_TextChanged(sender, e);
            }

            if (differentialToolStripMenuItem.Checked)
            {
                Rotation.Differential = false;
                XCoordBox_TextChanged(sender, e);
                YCoordBox_TextChanged(sender, e);
            }

            CalcLatLong();
            DisplayLatLong();
            DisplaySunspot();

            if (carringtonToolStripMenuItem.Checked)
            {
                Rotation.Carrington = true;
            }

            if (differentialToolStripMenuItem.Checked)
            {
                Rotation.Differential = true;
            }

            if (SolarRegionSummary1.Checked)
            {
                DisplaySRS();
            }

            if (Arc1.Checked || Arc2.Checked)
            {
                if (GreatCircle1.Checked)
                {
                    if (pictureBox1.Visible)
                    {
                        DisplayArc();
                    }
                    else
                    {
                        DisplayArc1();
                    }
                }
                else
                {
                    if (pictureBox1.Visible)
                    {
                        DisplayLongArc();
                    }
                    else
                    {
                        DisplayLongArc1();
                    }
                }
            }
        }

        /// <summary>
        /// Switches to a user-typed diameter in inches. The box becomes editable and the handler is
        /// re-run, so the number in the box is reread as inches; a millimetre size left in the box
        /// is first put into it in inches, so the disk keeps its size until a new number is typed.
        /// </summary>
        private void Otherin_Click(object sender, System.EventArgs e)
        {
            // The box is rewritten in inches rounded to one decimal by "{0:0.0}", so a disk of
            // 5.08 inches is shown, and then reread, as 5.1.
            if (DiskDiamLabel.Text == "mm")
            {
                DiskDiamLabel.Text = "in";
                DiamBox.Text = string.Format(CultureInfo.InvariantCulture, "{0:0.0}", DiskDiameter / InchTomm);
            }
            DiskDiamLabel.Text = "in";
            // Unlike the fixed sizes, the box is left editable and in the tab order.
            DiamBox.ReadOnly = false;
            DiamBox.TabStop = true;
            N100mm.Checked = false;
            N125mm.Checked = false;
            N150mm.Checked = false;
            Othermm.Checked = false;
            N4in.Checked = false;
            N5in.Checked = false;
            N6in.Checked = false;
            Otherin.Checked = true;
            Arc1.Checked = false;
            Arc2.Checked = false;
            DiamBox_TextChanged(sender, e);
        }

        /// <summary>
        /// Reads the box as a diameter in the unit shown by DiskDiamLabel, then rebuilds the scale,
        /// bitmap and drawing. It does this only while pictureBox1 is visible; otherwise it locks
        /// the box.
        /// </summary>
        private void DiamBox_TextChanged(object sender, System.EventArgs e)
        {
            if (pictureBox1.Visible)
            {
                if (Heliofunctions.IsNumberValid(DiamBox.Text))
                {
                    string diamtext = DiamBox.Text;

                    // Commas become points because invariant-culture parsing treats a comma as a
                    // group separator: "4,5" would read as 45, but after replacement it reads as
                    // 4.5.
                    if (diamtext.Contains(","))
                    {
                        DiamBox.Text = diamtext.Replace(",", ".");
                    }

                    // Zero and negative values are ignored: the diameter, bitmap and spot stay as
                    // they were, though the region summary and arcs below are still redrawn.
                    if (Convert.ToDouble(DiamBox.Text, CultureInfo.InvariantCulture) > 0)
                    {
                        // With "in", 4.5 gives DiskDiameter = 4.5 × InchTomm; with any other label
                        // the number is taken as millimetres already.
                        if (DiskDiamLabel.Text == "in")
                        {
                            DiskDiameter = Convert.ToDouble(DiamBox.Text, CultureInfo.InvariantCulture) * InchTomm;
                        }
                        else
                        {
                            DiskDiameter = Convert.ToDouble(DiamBox.Text, CultureInfo.InvariantCulture);
                        }

                        // Same sizing rule as the fixed sizes: 4.5 in gives 1.25 × 4.5 × 75 =
                        // 421.875, truncated to 421 pixels.
                        int width = (int)(1.25 * DiskDiameter * 75.0 / InchTomm);
                        int height = width;
                        Image = new Bitmap(width, height);

                        // The tracking flags are cleared around this recompute and restored only
                        // after CalcDisplayArea has run.
                        if (carringtonToolStripMenuItem.Checked)
                        {
                            Rotation.Carrington = false;
                            Rotation.LongCarrFlag = false;
                            XCoordBox_TextChanged(sender, e);
                            YCoordBox_TextChanged(sender, e);
                        }

                        if (differentialToolStripMenuItem.Checked)
                        {
                            Rotation.Differential = false;
                            XCoordBox_TextChanged(sender, e);
                            YCoordBox_TextChanged(sender, e);
                        }

                        CalcLatLong();
                        DisplayLatLong();

                        if (pictureBox1.Visible)
                        {
                            DisplaySunspot();
                        }
                        else
                        {
                            DisplaySunspot1();
                        }

                        // CalcDisplayArea runs after the spot is redrawn and before the tracking
                        // flags are set again.
                        CalcDisplayArea();

                        if (carringtonToolStripMenuItem.Checked)
                        {
                            Rotation.Carrington = true;
                        }

                        if (differentialToolStripMenuItem.Checked)
                        {
                            Rotation.Differential = true;
                        }
                    }
                }

                // These overlay redraws run even when the text did not parse, so an invalid entry
                // still refreshes the region summary and arcs.
                if (SolarRegionSummary1.Checked)
                {
                    DisplaySRS();
                }

                if (Arc1.Checked || Arc2.Checked)
                {
                    if (GreatCircle1.Checked)
                    {
                        if (pictureBox1.Visible)
                        {
                            DisplayArc();
                        }
                        else
                        {
                            DisplayArc1();
                        }
                    }
                    else
                    {
                        if (pictureBox1.Visible)
                        {
                            DisplayLongArc();
                        }
                        else
                        {
                            DisplayLongArc1();
                        }
                    }
                }
            }

            else
            {
                // While pictureBox1 is hidden, the box is locked and nothing is recomputed, so a
                // diameter can only be typed while pictureBox1 is shown.
                DiamBox.ReadOnly = true;
            }
        }

        /// <summary>
        /// Sets the observer latitude, refetches HelioParams and re-projects any tracked spot with
        /// the new parameters, then refreshes all displays. Text that fails IsNumberValid, or lies
        /// outside -90 to 90, changes nothing.
        /// </summary>
        private void ObserverLatBox_TextChanged(object sender, System.EventArgs e)
        {
            if (Heliofunctions.IsNumberValid(ObserverLatBox.Text))
            {
                // rho, theta and phi are ref outputs of the LatLongtoRTheta calls; diskAngle stays
                // 0.0 if no orientation option is checked.
                double diamseccorr, x, rho = 0.0, theta = 0.0, phi = 0.0, julianOld, julianNew, diskAngle = 0.0;
                string obslattext = ObserverLatBox.Text;

                if (obslattext.Contains(","))
                {
                    ObserverLatBox.Text = obslattext.Replace(",", ".");
                }

                // Both bounds are inclusive: -90 and 90 are accepted, while 90.5 is dropped
                // without a message.
                if (Convert.ToDouble(ObserverLatBox.Text, CultureInfo.InvariantCulture) >= -90)
                {
                    if (Convert.ToDouble(ObserverLatBox.Text, CultureInfo.InvariantCulture) <= 90)
                    {
                        Observer.Lat = Convert.ToDouble(ObserverLatBox.Text, CultureInfo.InvariantCulture);
                        // HelioParams is refetched from ObservData, Observer, HelioData and
                        // HelioFileYear, so every use of HelioParams below sees the new latitude.
                        HelioParams = Heliofunctions.SearchHelioData(ObservData, Observer, HelioData, HelioFileYear);
                        DisplaySolarPos();
                        DisplaySolarParams();

                        // diskAngle is added to phi in every projection, turning the plotted spot
                        // about the disk centre: HelioParams.P for option 1, zero for option 2,
                        // HelioParams.P − HelioParams.PA for option 3.
                        if (DiskOrientation1.Checked)
                        {
                            diskAngle = HelioParams.P;
                        }

                        else if (DiskOrientation2.Checked)
                        {
                            diskAngle = 0.0;
                        }

                        else if (DiskOrientation3.Checked)
                        {
                            diskAngle = -HelioParams.PA + HelioParams.P ;
                        }

                        // Without tracking, latitude and longitude are recomputed from the spot's
                        // disk position; with tracking they are kept, and the spot's plotted
                        // position is moved instead.
                        if (!(Rotation.Carrington || Rotation.Differential))
                        {
                            CalcLatLong();
                        }

                        // Clearing LongCarrFlag while Carrington tracking is off means the fixed
                        // longitude is captured again the next time tracking runs.
                        if (!Rotation.Carrington)
                        {
                            Rotation.LongCarrFlag = false;
                        }

                        // A Rho of -999.0 means no spot position, and then no projection is done.
                        if (Rotation.Carrington && SunspotCoord.Rho != -999.0)
                        {
                            // Combines DiamMin with DiamSec / 60 and divides by 60: 32 and 30 give
                            // 32.5 / 60 ≈ 0.5417.
                            diamseccorr = (HelioParams.DiamMin + HelioParams.DiamSec / 60.0) / 60.0;

                            // The first pass fixes LongCarr at the spot's current longitude; later
                            // passes keep it, so the spot holds one longitude while HelioParams.L0
                            // changes.
                            if (!Rotation.LongCarrFlag)
                            {
                                Rotation.LongCarr = SunspotCoord.Long;
                                Rotation.LongCarrFlag = true;
                            }

                            // x is the longitude difference HelioParams.L0 − LongCarr; for
                            // example, L0 = 100 and LongCarr = 80 give x = 20.
                            x = HelioParams.L0 - Rotation.LongCarr;
                            Heliofunctions.LatLongtoRTheta(SunspotCoord.Lat, x, diamseccorr, HelioParams.B0, 
                                ref rho, ref theta, ref phi);

                            // A rho of 999.0 sends the code on to the next attempt. The first
                            // attempt that succeeds is kept, and only this first projection marks
                            // the spot as not averted.
                            if (rho != 999.0)
                            {
                                // theta is scaled by the disk radius, 0.5 × DiskDiameter, and
                                // split by the angle phi + diskAngle: sine goes to X and cosine to
                                // Y, times Mirror and Flip. theta 0.5, angle 90° and diameter 100
                                // give X = 25 × Mirror and Y about 0.
                                Rotation.XCoordCarr = Mirror * theta * Math.Sin((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                Rotation.YCoordCarr = Flip * theta * Math.Cos((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                Rotation.SpotAvertedCarr = false;
                            }

                            else
                            {
                                // Second attempt: the longitude is measured from L0 + 180 with its
                                // sign reversed, and B0 is negated. L0 = 100 and LongCarr = 300
                                // give x = -(280 − 300) = 20.
                                x = -(HelioParams.L0 + 180.0 - Rotation.LongCarr);
                                Heliofunctions.LatLongtoRTheta(SunspotCoord.Lat, x, diamseccorr, -HelioParams.B0,
                                    ref rho, ref theta, ref phi);

                                if (rho != 999.0)
                                {
                                    Rotation.XCoordCarr = Mirror * theta * Math.Sin((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                    Rotation.YCoordCarr = Flip * theta * Math.Cos((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                    Rotation.SpotAvertedCarr = true;
                                }

                                else
                                {
                                    // The third and fourth attempts repeat the two longitudes with
                                    // LatLongtoRThetaLimb; the fourth uses its output without
                                    // checking rho.
                                    x = HelioParams.L0 - Rotation.LongCarr;
                                    Heliofunctions.LatLongtoRThetaLimb(SunspotCoord.Lat, x, diamseccorr, HelioParams.B0, 
                                        ref rho, ref theta, ref phi);

                                    if (rho != 999.0)
                                    {
                                        Rotation.XCoordCarr = Mirror * theta * Math.Sin((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                        Rotation.YCoordCarr = Flip * theta * Math.Cos((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                        Rotation.SpotAvertedCarr = true;
                                    }

                                    else
                                    {
                                        x = -(HelioParams.L0 + 180.0 - Rotation.LongCarr);
                                        Heliofunctions.LatLongtoRThetaLimb(SunspotCoord.Lat, x, diamseccorr, -HelioParams.B0, 
                                            ref rho, ref theta, ref phi);
                                        Rotation.XCoordCarr = Mirror * theta * Math.Sin((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                        Rotation.YCoordCarr = Flip * theta * Math.Cos((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                        Rotation.SpotAvertedCarr = true;
                                    }
                                }
                            }

                            // CRotation shifts when L0 and the spot's longitude lie across the
                            // 0/360 seam. L0 = 350 with Long = 10 differ by 340 > 180, giving
                            // HelioParams.CRotation − 1. L0 = 10 with Long = 350 differ by −340,
                            // giving + 1.
                            if (HelioParams.L0 >= 180.0)
                            {
                                if (HelioParams.L0 - SunspotCoord.Long > 180.0)
                                {
                                    SunspotCoord.CRotation = HelioParams.CRotation - 1;
                                }

                                else
                                {
                                    SunspotCoord.CRotation = HelioParams.CRotation;
                                }
                            }

                            else
                            {
                                if (HelioParams.L0 - SunspotCoord.Long < -180.0)
                                {
                                    SunspotCoord.CRotation = HelioParams.CRotation + 1;
                                }

                                else
                                {
                                    SunspotCoord.CRotation = HelioParams.CRotation;
                                }
                            }
                        }

                        // Projects the spot that the date and time handlers move by differential
                        // rotation. The observer's place changes no time, so its shift is zero.
                        if (Rotation.Differential && SunspotCoord.Rho != -999.0)
                        {
                            // Same combination of DiamMin and DiamSec as in the Carrington branch.
                            diamseccorr = (HelioParams.DiamMin + HelioParams.DiamSec / 60.0) / 60.0;
                            // a falls with the square of the sine of latitude: 14.37 at latitude
                            // 0, and 14.37 − 2.6 × 0.25 = 13.72 at latitude 30.
                            double a = 14.37 - 2.6 * Math.Sin(SunspotCoord.Lat * Math.PI / 180.0) * 
                                Math.Sin(SunspotCoord.Lat * Math.PI / 180.0);
                            double b = a * 25.38 / 27.2753;
                            // c is the rate that multiplies the elapsed Julian days: b scales a by
                            // 25.38 / 27.2753, and c subtracts 360 / 27.2753 from it.
                            double c = b - 360.0 / 27.2753;
                            julianNew = Heliofunctions.JulianDate(ObservData.Year, ObservData.Month, ObservData.Day,
                                ObservData.Hour, ObservData.Min, ObservData.Sec);
                            // The date and time handlers have already moved the spot to this time,
                            // and the observer's place changes no time, so no shift is added here.
                            julianOld = julianNew;

                            // The shift, zero here, is added to the stored SunspotCoord.Long.
                            if (!AdjustTime)
                            {
                                SunspotCoord.Long = SunspotCoord.Long + c * (julianNew - julianOld);
                            }

                            // The longitude is wrapped by one step each way, so 365 becomes 5 and
                            // −10 becomes 350; only values within 360 of the range end up in [0,
                            // 360).
                            if (SunspotCoord.Long >= 360.0)
                            {
                                SunspotCoord.Long = SunspotCoord.Long - 360.0;
                            }

                            if (SunspotCoord.Long < 0.0)
                            {
                                SunspotCoord.Long = SunspotCoord.Long + 360.0;
                            }

                            // Same four-attempt projection as in the Carrington branch, but from
                            // the stored SunspotCoord.Long, and written to the Diff fields.
                            x = HelioParams.L0 - SunspotCoord.Long;
                            Heliofunctions.LatLongtoRTheta(SunspotCoord.Lat, x, diamseccorr, HelioParams.B0, 
                                ref rho, ref theta, ref phi);

                            if (rho != 999.0)
                            {
                                Rotation.XCoordDiff = Mirror * theta * Math.Sin((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                Rotation.YCoordDiff = Flip * theta * Math.Cos((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                Rotation.SpotAvertedDiff = false;
                            }

                            else
                            {
                                x = -(HelioParams.L0 + 180.0 - SunspotCoord.Long);
                                Heliofunctions.LatLongtoRTheta(SunspotCoord.Lat, x, diamseccorr, -HelioParams.B0, 
                                    ref rho, ref theta, ref phi);

                                if (rho != 999.0)
                                {
                                    Rotation.XCoordDiff = Mirror * theta * Math.Sin((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                    Rotation.YCoordDiff = Flip * theta * Math.Cos((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                    Rotation.SpotAvertedDiff = true;
                                }

                                else
                                {
                                    x = HelioParams.L0 - SunspotCoord.Long;
                                    Heliofunctions.LatLongtoRThetaLimb(SunspotCoord.Lat, x, diamseccorr, HelioParams.B0,
                                        ref rho, ref theta, ref phi);

                                    if (rho != 999.0)
                                    {
                                        Rotation.XCoordDiff = Mirror * theta * Math.Sin((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                        Rotation.YCoordDiff = Flip * theta * Math.Cos((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                        Rotation.SpotAvertedDiff = true;
                                    }

                                    else
                                    {
                                        x = -(HelioParams.L0 + 180.0 - SunspotCoord.Long);
                                        Heliofunctions.LatLongtoRThetaLimb(SunspotCoord.Lat, x, diamseccorr, -HelioParams.B0, 
                                            ref rho, ref theta, ref phi);
                                        Rotation.XCoordDiff = Mirror * theta * Math.Sin((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                        Rotation.YCoordDiff = Flip * theta * Math.Cos((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                        Rotation.SpotAvertedDiff = true;
                                    }
                                }
                            }

                            // Same seam rule for CRotation as in the Carrington branch.
                            if (HelioParams.L0 >= 180.0)
                            {
                                if (HelioParams.L0 - SunspotCoord.Long > 180.0)
                                {
                                    SunspotCoord.CRotation = HelioParams.CRotation - 1;
                                }

                                else
                                {
                                    SunspotCoord.CRotation = HelioParams.CRotation;
                                }
                            }

                            else
                            {
                                if (HelioParams.L0 - SunspotCoord.Long < -180.0)
                                {
                                    SunspotCoord.CRotation = HelioParams.CRotation + 1;
                                }

                                else
                                {
                                    SunspotCoord.CRotation = HelioParams.CRotation;
                                }
                            }
                        }

                        // Coordinates are redisplayed after any tracking update, so they show the
                        // longitude the spot now holds.
                        DisplayLatLong();

                        if (pictureBox1.Visible)
                        {
                            DisplaySunspot();
                        }

                        // CalcDisplayArea runs whether or not pictureBox1 is visible.
                        CalcDisplayArea();

                        // In the pictureBox2 view, the image coordinates are always refreshed, but
                        // the spot is drawn only when Sunspot1 is checked.
                        if (pictureBox2.Visible)
                        {
                            DisplayImage1LatLong();

                            if (Sunspot1.Checked)
                            {
                                DisplaySunspot1();
                            }
                        }

                        if (SolarRegionSummary1.Checked)
                        {
                            // When LoadSRS2 is checked, LoadSRS2_click is called before DisplaySRS
                            // draws the region summary.
                            if (LoadSRS2.Checked)
                            {
                                LoadSRS2_click(sender, e);
                            }

                            DisplaySRS();
                        }

                        // With no arc selected, the separation measurement is reset: SecondClick
                        // is cleared, the lengths and B1 and B2 are set to -999.0, the value used
                        // here for unset, and then redisplayed. A selected arc is left as it is.
                        if (!Arc1.Checked && !Arc2.Checked)
                        {
                            Distance.SecondClick = false;
                            Distance.LengthDeg = -999.0;
                            Distance.LengthKm = -999.0;
                            Distance.B1 = -999.0;
                            Distance.B2 = -999.0;
                            DisplaySeparationParams();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as ObserverLatBox_TextChanged, for the observer longitude.
        /// </summary>
        private void ObserverLongBox_TextChanged(object sender, System.EventArgs e)
        {
            if (Heliofunctions.IsNumberValid(ObserverLongBox.Text))
            {
                // These locals play the same roles as in the latitude handler.
                double diamseccorr, x, rho = 0.0, theta = 0.0, phi = 0.0, julianOld, julianNew, diskAngle = 0.0;
                string obslongtext = ObserverLongBox.Text;

                if (obslongtext.Contains(","))
                {
                    ObserverLongBox.Text = obslongtext.Replace(",", ".");
                }

                // Accepts -180 to 360 inclusive, and values above 180 are shifted down by 360: 270
                // becomes −90 and 360 becomes 0, while 180 stays 180.
                if (Convert.ToDouble(ObserverLongBox.Text, CultureInfo.InvariantCulture) >= -180)
                {
                    if (Convert.ToDouble(ObserverLongBox.Text, CultureInfo.InvariantCulture) <= 360)
                    {
                        Observer.Long = Convert.ToDouble(ObserverLongBox.Text, CultureInfo.InvariantCulture);

                        if (Observer.Long > 180.0)
                        {
                            Observer.Long = Observer.Long - 360.0;
                        }

                        // HelioParams is refetched after Observer.Long is normalised, so the
                        // lookup sees a value in -180 to 180.
                        HelioParams = Heliofunctions.SearchHelioData(ObservData, Observer, HelioData, HelioFileYear);
                        DisplaySolarPos();
                        DisplaySolarParams();

                        // diskAngle uses the same three orientation choices as the latitude
                        // handler.
                        if (DiskOrientation1.Checked)
                        {
                            diskAngle = HelioParams.P;
                        }

                        else if (DiskOrientation2.Checked)
                        {
                            diskAngle = 0.0;
                        }

                        else if (DiskOrientation3.Checked)
                        {
                            diskAngle = -HelioParams.PA + HelioParams.P;
                        }

                        // Untracked spots are recomputed from disk position; tracked ones keep
                        // their coordinates and are moved.
                        if (!(Rotation.Carrington || Rotation.Differential))
                        {
                            CalcLatLong();
                        }

                        if (!Rotation.Carrington)
                        {
                            Rotation.LongCarrFlag = false;
                        }

                        // Carrington branch with the same capture of LongCarr and four-step
                        // projection fallback.
                        if (Rotation.Carrington && SunspotCoord.Rho != -999.0)
                        {
                            diamseccorr = (HelioParams.DiamMin + HelioParams.DiamSec / 60.0) / 60.0;

                            if (!Rotation.LongCarrFlag)
                            {
                                Rotation.LongCarr = SunspotCoord.Long;
                                Rotation.LongCarrFlag = true;
                            }

                            // With L0 = 20 and LongCarr = 350, x = −330.
                            x = HelioParams.L0 - Rotation.LongCarr;
                            Heliofunctions.LatLongtoRTheta(SunspotCoord.Lat, x, diamseccorr, HelioParams.B0, 
                                ref rho, ref theta, ref phi);

                            if (rho != 999.0)
                            {
                                Rotation.XCoordCarr = Mirror * theta * Math.Sin((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                Rotation.YCoordCarr = Flip * theta * Math.Cos((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                Rotation.SpotAvertedCarr = false;
                            }

                            else
                            {
                                // If the front projection fails, the mirrored longitude is tried
                                // with B0 negated.
                                x = -(HelioParams.L0 + 180.0 - Rotation.LongCarr);
                                Heliofunctions.LatLongtoRTheta(SunspotCoord.Lat, x, diamseccorr, -HelioParams.B0,
                                    ref rho, ref theta, ref phi);

                                if (rho != 999.0)
                                {
                                    Rotation.XCoordCarr = Mirror * theta * Math.Sin((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                    Rotation.YCoordCarr = Flip * theta * Math.Cos((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                    Rotation.SpotAvertedCarr = true;
                                }

                                else
                                {
                                    // Limb projections are the last two attempts.
                                    x = HelioParams.L0 - Rotation.LongCarr;
                                    Heliofunctions.LatLongtoRThetaLimb(SunspotCoord.Lat, x, diamseccorr, HelioParams.B0, 
                                        ref rho, ref theta, ref phi);

                                    if (rho != 999.0)
                                    {
                                        Rotation.XCoordCarr = Mirror * theta * Math.Sin((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                        Rotation.YCoordCarr = Flip * theta * Math.Cos((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                        Rotation.SpotAvertedCarr = true;
                                    }

                                    else
                                    {
                                        x = -(HelioParams.L0 + 180.0 - Rotation.LongCarr);
                                        Heliofunctions.LatLongtoRThetaLimb(SunspotCoord.Lat, x, diamseccorr, -HelioParams.B0, 
                                            ref rho, ref theta, ref phi);
                                        Rotation.XCoordCarr = Mirror * theta * Math.Sin((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                        Rotation.YCoordCarr = Flip * theta * Math.Cos((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                        Rotation.SpotAvertedCarr = true;
                                    }
                                }
                            }

                            // CRotation is corrected across the 0/360 seam, as in the latitude
                            // handler.
                            if (HelioParams.L0 >= 180.0)
                            {
                                if (HelioParams.L0 - SunspotCoord.Long > 180.0)
                                {
                                    SunspotCoord.CRotation = HelioParams.CRotation - 1;
                                }

                                else
                                {
                                    SunspotCoord.CRotation = HelioParams.CRotation;
                                }
                            }

                            else
                            {
                                if (HelioParams.L0 - SunspotCoord.Long < -180.0)
                                {
                                    SunspotCoord.CRotation = HelioParams.CRotation + 1;
                                }

                                else
                                {
                                    SunspotCoord.CRotation = HelioParams.CRotation;
                                }
                            }
                        }

                        // Differential tracking as in ObserverLatBox_TextChanged: the spot
                        // longitude is wrapped once, then projected.
                        if (Rotation.Differential && SunspotCoord.Rho != -999.0)
                        {
                            // Differential branch; the shift added below is zero because both
                            // Julian dates are equal.
                            diamseccorr = (HelioParams.DiamMin + HelioParams.DiamSec / 60.0) / 60.0;
                            double a = 14.37 - 2.6 * Math.Sin(SunspotCoord.Lat * Math.PI / 180.0) * 
                                Math.Sin(SunspotCoord.Lat * Math.PI / 180.0);
                            double b = a * 25.38 / 27.2753;
                            double c = b - 360.0 / 27.2753;
                            julianNew = Heliofunctions.JulianDate(ObservData.Year, ObservData.Month, ObservData.Day,
                                ObservData.Hour, ObservData.Min, ObservData.Sec);
                            // The date and time handlers have already moved the spot to this time,
                            // and the observer's place changes no time, so no shift is added here.
                            julianOld = julianNew;

                            if (!AdjustTime)
                            {
                                SunspotCoord.Long = SunspotCoord.Long + c * (julianNew - julianOld);
                            }

                            // One-step wrap into [0, 360).
                            if (SunspotCoord.Long >= 360.0)
                            {
                                SunspotCoord.Long = SunspotCoord.Long - 360.0;
                            }

                            if (SunspotCoord.Long < 0.0)
                            {
                                SunspotCoord.Long = SunspotCoord.Long + 360.0;
                            }

                            // Four-step projection into the Diff fields.
                            x = HelioParams.L0 - SunspotCoord.Long;
                            Heliofunctions.LatLongtoRTheta(SunspotCoord.Lat, x, diamseccorr, HelioParams.B0, 
                                ref rho, ref theta, ref phi);

                            if (rho != 999.0)
                            {
                                Rotation.XCoordDiff = Mirror * theta * Math.Sin((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                Rotation.YCoordDiff = Flip * theta * Math.Cos((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                Rotation.SpotAvertedDiff = false;
                            }

                            else
                            {
                                x = -(HelioParams.L0 + 180.0 - SunspotCoord.Long);
                                Heliofunctions.LatLongtoRTheta(SunspotCoord.Lat, x, diamseccorr, -HelioParams.B0, 
                                    ref rho, ref theta, ref phi);

                                if (rho != 999.0)
                                {
                                    Rotation.XCoordDiff = Mirror * theta * Math.Sin((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                    Rotation.YCoordDiff = Flip * theta * Math.Cos((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                    Rotation.SpotAvertedDiff = true;
                                }

                                else
                                {
                                    x = HelioParams.L0 - SunspotCoord.Long;
                                    Heliofunctions.LatLongtoRThetaLimb(SunspotCoord.Lat, x, diamseccorr, HelioParams.B0, 
                                        ref rho, ref theta, ref phi);

                                    if (rho != 999.0)
                                    {
                                        Rotation.XCoordDiff = Mirror * theta * Math.Sin((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                        Rotation.YCoordDiff = Flip * theta * Math.Cos((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                        Rotation.SpotAvertedDiff = true;
                                    }

                                    else
                                    {
                                        x = -(HelioParams.L0 + 180.0 - SunspotCoord.Long);
                                        Heliofunctions.LatLongtoRThetaLimb(SunspotCoord.Lat, x, diamseccorr, -HelioParams.B0, 
                                            ref rho, ref theta, ref phi);
                                        Rotation.XCoordDiff = Mirror * theta * Math.Sin((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                        Rotation.YCoordDiff = Flip * theta * Math.Cos((phi + diskAngle) * Math.PI / 180.0) * 0.5 * DiskDiameter;
                                        Rotation.SpotAvertedDiff = true;
                                    }
                                }
                            }

                            // Seam correction for CRotation.
                            if (HelioParams.L0 >= 180.0)
                            {
                                if (HelioParams.L0 - SunspotCoord.Long > 180.0)
                                {
                                    SunspotCoord.CRotation = HelioParams.CRotation - 1;
                                }

                                else
                                {
                                    SunspotCoord.CRotation = HelioParams.CRotation;
                                }
                            }

                            else
                            {
                                if (HelioParams.L0 - SunspotCoord.Long < -180.0)
                                {
                                    SunspotCoord.CRotation = HelioParams.CRotation + 1;
                                }

                                else
                                {
                                    SunspotCoord.CRotation = HelioParams.CRotation;
                                }
                            }
                        }

                        // The refresh sequence below matches the latitude handler.
                        DisplayLatLong();

                        if (pictureBox1.Visible)
                        {
                            DisplaySunspot();
                        }

                        CalcDisplayArea();

                        if (pictureBox2.Visible)
                        {
                            DisplayImage1LatLong();

                            if (Sunspot1.Checked)
                            {
                                DisplaySunspot1();
                            }
                        }

                        // The region summary is reloaded first if LoadSRS2 is checked.
                        if (SolarRegionSummary1.Checked)
                        {
                            if (LoadSRS2.Checked)
                            {
                                LoadSRS2_click(sender, e);
                            }

                            DisplaySRS();
                        }

                        // The separation measurement is reset only when no arc is selected.
                        if (!Arc1.Checked && !Arc2.Checked)
                        {
                            Distance.SecondClick = false;
                            Distance.LengthDeg = -999.0;
                            Distance.LengthKm = -999.0;
                            Distance.B1 = -999.0;
                            Distance.B2 = -999.0;
                            DisplaySeparationParams();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the grid cell to 1 mm² in SunspotCoord.GridArea, which is held in square
        /// millimetres, and recomputes the area shown.
        /// </summary>
        private void by1MmToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Sizelabel.Text = "1 mm²";
            by1MmToolStripMenuItem.Checked = true;
            inBy125InToolStripMenuItem.Checked = false;
            SunspotCoord.GridArea = 1.0;
            CalcDisplayArea();
        }

        private void inBy125InToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Sizelabel.Text = "1/25² in²";
            by1MmToolStripMenuItem.Checked = false;
            inBy125InToolStripMenuItem.Checked = true;
            // (1/25)² = 0.0016 square inches; multiplying by InchTomm twice turns it into square
            // millimetres, the same unit as the 1 mm² choice.
            SunspotCoord.GridArea = 0.0016 * InchTomm * InchTomm;
            CalcDisplayArea();
        }

        /// <summary>
        /// Takes the spot's X coordinate from the box and recomputes its latitude and longitude
        /// with tracking switched off for the recompute. It ignores text that fails IsNumberValid.
        /// </summary>
        private void XCoordBox_TextChanged(object sender, System.EventArgs e)
        {
            if (Heliofunctions.IsNumberValid(XCoordBox.Text))
            {
                string xcoordtext = XCoordBox.Text;

                if (xcoordtext.Contains(","))
                {
                    XCoordBox.Text = xcoordtext.Replace(",", ".");
                }

                // Parsed with the invariant culture after any comma has become a point.
                SunspotCoord.XCoord = Convert.ToDouble(XCoordBox.Text, CultureInfo.InvariantCulture);

                // Clearing LongCarrFlag here means a later Carrington projection fixes its
                // longitude from the position just entered.
                if (carringtonToolStripMenuItem.Checked)
                {
                    Rotation.Carrington = false;
                    Rotation.LongCarrFlag = false;
                }
                
                if (differentialToolStripMenuItem.Checked)
                {
                    Rotation.Differential = false;
                }

                // CalcLatLong runs while both tracking flags are off, so the latitude and
                // longitude come from the new X value.
                CalcLatLong();
                DisplayLatLong();

                // The spot is redrawn only when Sunspot1 is checked, and pictureBox1 takes
                // precedence when both views are visible.
                if (Sunspot1.Checked)
                {
                    if (pictureBox1.Visible)
                    {
                        DisplaySunspot();
                    }
                    else if (pictureBox2.Visible)
                    {
                        DisplayImage1LatLong();
                        DisplaySunspot1();
                    }
                }

                CalcDisplayArea();

                // Tracking is restored from the menu items, so callers that cleared these flags
                // find them set again.
                if (carringtonToolStripMenuItem.Checked)
                {
                    Rotation.Carrington = true;
                }
                
                if (differentialToolStripMenuItem.Checked)
                {
                    Rotation.Differential = true;
                }
            }
        }
    }
}
