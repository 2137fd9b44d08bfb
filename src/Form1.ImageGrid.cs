/*
 * Draws a blue coordinate overlay on a copy of the solar disk image, and handles the menu items
 * that set display precision. DisplayImage1LatLong clones image1Bitmap into image2Bitmap and,
 * depending on form flags, adds N/E/S/W ticks and letters, the equator and central meridian, a "P"
 * mark, and grids of latitude and longitude lines, then shows the copy in pictureBox2. Each
 * overlay point goes from a radius in disk radii and a position angle to pixels, using the shared
 * disk centre dInput.X0/Y0, radius dInput.R, the Mirror and Flip signs and the rotation P0. The
 * precision handlers store a level, keep one item of each menu group checked and rerun the
 * matching display routine.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Imaging;

namespace HelioViewer
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds the whole overlay on each call, so it can be rerun whenever a setting changes.
        /// Heliofunctions does the sphere-to-disk projection and returns, for each sample, a
        /// rejection marker, a radius in disk radii and a position angle in degrees.
        /// </summary>
        private void DisplayImage1LatLong()
        {

            string NN;
            string EE;
            string SS;
            string WW;
            int X1;
            int Y1;
            double LatEq;
            double D1;
            // Stays 0 in this method, so the LatStepBSize/2 terms in the label positions add no
            // offset.
            double LatStepBSize = 0;
            int LatPos1;
            int I1;
            double LatBE;
            // Sized for 441 longitude samples, -110° to +110° in half-degree steps: index 0 gives
            // -110, index 220 gives 0 and index 440 gives 110.
            double[] xLat = new double[441];
            double[] rLat = new double[441];
            double[] thLat = new double[441];
            double[] DLat = new double[441];
            int I2;
            double Limb;
            // Sized for 361 latitude samples, +90° down to -90° in half-degree steps.
            double[] xLong = new double[361];
            double[] rLong = new double[361];
            double[] thLong = new double[361];
            double[] DLong = new double[361];
            int I4;
            int I5;
            double LongLHR;
            double LatLRR = 0;
            double LLRR = 0;
            double LLHR = 0;
            double LongR = 0;
            double LongTh = 0;
            double P0;
            // Degree sign appended to the grid labels.
            char Sym = '°';
            Pen RGNPen;
            // P0 is added to the position angle of every grid point, so it rotates the overlay.
            // The first orientation uses the P angle, the second uses 0, and any other uses P
            // minus PA. The compass points are turned by P0 - P instead, so with the first
            // orientation N lies straight up from the centre.
            if (DiskOrientation1.Checked)
            {
                P0 = HelioParams.P;
            }
            else if (DiskOrientation2.Checked)
            {
                P0 = 0;
            }
            else
            {
                P0 = -HelioParams.PA + HelioParams.P;
            }
            // Radii are in units of the disk radius, so any sample farther out than 1.0 falls
            // outside the drawn disk and is dropped.
            Limb = 1.0;
            // Drawing on a clone leaves image1Bitmap untouched, so each call starts from the plain
            // image instead of stacking overlays.
            image2Bitmap = (Bitmap)image1Bitmap.Clone();
            Graphics formGraphics = Graphics.FromImage(image2Bitmap);
            // One 1-pixel blue pen serves every tick and line and is disposed at the end.
            RGNPen = new Pen(Color.Blue, 1);
            if (NESWPoints1.Checked)
            {
                NN = "N";
                EE = "E";
                SS = "S";
                WW = "W";
                // Centring both ways makes each DrawString point the middle of its text.
                StringFormat StringFormat0 = new StringFormat();
                StringFormat0.Alignment = StringAlignment.Center;
                StringFormat0.LineAlignment = StringAlignment.Center;
                // A position angle a in degrees maps to X = X0 + Mirror*r*sin a and Y = Y0 -
                // Flip*r*cos a. Screen y grows downward, so with Flip = 1 the angle a = 0 lies
                // above the centre. Example: X0 = Y0 = 200, R = 100, a = 0 gives (200, 100).
                // Adding 0.5 before Floor rounds to the nearest pixel.
                X1 = (int)Math.Floor(dInput.X0 + Mirror*dInput.R*Math.Sin((P0 - HelioParams.P) * Math.PI / 180.0) + 0.5);
                Y1 = (int)Math.Floor(dInput.Y0 - Flip*dInput.R * Math.Cos((P0 - HelioParams.P) * Math.PI / 180.0) + 0.5);
                // With a = 0, the extra pixel goes to whichever tick lands below or right of the
                // centre: N when Flip is -1, S when Flip is 1, E when Mirror is 1 and W when
                // Mirror is -1.
                if (Flip == -1) Y1 = Y1 + 1;
                Point Point1a = new Point(X1, Y1);
                // Each tick runs from the limb at 1.0 R out to 1.05 R, and its letter is centred
                // at 1.075 R.
                X1 = (int)Math.Floor(dInput.X0 + Mirror*dInput.R*1.05 * Math.Sin((P0 - HelioParams.P) * Math.PI / 180.0) + 0.5);
                Y1 = (int)Math.Floor(dInput.Y0 - Flip*dInput.R * 1.05 * Math.Cos((P0 - HelioParams.P) * Math.PI / 180.0) + 0.5);
                if (Flip == -1) Y1 = Y1 + 1;
                Point Point1b = new Point(X1, Y1);
                Point[] curvePoints1 = { Point1a, Point1b };
                formGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                formGraphics.DrawCurve(RGNPen, curvePoints1);
                X1 = (int)Math.Floor(dInput.X0 + Mirror*dInput.R*1.075 * Math.Sin((P0 - HelioParams.P) * Math.PI / 180.0) + 0.5);
                Y1 = (int)Math.Floor(dInput.Y0 - Flip*dInput.R * 1.075 * Math.Cos((P0 - HelioParams.P) * Math.PI / 180.0) + 0.5);
                if (Flip == -1) Y1 = Y1 + 1;
                formGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                formGraphics.DrawString(NN, new Font("Microsoft Sans Serif", 9.0f), Brushes.Blue,
                    new PointF(X1, Y1), StringFormat0);
                // E is a quarter turn from N, using cos for X and +sin for Y. With a = 0 and
                // Mirror = 1 it sits at (X0 + R, Y0), right of centre; Mirror = -1 moves it to the
                // left.
                X1 = (int)Math.Floor(dInput.X0 + Mirror*dInput.R * Math.Cos((P0 - HelioParams.P) * Math.PI / 180.0) + 0.5);
                Y1 = (int)Math.Floor(dInput.Y0 + Flip*dInput.R * Math.Sin((P0 - HelioParams.P) * Math.PI / 180.0) + 0.5);
                if (Mirror == 1) X1 = X1 + 1;
                Point1a = new Point(X1, Y1);
                X1 = (int)Math.Floor(dInput.X0 + Mirror*dInput.R*1.05 * Math.Cos((P0 - HelioParams.P) * Math.PI / 180.0) + 0.5);
                Y1 = (int)Math.Floor(dInput.Y0 + Flip*dInput.R * 1.05 * Math.Sin((P0 - HelioParams.P) * Math.PI / 180.0) + 0.5);
                if (Mirror == 1) X1 = X1 + 1;
                Point1b = new Point(X1, Y1);
                Point[] curvePoints2 = { Point1a, Point1b };
                formGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                formGraphics.DrawCurve(RGNPen, curvePoints2);
                X1 = (int)Math.Floor(dInput.X0 + Mirror*dInput.R*1.075 * Math.Cos((P0 - HelioParams.P) * Math.PI / 180.0) + 0.5);
                Y1 = (int)Math.Floor(dInput.Y0 + Flip*dInput.R * 1.075 * Math.Sin((P0 - HelioParams.P) * Math.PI / 180.0) + 0.5);
                if (Mirror == 1) X1 = X1 + 1;
                formGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                formGraphics.DrawString(EE, new Font("Microsoft Sans Serif", 9.0f), Brushes.Blue,
                    new PointF(X1, Y1), StringFormat0);
                // S is N reflected through the centre, with the signs of both offsets reversed.
                X1 = (int)Math.Floor(dInput.X0 - Mirror*dInput.R * Math.Sin((P0 - HelioParams.P) * Math.PI / 180.0) + 0.5);
                Y1 = (int)Math.Floor(dInput.Y0 + Flip*dInput.R * Math.Cos((P0 - HelioParams.P) * Math.PI / 180.0) + 0.5);
                if (Flip == 1) Y1 = Y1 + 1;
                Point1a = new Point(X1, Y1);
                X1 = (int)Math.Floor(dInput.X0 - Mirror*dInput.R * 1.05 * Math.Sin((P0 - HelioParams.P) * Math.PI / 180.0) + 0.5);
                Y1 = (int)Math.Floor(dInput.Y0 + Flip*dInput.R * 1.05 * Math.Cos((P0 - HelioParams.P) * Math.PI / 180.0) + 0.5);
                if (Flip == 1) Y1 = Y1 + 1;
                Point1b = new Point(X1, Y1);
                Point[] curvePoints3 = { Point1a, Point1b };
                formGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                formGraphics.DrawCurve(RGNPen, curvePoints3);
                X1 = (int)Math.Floor(dInput.X0 - Mirror*dInput.R * 1.075 * Math.Sin((P0 - HelioParams.P) * Math.PI / 180.0) + 0.5);
                Y1 = (int)Math.Floor(dInput.Y0 + Flip*dInput.R * 1.075 * Math.Cos((P0 - HelioParams.P) * Math.PI / 180.0) + 0.5);
                if (Flip == 1) Y1 = Y1 + 1;
                formGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                formGraphics.DrawString(SS, new Font("Microsoft Sans Serif", 9.0f), Brushes.Blue,
                    new PointF(X1, Y1), StringFormat0);
                // W is E reflected through the centre in the same way.
                X1 = (int)Math.Floor(dInput.X0 - Mirror*dInput.R * Math.Cos((P0 - HelioParams.P) * Math.PI / 180.0) + 0.5);
                Y1 = (int)Math.Floor(dInput.Y0 - Flip*dInput.R * Math.Sin((P0 - HelioParams.P) * Math.PI / 180.0) + 0.5);
                if (Mirror == -1) X1 = X1 + 1;
                Point1a = new Point(X1, Y1);
                X1 = (int)Math.Floor(dInput.X0 - Mirror*dInput.R * 1.05 * Math.Cos((P0 - HelioParams.P) * Math.PI / 180.0) + 0.5);
                Y1 = (int)Math.Floor(dInput.Y0 - Flip*dInput.R * 1.05 * Math.Sin((P0 - HelioParams.P) * Math.PI / 180.0) + 0.5);
                if (Mirror == -1) X1 = X1 + 1;
                Point1b = new Point(X1, Y1);
                Point[] curvePoints4 = { Point1a, Point1b };
                formGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                formGraphics.DrawCurve(RGNPen, curvePoints4);
                X1 = (int)Math.Floor(dInput.X0 - Mirror*dInput.R * 1.075 * Math.Cos((P0 - HelioParams.P) * Math.PI / 180.0) + 0.5);
                Y1 = (int)Math.Floor(dInput.Y0 - Flip*dInput.R * 1.075 * Math.Sin((P0 - HelioParams.P) * Math.PI / 180.0) + 0.5);
                if (Mirror == -1) X1 = X1 + 1;
                formGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                formGraphics.DrawString(WW, new Font("Microsoft Sans Serif", 9.0f), Brushes.Blue,
                    new PointF(X1, Y1), StringFormat0);
            }
            // Every latitude spacing contains 0°, so the equator is drawn on its own only when the
            // latitude grid is off; otherwise it would appear twice.
            if (Equator)
            {
                if (!LatLines)
                {
                    double[] EquatorX = new double[441];
                    double[] EquatorY = new double[441];
                    // for equator
                    D1 = (HelioParams.DiamMin+HelioParams.DiamSec/60.0)/60.0;
                    // -9999 means no visible point has been found yet. X1 then tracks the
                    // rightmost visible equator point, whose radius and angle are kept for the
                    // label.
                    X1 = -9999;
                    LongR = 0;
                    LongTh = 0;
                    LatEq = 0;
                    for (I2 = 0; I2 <= 440; I2++)
                    {
                        LongLHR = I2/2.0-110;
                        // Results come back through the ref arguments. LatLRR equal to 999 marks a
                        // point to reject, LLRR is the distance from the centre in disk radii, and
                        // LLHR is the position angle in degrees.
                        Heliofunctions.LatLongtoRTheta(
                            LatEq,
                            LongLHR,
                            D1,
                            HelioParams.B0, 
                            ref LatLRR,
                            ref LLRR,
                            ref LLHR);
                        // & evaluates both sides. A point is kept only if it is not marked 999 and
                        // lies on or inside the limb.
                        if (LatLRR != 999 & LLRR <= Limb)
                        {
                            // Same projection as the compass ticks, with the returned angle turned
                            // by P0.
                            EquatorX[I2] = dInput.X0 + Mirror*LLRR* Math.Sin((LLHR+P0) * Math.PI / 180.0) * dInput.R;
                            EquatorY[I2] = dInput.Y0 - Flip*LLRR* Math.Cos((LLHR + P0) * Math.PI / 180.0) * dInput.R;
                            if (EquatorX[I2] > X1) // end points
                            {
                                X1 = (int) Math.Floor(EquatorX[I2]);
                                LongR = LLRR;
                                LongTh = LLHR;
                            }
                        }
                        else
                        {
                            // -999 marks a dropped sample. The passes below keep only X >= 0,
                            // which also drops any visible point left of the bitmap edge.
                            EquatorX[I2] = -999;
                            EquatorY[I2] = -999;
                        }
                    }
                    // Counting first and filling second sizes curvePoints exactly to the kept
                    // points, in sample order.
                    int J = 0;
                    for (I2 = 0; I2 <= 440; I2++)
                    {
                        if (EquatorX[I2] >= 0.0) J = J + 1;
                    }
                    PointF[] curvePoints = new PointF[J];
                    int Q = 0;
                    for (I2 = 0; I2 <= 440; I2++)
                    {
                        if (EquatorX[I2] >= 0.0)
                        {
                            curvePoints[Q] = new PointF((float)EquatorX[I2], (float)EquatorY[I2]);
                            Q = Q + 1;
                        }
                    }
                    // for drawing
                    if (Q > 0)
                    {
                        formGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                        // DrawCurve fits a cardinal spline through the kept points. Dropped
                        // samples leave no break, so the points on either side of a hidden stretch
                        // are joined directly.
                        formGraphics.DrawCurve(RGNPen, curvePoints);
                    }
                    // for labels
                    if (X1 != -9999)
                    {
                        // The equator label reads " 0°", with a leading space.
                        string LabToDraw = " " + 0 + Sym;
                        Size TheNumberSize = TextRenderer.MeasureText(LabToDraw, new Font("Microsoft Sans Serif", 9.0f));
                        // The label sits just outside the rightmost visible equator point, at 1.02
                        // of its radius horizontally.
                        X1 = (int)Math.Floor(dInput.X0 + Mirror*LongR* Math.Sin((LongTh + P0) * Math.PI / 180.0) * dInput.R*1.02);
                        Y1 = (int)Math.Floor(dInput.Y0 - Flip * LongR * Math.Cos((LongTh + P0) * Math.PI / 180.0) * dInput.R - 
                            Flip * Math.Cos((LongTh + P0) * Math.PI / 180.0) * Convert.ToDouble(TheNumberSize.Height) *
                            LatStepBSize / 2 - Convert.ToDouble(TheNumberSize.Height) * LatStepBSize / 2);
                        // Vertically the label sits at 1.01 of the radius and is pushed a further
                        // half text height along cos of the angle, so near the top or bottom of
                        // the disk it moves outward. With Flip = 1 and cos = 1 it rises by half
                        // its height.
                        Y1 = (int)Math.Floor(dInput.Y0 - Flip*LongR* Math.Cos((LongTh + P0) * Math.PI / 180.0) * dInput.R*1.01 - 
                            Flip*Math.Cos((LongTh + P0) * Math.PI / 180.0) * TheNumberSize.Height / 2.0 - LatStepBSize / 2);
                        StringFormat StringFormat0 = new StringFormat();
                        StringFormat0.Alignment = StringAlignment.Center;
                        StringFormat0.LineAlignment = StringAlignment.Center;
                        formGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                        // With centred alignment, adding half the text width puts the label's left
                        // edge at X1, so the text starts beside the line end instead of on top of
                        // it.
                        formGraphics.DrawString(LabToDraw, new Font("Microsoft Sans Serif", 9.0f), Brushes.Blue,
                            new PointF(X1 + TheNumberSize.Width / 2, Y1), StringFormat0);
                    }
                }
            }
            // Each longitude spacing contains 0°, so the central meridian is drawn on its own only
            // when the longitude grid is off.
            if (CentralMeridian)
            {
                if (!LongLines)
                {
                    double[] CMeridanX = new double[361];
                    double[] CMeridanY = new double[361];
                    // for the central meridian
                    D1 = (HelioParams.DiamMin+HelioParams.DiamSec/60.0)/60.0;
                    // Longitude stays fixed at 0 while latitude runs from +90° at index 0 to -90°
                    // at index 360.
                    LongLHR = 0;
                    for (I4 = 0; I4 <= 360; I4++)
                    {
                        LatEq = 90-I4/2.0;
                        Heliofunctions.LatLongtoRTheta(LatEq, LongLHR, D1, HelioParams.B0, ref LatLRR, ref LLRR, ref LLHR); 
                        if (LatLRR != 999 & LLRR <= Limb)
                        {
                            CMeridanX[I4] = dInput.X0 + Mirror*LLRR * Math.Sin((LLHR+P0) * Math.PI / 180.0) * dInput.R;
                            CMeridanY[I4] = dInput.Y0 - Flip*LLRR * Math.Cos((LLHR+P0) * Math.PI / 180.0) * dInput.R;
                        }
                        else
                        {
                            CMeridanX[I4] = -999;
                            CMeridanY[I4] = -999;
                        }
                    }
                    // Uses the same count-then-fill pass as the equator; the meridian gets no
                    // label.
                    int J = 0;
                    for (I4 = 0; I4 <= 360; I4++)
                    {
                        if (CMeridanX[I4] >= 0.0) J = J + 1;
                    }
                    PointF[] curvePoints = new PointF[J];
                    int Q = 0;
                    for (I4 = 0; I4 <= 360; I4++)
                    {
                        if (CMeridanX[I4] >= 0.0)
                        {
                            curvePoints[Q] = new PointF((float)CMeridanX[I4], (float)CMeridanY[I4]);
                            Q = Q + 1;
                        }
                    }
                    // for drawing
                    if (Q > 0)
                    {
                        formGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                        formGraphics.DrawCurve(RGNPen, curvePoints);
                    }
                    
                }
            }
            // Draws a "P" mark at angle P0 (not P0 - P), 1.01 R out horizontally and 1.05 R
            // vertically, whenever the central meridian or the longitude grid is on. Its position
            // is stored in the form fields XPPos and YPPos, not in locals.
            if (CentralMeridian || LongLines)
            {
                string LabToDraw = "P";
                SizeF TheNumberSize = TextRenderer.MeasureText(LabToDraw, new Font("Microsoft Sans Serif", 9.0f));
                StringFormat StringFormat0 = new StringFormat();
                StringFormat0.Alignment = StringAlignment.Center;
                StringFormat0.LineAlignment = StringAlignment.Center;
                XPPos = (int)Math.Floor(dInput.X0 + Mirror*dInput.R*1.01 * Math.Sin(P0 * Math.PI / 180.0) + 0.5) - 
                    0 / 2;
                if (Flip == 1)
                {
                    YPPos = (int)Math.Floor(dInput.Y0 - Flip*dInput.R*1.05 * Math.Cos(P0 * Math.PI / 180.0) + 0.5);
                    formGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                    formGraphics.DrawString(LabToDraw, new Font("Microsoft Sans Serif", 9.0f), Brushes.Blue,
                        new PointF(XPPos, YPPos), StringFormat0);
                }
                else
                {
                    YPPos = (int)Math.Floor(dInput.Y0 - Flip*dInput.R*1.05 * Math.Cos(P0 * Math.PI / 180.0) + 0.5);
                    formGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                    formGraphics.DrawString(LabToDraw, new Font("Microsoft Sans Serif", 9.0f), Brushes.Blue,
                        new PointF(XPPos, YPPos), StringFormat0);
                }
            }
            // Each latitude line is sampled at 441 longitudes and labelled at its rightmost
            // visible end.
            if (LatLines)
            {
                // here is where we put the latitudinal lines
                D1 = (HelioParams.DiamMin + HelioParams.DiamSec / 60.0) / 60.0;
                LatPos1 = 441;
                double[] SunLatsX = new double[LatPos1];
                double[] SunLatsY = new double[LatPos1];
                // These defaults match spacing 1, so any LatLongSpacingStatus other than 2 or 3
                // gives nine lines from -80° to 80°.
                I2 = 9;
                int Step = 20;
                int StepOff = 80;
                // I2 is the number of lines, and each value is I1*Step - StepOff. Spacing 1 gives
                // -80 to 80 every 20° (9 lines), spacing 2 gives -80 to 80 every 10° (17 lines),
                // and spacing 3 gives -85 to 85 every 5° (35 lines).
                if (LatLongSpacingStatus == 1)
                {
                    // go from -80 to 80
                    I2 = 9;
                    Step = 20;
                    StepOff = 80;
                }
                else if (LatLongSpacingStatus == 2)
                {
                    // go from -80 to 80
                    I2 = 17;
                    Step = 10;
                    StepOff = 80;
                }
                else if (LatLongSpacingStatus == 3)
                {
                    I2 = 35;
                    Step = 5;
                    StepOff = 85;
                }
                for (I1 = 0; I1 < I2; I1++)
                {
                    // Example with spacing 2: I1 = 0 gives -80°, I1 = 8 gives 0° and I1 = 16 gives
                    // 80°.
                    LatBE = I1*Step -StepOff;                        
                    // The longitude samples, -110° to +110°, are written again before each call.
                    for (I4 = 0; I4 < LatPos1; I4++)
                    {
                        xLat[I4] = I4/2.0 -110;
                    }
                    // Array form of the projection: one latitude and all the longitudes go in, and
                    // per-sample results are written into the passed arrays. DLat holds the 999
                    // marker, rLat the radius and thLat the angle.
                    Heliofunctions.LatLongtoRTheta2(LatBE, xLat, D1, HelioParams.B0, DLat, rLat, thLat);
                    // Reset for each line, so each label uses its own line's rightmost point.
                    X1 = -9999;
                    LongR = 0;
                    LongTh = 0;
                    // A sample is kept under the same rule as the equator, and the rightmost kept
                    // sample is recorded in LongR and LongTh.
                    for (I4 = 0; I4 < LatPos1; I4++)
                    {
                        if (DLat[I4] != 999 & rLat[I4] <= Limb)
                        {
                            SunLatsX[I4] = dInput.X0 + Mirror * rLat[I4] * Math.Sin((thLat[I4]+P0) * Math.PI / 180.0) * dInput.R;
                            SunLatsY[I4] = dInput.Y0 - Flip * rLat[I4] * Math.Cos((thLat[I4] + P0) * Math.PI / 180.0) * dInput.R;
                            if (SunLatsX[I4] > X1) // end points
                            {
                                X1 = (int) Math.Floor(SunLatsX[I4]);
                                LongR = rLat[I4];
                                LongTh = thLat[I4];
                            }
                        }
                        else
                        {
                            SunLatsX[I4] = -999.0;
                            SunLatsY[I4] = -999.0;
                        }
                    }
                    // J counts the kept samples of this line; the label test below also uses it.
                    int J = 0;
                    for (I4 = 0; I4 < LatPos1; I4++)
                    {
                        if (SunLatsX[I4] >= 0.0)
                        {
                            J += 1;
                        }
                    }
                    PointF[] curvePoints = new PointF[J];
                    int Q = 0;
                    for (I4 = 0; I4 < LatPos1; I4++)
                    {
                        if (SunLatsX[I4] >= 0.0)
                        {
                            curvePoints[Q] = new PointF((float)SunLatsX[I4], (float)SunLatsY[I4]);
                            Q += 1;
                        }
                    }
                    // for drawing
                    if (Q > 0)
                    {
                        formGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                        formGraphics.DrawCurve(RGNPen, curvePoints);
                    }
                    // for labels
                    string LabToDraw = "";
                    // A label is drawn only when the line had a visible point and J is not 50. The
                    // text is the latitude followed by a degree sign, such as "-40°".
                    if (X1 != -9999 & J != 50)
                    {
                        LabToDraw = LatBE.ToString() + Sym;
                        Size TheNumberSize = TextRenderer.MeasureText(LabToDraw, new Font("Microsoft Sans Serif", 9.0f));
                        // Placed the same way as the equator label: 1.02 R horizontally, and 1.01
                        // R plus a half-height shift vertically.
                        X1 = (int) Math.Floor(dInput.X0 + Mirror * LongR * Math.Sin((LongTh + P0) * Math.PI / 180.0) * dInput.R * 1.02);
                        Y1 = (int) Math.Floor(dInput.Y0 - Flip * LongR * Math.Cos((LongTh + P0) * Math.PI / 180.0) * dInput.R * 1.01 -
                            Flip * Math.Cos((LongTh + P0) * Math.PI / 180.0) * TheNumberSize.Height / 2.0 - LatStepBSize / 2);
                        StringFormat StringFormat0 = new StringFormat();
                        StringFormat0.Alignment = StringAlignment.Center;
                        StringFormat0.LineAlignment = StringAlignment.Center;
                        formGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                        formGraphics.DrawString(LabToDraw, new Font("Microsoft Sans Serif", 9.0f), Brushes.Blue,
                            new PointF(X1 + TheNumberSize.Width / 2, Y1), StringFormat0);
                    }
                }
            }
            // Longitude lines use the same spacing table, so with spacing 1 the meridians run from
            // -80° to 80° every 20°. They get no labels.
            if (LongLines)
            {
                // and the longitudinal lines
                D1 = (HelioParams.DiamMin + HelioParams.DiamSec / 60.0) / 60.0;
                I5 = 361;
                double[] SunLongsX = new double[I5];
                double[] SunLongsY = new double[I5];
                I2 = 9;
                int Step = 20;
                int StepOff = 80;
                if (LatLongSpacingStatus == 1)
                {
                    // go from -80 to 80
                    I2 = 9;
                    Step = 20;
                    StepOff = 80;
                }
                else if (LatLongSpacingStatus == 2)
                {
                    // go from -80 to 80
                    I2 = 17;
                    Step = 10;
                    StepOff = 80;
                }
                else if (LatLongSpacingStatus == 3)
                {
                    I2 = 35;
                    Step = 5;
                    StepOff = 85;
                }
                for (I1 = 0; I1 < I2; I1++)
                {
                    // Here LatBE holds the longitude of the meridian being drawn and is passed as
                    // the second argument.
                    LatBE = I1 * Step - StepOff;
                    for (I4 = 0; I4 < I5; I4++)
                    {
                        // Latitude samples from +90° down to -90° in half-degree steps.
                        xLong[I4] = 90 - I4 / 2.0;
                    }
                    // In this call's outputs, rLong carries the 999 marker and DLong the distance
                    // in disk radii, the reverse of the names in the latitude pass; thLong holds
                    // the angle.
                    Heliofunctions.LatLongtoRTheta3(xLong, LatBE, D1, HelioParams.B0, rLong, DLong, thLong);
                    for (I4 = 0; I4 < I5; I4++)
                    {
                        // Samples are kept by the same rule as before, reading the marker and the
                        // radius from their swapped arrays.
                        if (rLong[I4] != 999 & DLong[I4] <= Limb)
                        {
                            SunLongsX[I4] = dInput.X0 + Mirror * DLong[I4] * Math.Sin((thLong[I4]+P0) * Math.PI / 180.0)*dInput.R;
                            SunLongsY[I4] = dInput.Y0 - Flip * DLong[I4] * Math.Cos((thLong[I4] + P0) * Math.PI / 180.0) * dInput.R;
                        }
                        else
                        {
                            SunLongsX[I4] = -999.0;
                            SunLongsY[I4] = -999.0;
                        }
                    }
                    // Same count-then-fill compaction as for the latitude lines.
                    int J = 0;
                    for (I4 = 0; I4 < I5; I4++)
                    {
                        if (SunLongsX[I4] >= 0.0)
                        {
                            J += 1;
                        }
                    }
                    PointF[] curvePoints = new PointF[J];
                    int Q = 0;
                    for (I4 = 0; I4 < I5; I4++)
                    {
                        if (SunLongsX[I4] >= 0.0)
                        {
                            curvePoints[Q] = new PointF((float)SunLongsX[I4], (float)SunLongsY[I4]);
                            Q += 1;
                        }
                    }
                    // draw them
                    if (Q != 0)
                    {
                        formGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                        formGraphics.DrawCurve(RGNPen, curvePoints);
                    }
                }
            }
            // The Graphics is released before the bitmap goes to pictureBox2, so all drawing is
            // finished by then.
            formGraphics.Dispose();
            RGNPen.Dispose();
            // Replaces whatever overlay pictureBox2 showed before.
            pictureBox2.Image = image2Bitmap;
        }
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region Precisions 
        /// <summary>
        /// Each precision handler stores a level from 1 to 3 in its status field and checks only
        /// its own menu item, so the group acts like a set of radio buttons. It then calls
        /// DisplaySolarPos so the shown position values are redone at the new level. The other RA,
        /// Dec and AltAzi handlers follow this pattern.
        /// </summary>
        private void PrecisionRA1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrecisionRAStatus = 1;
            PrecisionRA1.Checked = true;
            PrecisionRA2.Checked = false;
            PrecisionRA3.Checked = false;
            DisplaySolarPos();
        }
        private void PrecisionRA2ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            PrecisionRAStatus = 2;
            PrecisionRA1.Checked = false;
            PrecisionRA2.Checked = true;
            PrecisionRA3.Checked = false;
            DisplaySolarPos();
        }
        private void PrecisionRA3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrecisionRAStatus = 3;
            PrecisionRA1.Checked = false;
            PrecisionRA2.Checked = false;
            PrecisionRA3.Checked = true;
            DisplaySolarPos();
        }
        /// <summary>
        /// Same pattern, storing the level in PrecisionDecStatus.
        /// </summary>
        private void PrecisionDec1_Click(object sender, EventArgs e)
        {
            PrecisionDecStatus = 1;
            PrecisionDec1.Checked = true;
            PrecisionDec2.Checked = false;
            PrecisionDec3.Checked = false;
            DisplaySolarPos();
        }
        private void PrecisionDec2_Click(object sender, EventArgs e)
        {
            PrecisionDecStatus = 2;
            PrecisionDec1.Checked = false;
            PrecisionDec2.Checked = true;
            PrecisionDec3.Checked = false;
            DisplaySolarPos();
        }
        private void PrecisionDec3_Click(object sender, EventArgs e)
        {
            PrecisionDecStatus = 3;
            PrecisionDec1.Checked = false;
            PrecisionDec2.Checked = false;
            PrecisionDec3.Checked = true;
            DisplaySolarPos();
        }
        /// <summary>
        /// Same pattern, storing the level in PrecisionAltAziStatus.
        /// </summary>
        private void PrecisionAltAzi1_Click(object sender, EventArgs e)
        {
            PrecisionAltAziStatus = 1;
            PrecisionAltAzi1.Checked = true;
            PrecisionAltAzi2.Checked = false;
            PrecisionAltAzi3.Checked = false;
            DisplaySolarPos();
        }
        private void PrecisionAltAzi2_Click(object sender, EventArgs e)
        {
            PrecisionAltAziStatus = 2;
            PrecisionAltAzi1.Checked = false;
            PrecisionAltAzi2.Checked = true;
            PrecisionAltAzi3.Checked = false;
            DisplaySolarPos();
        }
        private void PrecisionAltAzi3_Click(object sender, EventArgs e)
        {
            PrecisionAltAziStatus = 3;
            PrecisionAltAzi1.Checked = false;
            PrecisionAltAzi2.Checked = false;
            PrecisionAltAzi3.Checked = true;
            DisplaySolarPos();
        }
        #endregion
        /// <summary>
        /// Only shows a fixed message box when the date picker's drop-down closes; no date value is
        /// read here.
        /// </summary>
        private void datePicker_CloseUp(object sender, EventArgs e)
        {
            MessageBox.Show("You are in the DateTimePicker.CloseUp event.");
        }
        #region Precisions 2
        /// <summary>
        /// These groups have two levels each. The BLP and Dia handlers rerun DisplaySolarParams.
        /// </summary>
        private void PrecisionBLP1_Click(object sender, EventArgs e)
        {
            PrecisionBLPStatus = 1;
            PrecisionBLP1.Checked = true;
            PrecisionBLP2.Checked = false;
            DisplaySolarParams();
        }
        private void PrecisionBLP2_Click(object sender, EventArgs e)
        {
            PrecisionBLPStatus = 2;
            PrecisionBLP1.Checked = false;
            PrecisionBLP2.Checked = true;
            DisplaySolarParams();
        }
        private void PrecisionDia1_Click(object sender, EventArgs e)
        {
            PrecisionDiaStatus = 1;
            PrecisionDia1.Checked = true;
            PrecisionDia2.Checked = false;
            DisplaySolarParams();
        }
        private void PrecisionDia2_Click(object sender, EventArgs e)
        {
            PrecisionDiaStatus = 2;
            PrecisionDia1.Checked = false;
            PrecisionDia2.Checked = true;
            DisplaySolarParams();
        }
        /// <summary>
        /// The LL handlers refresh both DisplayLatLong and DisplaySeparationParams after storing
        /// the level.
        /// </summary>
        private void PrecisionLL1_Click(object sender, EventArgs e)
        {
            PrecisionLLStatus = 1;
            PrecisionLL1.Checked = true;
            PrecisionLL2.Checked = false;
            DisplayLatLong();
            DisplaySeparationParams();
        }
        private void PrecisionLL2_Click(object sender, EventArgs e)
        {
            PrecisionLLStatus = 2;
            PrecisionLL1.Checked = false;
            PrecisionLL2.Checked = true;
            DisplayLatLong();
            DisplaySeparationParams();
        }
        /// <summary>
        /// With pictureBox1 showing, CalcDisplayArea recomputes the area. With pictureBox2 showing,
        /// the stored SunspotCoord areas are only rounded and reformatted.
        /// </summary>
        private void PrecisionArea1_Click(object sender, EventArgs e)
        {
            PrecisionAreaStatus = 1;
            PrecisionArea1.Checked = true;
            PrecisionArea2.Checked = false;
            if (pictureBox1.Visible)
            {
                CalcDisplayArea();
            }
            else if (pictureBox2.Visible)
            {
                // When AreaType2 is set, a single value, Area1, goes in AreaBox1. Otherwise Area3
                // goes in AreaBox1 and Area1 in AreaBox3.
                if (AreaType2)
                {
                    double AreaDouble1 = SunspotCoord.Area1;
                    if (PrecisionAreaStatus == 1)
                    {
                        // Level 1 rounds to the nearest ten: 1234 gives Floor(123.4 + 0.5) = 123,
                        // then 1230. The other level rounds to the nearest whole number.
                        AreaDouble1 = (int) (10.0*Math.Floor(AreaDouble1/10.0 + .5));
                    }
                    else
                    {
                        AreaDouble1 = (int) Math.Floor((AreaDouble1) + .5);
                    }
                    // Shorter numbers get more leading spaces: four below 10, two below 100, one
                    // below 1000 and none from 1000 up. Left is then 207 minus half the text
                    // length in characters, so "  40", of length 4, gives Left = 205.
                    if (AreaDouble1 < 10.0)
                    {
                        AreaBox1.Text = "    " + Convert.ToString((AreaDouble1));
                        AreaBox1.Left = (int)(207 - (AreaBox1.Text.Length)/2.0);
                    }
                    else if (AreaDouble1 < 100.0)
                    {
                        AreaBox1.Text = "  " + Convert.ToString((AreaDouble1));
                        AreaBox1.Left = (int)(207 - (AreaBox1.Text.Length)/2.0);
                    }
                    else if (AreaDouble1 < 1000.0)
                    {
                        AreaBox1.Text = " " + Convert.ToString((AreaDouble1));
                        AreaBox1.Left = (int)(207 - (AreaBox1.Text.Length)/2.0);
                    }
                    else if (AreaDouble1 >= 1000.0)
                    {
                        AreaBox1.Text = Convert.ToString((AreaDouble1));
                        AreaBox1.Left = (int)(207 - (AreaBox1.Text.Length)/2.0);
                    }
                }
                else
                {
                    // Area3 and Area1 are rounded the same way as in the single-area case.
                    double AreaDouble2 = SunspotCoord.Area3;
                    if (PrecisionAreaStatus == 1)
                    {
                        AreaDouble2 = (int) (10.0*Math.Floor(AreaDouble2/10.0 + .5));
                    }
                    else
                    {
                        AreaDouble2 = (int) Math.Floor((AreaDouble2) + .5);
                    }
                    double AreaDouble1 = SunspotCoord.Area1;
                    if (PrecisionAreaStatus == 1)
                    {
                        AreaDouble1 = (int) (10.0*Math.Floor(AreaDouble1/10.0 + .5));
                    }
                    else
                    {
                        AreaDouble1 = (int) Math.Floor((AreaDouble1) + .5);
                    }
                    // Same padding rule, with the position based on 155 for Area3 in AreaBox1 and
                    // on 247 for Area1 in AreaBox3.
                    if (AreaDouble2 < 10.0)
                    {
                        AreaBox1.Text = "    " + Convert.ToString((AreaDouble2));
                        AreaBox1.Left = (int)(155 - (AreaBox1.Text.Length)/2.0);
                    }
                    else if (AreaDouble2 < 100.0)
                    {
                        AreaBox1.Text = "  " + Convert.ToString((AreaDouble2));
                        AreaBox1.Left = (int)(155 - (AreaBox1.Text.Length)/2.0);
                    }
                    else if (AreaDouble2 < 1000.0)
                    {
                        AreaBox1.Text = " " + Convert.ToString((AreaDouble2));
                        AreaBox1.Left = (int)(155 - (AreaBox1.Text.Length)/2.0);
                    }
                    else if (AreaDouble2 >= 1000.0)
                    {
                        AreaBox1.Text = Convert.ToString((AreaDouble2));
                        AreaBox1.Left = (int)(155 - (AreaBox1.Text.Length)/2.0);
                    }
                    if (AreaDouble1 < 10.0)
                    {
                        AreaBox3.Text = "    " + Convert.ToString((AreaDouble1));
                        AreaBox3.Left = (int)(247 - (AreaBox3.Text.Length)/2.0);
                    }
                    else if (AreaDouble1 < 100.0)
                    {
                        AreaBox3.Text = "  " + Convert.ToString((AreaDouble1));
                        AreaBox3.Left = (int)(247 - (AreaBox3.Text.Length)/2.0);
                    }
                    else if (AreaDouble1 < 1000.0)
                    {
                        AreaBox3.Text = " " + Convert.ToString((AreaDouble1));
                        AreaBox3.Left = (int)(247 - (AreaBox3.Text.Length)/2.0);
                    }
                    else if (AreaDouble1 >= 1000.0)
                    {
                        AreaBox3.Text = Convert.ToString((AreaDouble1));
                        AreaBox3.Left = (int)(247 - (AreaBox3.Text.Length)/2.0);
                    }
                }
            }
        }
        #endregion
    }
}
