using System;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

namespace HelioViewer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The four Lat/Long line items toggle their flag, keep the check mark in step with it and
        /// redraw the visible view. The drawing code reads only the flags.
        /// </summary>
        private void CentralMeridian1_Click(object sender, EventArgs e)
        {
            CentralMeridian = !CentralMeridian;
            CentralMeridian1.Checked = CentralMeridian;
            RedrawView();
        }

        private void Equator1_Click(object sender, EventArgs e)
        {
            Equator = !Equator;
            Equator1.Checked = Equator;
            RedrawView();
        }

        private void LatLines1_Click(object sender, EventArgs e)
        {
            LatLines = !LatLines;
            LatLines1.Checked = LatLines;
            RedrawView();
        }

        private void LongLines1_Click(object sender, EventArgs e)
        {
            LongLines = !LongLines;
            LongLines1.Checked = LongLines;
            RedrawView();
        }

        /// <summary>
        /// Redraws the same layers in the same order as NESWPointsToolStripMenuItem_Click: the
        /// drawn disk or the image grid with its sunspot, then the overlays.
        /// </summary>
        private void RedrawView()
        {
            if (pictureBox1.Visible)
            {
                DisplaySunspot();
            }
            if (pictureBox2.Visible)
            {
                DisplayImage1LatLong();
                if (Sunspot1.Checked)
                    DisplaySunspot1();
            }
            RedrawOverlays();
        }

        /// <summary>
        /// Draws the region summary, if selected, and then the arcs, if enabled, on whichever
        /// view is shown.
        /// </summary>
        private void RedrawOverlays()
        {
            if (SolarRegionSummary1.Checked)
            {
                DisplaySRS();
            }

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
        /// The three orientation items act as a radio group: each one checks its own item, clears
        /// the other two and redraws. openImage calls them to choose an orientation.
        /// </summary>
        private void DiskOrientation1_Click(object sender, EventArgs e)
        {
            SelectDiskOrientation(DiskOrientation1, sender, e);
        }

        private void DiskOrientation2_Click(object sender, EventArgs e)
        {
            SelectDiskOrientation(DiskOrientation2, sender, e);
        }

        private void DiskOrientation3_Click(object sender, EventArgs e)
        {
            SelectDiskOrientation(DiskOrientation3, sender, e);
        }

        private void SelectDiskOrientation(ToolStripMenuItem item, object sender, EventArgs e)
        {
            DiskOrientation1.Checked = (item == DiskOrientation1);
            DiskOrientation2.Checked = (item == DiskOrientation2);
            DiskOrientation3.Checked = (item == DiskOrientation3);
            datePicker_ValueChanged(sender, e);
        }

        /// <summary>
        /// Flip and Mirror toggle between 1 (normal) and -1 (reversed); checked means reversed.
        /// openImage stores the opposite of the value it wants and then calls these, so the
        /// toggle itself must happen here.
        /// </summary>
        private void flipToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Flip = (Flip == 1) ? -1 : 1;
            flipToolStripMenuItem.Checked = (Flip == -1);
            datePicker_ValueChanged(sender, e);
        }

        private void mirrorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Mirror = (Mirror == 1) ? -1 : 1;
            mirrorToolStripMenuItem.Checked = (Mirror == -1);
            datePicker_ValueChanged(sender, e);
        }

        /// <summary>
        /// Millimetre presets: same as N4in_Click, with DiskDiameter taken directly in millimetres.
        /// </summary>
        private void N100mm_Click(object sender, EventArgs e)
        {
            SetDiameterMm(100.0, N100mm, sender, e);
        }

        private void N125mm_Click(object sender, EventArgs e)
        {
            SetDiameterMm(125.0, N125mm, sender, e);
        }

        private void N150mm_Click(object sender, EventArgs e)
        {
            SetDiameterMm(150.0, N150mm, sender, e);
        }

        private void SetDiameterMm(double diameter, ToolStripMenuItem item, object sender, EventArgs e)
        {
            // The label is set before the text because assigning DiamBox.Text raises
            // DiamBox_TextChanged, which reads this label to pick the unit.
            DiskDiamLabel.Text = "mm";
            DiamBox.Text = string.Format(CultureInfo.InvariantCulture, "{0:0.0}", diameter);
            DiskDiameter = diameter;
            DiamBox.ReadOnly = true;
            DiamBox.TabStop = false;
            // 1.25 disk diameters at 75 pixels per inch: 150 mm gives 553 pixels square.
            int width = (int)(1.25 * DiskDiameter * 75.0 / InchTomm);
            int height = width;
            Image = new Bitmap(width, height);
            CheckDiameterItem(item);

            // Rotation modes are paused so the spot is recomputed from its typed position, as in
            // N4in_Click.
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

            RedrawOverlays();
        }

        /// <summary>
        /// Switches to a user-typed diameter in millimetres, as Otherin_Click does for inches.
        /// openImage puts the fitted diameter into the box before calling this.
        /// </summary>
        private void Othermm_Click(object sender, EventArgs e)
        {
            if (DiskDiamLabel.Text == "in")
            {
                DiskDiamLabel.Text = "mm";
                DiamBox.Text = string.Format(CultureInfo.InvariantCulture, "{0:0.0}", DiskDiameter);
            }
            DiskDiamLabel.Text = "mm";
            DiamBox.ReadOnly = false;
            DiamBox.TabStop = true;
            CheckDiameterItem(Othermm);
            DiamBox_TextChanged(sender, e);
        }

        /// <summary>
        /// The eight diameter items behave as one exclusive group; choosing a size also clears
        /// both arcs.
        /// </summary>
        private void CheckDiameterItem(ToolStripMenuItem item)
        {
            N100mm.Checked = (item == N100mm);
            N125mm.Checked = (item == N125mm);
            N150mm.Checked = (item == N150mm);
            Othermm.Checked = (item == Othermm);
            N4in.Checked = false;
            N5in.Checked = false;
            N6in.Checked = false;
            Otherin.Checked = false;
            Arc1.Checked = false;
            Arc2.Checked = false;
        }

        /// <summary>
        /// Long and short date formats each keep their own layout: [0] date picker left, [1] its
        /// width, [2] time picker left, [3] its width, [4] UT caption left. The date itself does
        /// not change, so nothing is redrawn.
        /// </summary>
        private void longDate_Click(object sender, EventArgs e)
        {
            SetDateFormat('l', LDateTimePos);
        }

        private void shortDate_Click(object sender, EventArgs e)
        {
            SetDateFormat('s', SDateTimePos);
        }

        private void SetDateFormat(char format, int[] pos)
        {
            DateFormat[0] = format;
            DateLong.Checked = (format == 'l');
            DateShort.Checked = (format != 'l');
            datePicker.Format = (format == 'l') ? DateTimePickerFormat.Long : DateTimePickerFormat.Short;
            datePicker.Left = pos[0];
            datePicker.Width = pos[1];
            timePicker.Left = pos[2];
            timePicker.Width = pos[3];
            UTCaption.Left = pos[4];
        }

        /// <summary>
        /// Widen or narrow the date or time picker of the current format by 5 pixels, moving
        /// whatever stands to its right by the same amount.
        /// </summary>
        private void IncreaseDateWindow1_Click(object sender, EventArgs e)
        {
            ResizeDateTimeWindow(1, 5, sender, e);
        }

        private void DecreaseDateWindow1_Click(object sender, EventArgs e)
        {
            ResizeDateTimeWindow(1, -5, sender, e);
        }

        private void IncreaseTimeWindow1_Click(object sender, EventArgs e)
        {
            ResizeDateTimeWindow(3, 5, sender, e);
        }

        private void DecreaseTimeWindow1_Click(object sender, EventArgs e)
        {
            ResizeDateTimeWindow(3, -5, sender, e);
        }

        /// <summary>
        /// widthIndex is 1 for the date picker, whose change also moves the time picker ([2]),
        /// or 3 for the time picker; the UT caption ([4]) moves in both cases.
        /// </summary>
        private void ResizeDateTimeWindow(int widthIndex, int step, object sender, EventArgs e)
        {
            int[] pos = (DateFormat[0] == 'l') ? LDateTimePos : SDateTimePos;
            pos[widthIndex] += step;
            if (widthIndex == 1)
                pos[2] += step;
            pos[4] += step;
            if (DateFormat[0] == 'l') longDate_Click(sender, e);
            else shortDate_Click(sender, e);
        }

        /// <summary>
        /// Same as PrecisionArea1_Click with status 2 (areas to the nearest whole number). With
        /// pictureBox1 shown the area is recalculated; with pictureBox2 shown, the stored values
        /// are only reformatted.
        /// </summary>
        private void PrecisionArea2_Click(object sender, EventArgs e)
        {
            PrecisionAreaStatus = 2;
            PrecisionArea1.Checked = false;
            PrecisionArea2.Checked = true;
            if (pictureBox1.Visible)
            {
                CalcDisplayArea();
            }
            else if (pictureBox2.Visible)
            {
                // AreaType2 shows the single value Area1 centred near 207; otherwise Area3 is
                // centred near 155 and Area1 in AreaBox3 near 247.
                if (AreaType2)
                {
                    ShowArea(AreaBox1, SunspotCoord.Area1, 207);
                }
                else
                {
                    ShowArea(AreaBox1, SunspotCoord.Area3, 155);
                    ShowArea(AreaBox3, SunspotCoord.Area1, 247);
                }
            }
        }

        /// <summary>
        /// Rounds an area as PrecisionArea1_Click does (level 1 to the nearest 10, otherwise to the
        /// nearest whole number), pads it with 4, 2, 1 or 0 leading spaces by magnitude and
        /// centres the box on the given x by moving Left back half the character count.
        /// </summary>
        private void ShowArea(RichTextBox box, double area, int centre)
        {
            if (PrecisionAreaStatus == 1)
            {
                area = (int) (10.0*Math.Floor(area/10.0 + .5));
            }
            else
            {
                area = (int) Math.Floor((area) + .5);
            }
            string pad = (area < 10.0) ? "    " : (area < 100.0) ? "  " : (area < 1000.0) ? " " : "";
            box.Text = pad + Convert.ToString((area));
            box.Left = (int)(centre - (box.Text.Length)/2.0);
        }
    }
}
