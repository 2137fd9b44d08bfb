/*
 * Paints a schematic solar disk onto the shared Image bitmap and lays optional orientation and
 * coordinate guides over it. The method fills the background, draws a yellow disk inset 10% from
 * each edge, resizes and recenters the window around the bitmap, and hands the bitmap to
 * pictureBox1. Then, depending on menu checks and flags, it draws N/E/S/W ticks, the equator, the
 * central meridian, a P label and latitude or longitude grids. The grid lines get disk-relative
 * radius and position angle from the Heliofunctions helpers and turn them into pixels with one
 * shared formula: centre plus a Mirror- or Flip-signed sine or cosine term times 0.4 of the image
 * size. ImageP, Mirror, Flip and cosc are computed or read once and used by every overlay, so the
 * ticks and grid line up.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace HelioViewer
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Draws onto the existing Image bitmap, so Image must already be allocated at the wanted
        /// size. The radius used everywhere below is 0.4 of the width or height, which matches the
        /// ellipse drawn here.
        /// </summary>
        private void DisplayDiskImage()
        {
            float e, s, u, v;
            // DC holds the RGB of the background fill and FC the RGB of the disk fill.
            int[] DC = new int[3];
            int[] FC = new int[3];

            string NDirection;
            string EDirection;
            string SDirection;
            string WDirection;
            int XP;
            int YP;
            int I;
            double rho = 0;
            double rFrac = 0;
            double EqMaxX;
            double EqMaxY;
            double EqMa;
            double MaxArg = 0;
            int MaxCount;
            int NN;
            double Lat;
            double Long;
            double SpacingAngle;
            char deg = '\u00B0';
            PointF[] points;

            DC[0] = 115;
            DC[1] = 206;
            DC[2] = 255;
            FC[0] = 255;
            FC[1] = 255;
            FC[2] = 20;
            SolidBrush myBrush = new SolidBrush(Color.FromArgb(DC[0], DC[1], DC[2]));
            var gr = Graphics.FromImage(Image);
            gr.SmoothingMode = SmoothingMode.HighQuality;
            gr.FillRectangle(myBrush, 0, 0, Image.Width, Image.Height);
            myBrush.Dispose();
            // The ellipse spans 10% to 90% of each axis, shifted by half a pixel. For a 500 px
            // wide image, e = 50.5 and u = 450.5, giving a 400 px wide disk whose 200 px radius
            // equals the 0.4 × width radius used by the ticks and grid.
            e = (Image.Width * 0.1f) + 0.5f;
            s = (Image.Height * 0.1f) + 0.5f;
            u = (Image.Width * 0.9f) + 0.5f;
            v = (Image.Height * 0.9f) + 0.5f;
            SolidBrush myBrush2 = new SolidBrush(Color.FromArgb(FC[0], FC[1], FC[2]));
            gr.FillEllipse(myBrush2, e, s, u - e, v - s);
            myBrush2.Dispose();
            // myPen draws the disk outline and every grid line below, and is disposed only at the
            // very end.
            Pen myPen = (new Pen(Color.Black, 1));
            gr.SmoothingMode = SmoothingMode.HighQuality;
            gr.DrawEllipse(myPen, e, s, u - e, v - s);

            // The window grows with the image but is capped. For example, if minWindowWidth is 200
            // and the image is 500 px wide, the requested width is 735 unless maxWindowWidth is
            // smaller.
            int NewWidth = (minWindowWidth + Image.Width + 35);
            if (NewWidth > maxWindowWidth)
            {
                this.Width = maxWindowWidth;
            }
            else
            {
                this.Width = NewWidth;
            }
            int NewHeight;
            // A tall image adds its own height plus 75. A short one falls back to minWindowHeight
            // plus 65. Either result is then capped at maxWindowHeight.
            if (Image.Height > minWindowHeight)
            {
                NewHeight = (menuStrip1.Height + Image.Height + 75);
            }
            else
            {
                NewHeight = (menuStrip1.Height + minWindowHeight + 65);
            }
            if (NewHeight > maxWindowHeight)
            {
                this.Height = maxWindowHeight;
            }
            else
            {
                this.Height = NewHeight;
            }
            CenterScreen();
            // The picture box gets a reference to this same bitmap, so the overlays drawn
            // afterwards land on the image it holds.
            pictureBox1.Image = Image;
            pictureBox1.Visible = true;

            double ImageP;
            // ImageP is the rotation applied to every overlay. The first option uses P, the second
            // uses 0, and any other choice uses P minus PA.
            if (DiskOrientation1.Checked)
            {
                ImageP = HelioParams.P;
            }
            else if (DiskOrientation2.Checked)
            {
                ImageP = 0;
            }
            else
            {
                ImageP = -HelioParams.PA + HelioParams.P;
            }
            var gr1 = gr;

            double cosc;
            // cosc is the largest disk-radius fraction a grid point may have before it is dropped,
            // so lines stop just inside the limb. Diameters under 400 all give 0.999 and larger
            // ones give 0.9995. It also nudges the inner end of some NESW ticks toward the top or
            // left.
            if (DiskDiameter < 200)
            {
                cosc = 0.999;
            }
            else if (DiskDiameter < 300)
            {
                cosc = 0.9990;
            }
            else if (DiskDiameter < 400)
            {
                cosc = 0.999;
            }
            else
            {
                cosc = 0.9995;
            }
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            // Each compass direction gets a red tick from radius 0.40 to 0.42 and a centred letter
            // at 0.435. The ticks are rotated by ImageP − P, so with the first orientation option
            // N sits straight up or down depending on Flip.
            if (NESWPoints1.Checked)
            {
                NDirection = "N";
                EDirection = "E";
                SDirection = "S";
                WDirection = "W";
                Pen myPen2 = new Pen(Color.Red, 1f);

                // Inner end of the N tick. With W = H = 500, angle 0 and Flip = 1, x = 250 and y =
                // floor(249.75 − 200 + 0.5) = 49. The outer end below comes out at y = 40, and the
                // letter at y = 33.
                XP = (int)Math.Floor(Image.Width * 0.5 + (double)(Mirror) * Image.Width * 0.4 * Math.Sin((ImageP - HelioParams.P) * Math.PI / 180f) + 0.5);
                YP = (int)Math.Floor(Image.Height * 0.5 * cosc - (double)(Flip) * Image.Height * 0.4 * Math.Cos((ImageP - HelioParams.P) * Math.PI / 180f) + 0.5);

                // The one-pixel bump is applied to whichever tick points down or right at angle 0:
                // N when Flip is −1, E when Mirror is 1, S when Flip is 1, W when Mirror is −1.
                if (Flip == -1)
                {
                    YP++;
                }
                //Bump a bit to compensate for half pixel issues when the window is odd
                System.Drawing.Point pt = new System.Drawing.Point(XP, YP);
                XP = (int)Math.Floor(Image.Width * 0.5 + (double)(Mirror) * Image.Width * 0.42 * Math.Sin((ImageP - HelioParams.P) * Math.PI / 180f) + 0.5);
                YP = (int)Math.Floor(Image.Height * 0.5 - (double)(Flip) * Image.Height * 0.42 * Math.Cos((ImageP - HelioParams.P) * Math.PI / 180f) + 0.5);
                if (Flip == -1)
                {
                    YP++;
                }
                System.Drawing.Point pt2 = new System.Drawing.Point(XP, YP);
                System.Drawing.Point[] curvePoints =
                    {
                        pt,
                        pt2
                    };
                gr1.SmoothingMode = SmoothingMode.HighQuality;
                // DrawCurve with two points draws a straight segment between them.
                gr1.DrawCurve(myPen2, curvePoints);
                XP = (int)Math.Floor(Image.Width * 0.5 + (double)(Mirror) * Image.Width * 0.435 * Math.Sin((ImageP - HelioParams.P) * Math.PI / 180f) + 0.5);
                YP = (int)Math.Floor(Image.Height * 0.5 - (double)(Flip) * Image.Height * 0.435 * Math.Cos((ImageP - HelioParams.P) * Math.PI / 180f) + 0.5);
                if (Flip == -1)
                {
                    YP++;
                }//Bump a bit to compensate for half pixel issues when the window is odd
                var sz = TextRenderer.MeasureText(NDirection, new Font("Microsoft Sans Serif", 9));
                gr1.SmoothingMode = SmoothingMode.HighQuality;
                gr1.DrawString(NDirection, new Font("Microsoft Sans Serif", 9), Brushes.Black,
                     new PointF(XP, YP), format);

                // E uses cosine for x and sine for y, placing it 90° from N. With Mirror = 1 and
                // angle 0 it lands at x = 0.9 × width, on the right edge of the disk.
                XP = (int)Math.Floor(Image.Width * 0.5 * cosc + (double)(Mirror) * Image.Width * 0.4 * Math.Cos((ImageP - HelioParams.P) * Math.PI / 180f) + 0.5);
                YP = (int)Math.Floor(Image.Height * 0.5 + (double)(Flip) * Image.Height * 0.4 * Math.Sin((ImageP - HelioParams.P) * Math.PI / 180f) + 0.5);
                if (Mirror == 1)
                {
                    XP++;
                }//Bump a bit to compensate for half pixel issues when the window is odd
                pt = new System.Drawing.Point(XP, YP);
                XP = (int)Math.Floor(Image.Width * 0.5 + (double)(Mirror) * Image.Width * 0.42 * Math.Cos((ImageP - HelioParams.P) * Math.PI / 180f) + 0.5);
                if (Mirror == 1)
                {
                    XP++;
                }//Bump a bit to compensate for half pixel issues when the window is odd
                YP = (int)Math.Floor(Image.Height * 0.5 + (double)(Flip) * Image.Height * 0.42 * Math.Sin((ImageP - HelioParams.P) * Math.PI / 180f) + 0.5);
                pt2 = new System.Drawing.Point(XP, YP);
                System.Drawing.Point[] curvePoints1 =
                    {
                        pt,
                        pt2
                    };
                gr1.SmoothingMode = SmoothingMode.HighQuality;
                gr1.DrawCurve(myPen2, curvePoints1);
                XP = (int)Math.Floor(Image.Width * 0.5 + (double)(Mirror) * Image.Width * 0.435 * Math.Cos((ImageP - HelioParams.P) * Math.PI / 180f) + 0.5);
                if (Mirror == 1)
                {
                    XP++;
                }//Bump a bit to compensate for half pixel issues when the window is odd
                YP = (int)Math.Floor(Image.Height * 0.5 + (double)(Flip) * Image.Height * 0.435 * Math.Sin((ImageP - HelioParams.P) * Math.PI / 180f) + 0.5);
                sz = TextRenderer.MeasureText(EDirection, new Font("Microsoft Sans Serif", 9));
                gr1.SmoothingMode = SmoothingMode.HighQuality;
                gr1.DrawString(EDirection, new Font("Microsoft Sans Serif", 9), Brushes.Black,
                    new PointF(XP, YP), format);

                // S mirrors the N formulas with the signs reversed, so it sits opposite N across
                // the centre.
                XP = (int)Math.Floor(Image.Width * 0.5 - (double)(Mirror) * Image.Width * 0.4 * Math.Sin((ImageP - HelioParams.P) * Math.PI / 180f) + 0.5);
                YP = (int)Math.Floor(Image.Height * 0.5 * cosc + (double)(Flip) * Image.Height * 0.4 * Math.Cos((ImageP - HelioParams.P) * Math.PI / 180f) + 0.5);
                if (Flip == 1)
                {
                    YP++;
                }//Bump a bit to compensate for half pixel issues when the window is odd
                pt = new System.Drawing.Point(XP, YP);
                XP = (int)Math.Floor(Image.Width * 0.5 - (double)(Mirror) * Image.Width * 0.42 * Math.Sin((ImageP - HelioParams.P) * Math.PI / 180f) + 0.5);
                YP = (int)Math.Floor(Image.Height * 0.5 + (double)(Flip) * Image.Height * 0.42 * Math.Cos((ImageP - HelioParams.P) * Math.PI / 180f) + 0.5);
                if (Flip == 1)
                {
                    YP++;
                }                //Bump a bit to compensate for half pixel issues when the window is odd
                pt2 = new System.Drawing.Point(XP, YP);
                System.Drawing.Point[] curvePoints2 =
                    {
                        pt,
                        pt2
                    };
                gr1.SmoothingMode = SmoothingMode.HighQuality;
                gr1.DrawCurve(myPen2, curvePoints2);
                XP = (int)Math.Floor(Image.Width * 0.5 - (double)(Mirror) * Image.Width * 0.435 * Math.Sin((ImageP - HelioParams.P) * Math.PI / 180f) + 0.5);
                YP = (int)Math.Floor(Image.Height * 0.5 + (double)(Flip) * Image.Height * 0.435 * Math.Cos((ImageP - HelioParams.P) * Math.PI / 180f) + 0.5);
                if (Flip == 1)
                {
                    YP++;
                }//Bump a bit to compensate for half pixel issues when the window is odd
                sz = TextRenderer.MeasureText(SDirection, new Font("Microsoft Sans Serif", 9));
                gr1.SmoothingMode = SmoothingMode.HighQuality;
                gr1.DrawString(SDirection, new Font("Microsoft Sans Serif", 9), Brushes.Black,
                    new PointF(XP, YP), format);

                // W mirrors the E formulas with the signs reversed, opposite E.
                XP = (int)Math.Floor(Image.Width * 0.5 * cosc - (double)(Mirror) * Image.Width * 0.4 * Math.Cos((ImageP - HelioParams.P) * Math.PI / 180f) + 0.5);
                if (Mirror == -1)
                {
                    XP++;
                }//Bump a bit to compensate for half pixel issues when the window is odd
                YP = (int)Math.Floor(Image.Height * 0.5 - (double)(Flip) * Image.Height * 0.4 * Math.Sin((ImageP - HelioParams.P) * Math.PI / 180f) + 0.5);
                pt = new System.Drawing.Point(XP, YP);
                XP = (int)Math.Floor(Image.Width * 0.5 - (double)(Mirror) * Image.Width * 0.42 * Math.Cos((ImageP - HelioParams.P) * Math.PI / 180f) + 0.5);
                if (Mirror == -1)
                {
                    XP++;
                }//Bump a bit to compensate for half pixel issues when the window is odd
                YP = (int)Math.Floor(Image.Height * 0.5 - (double)(Flip) * Image.Height * 0.42 * Math.Sin((ImageP - HelioParams.P) * Math.PI / 180f) + 0.5);
                pt2 = new System.Drawing.Point(XP, YP);
                System.Drawing.Point[] curvePoints3 =
                    {
                        pt,
                        pt2
                    };
                gr1.SmoothingMode = SmoothingMode.HighQuality;
                gr1.DrawCurve(myPen2, curvePoints3);
                XP = (int)Math.Floor(Image.Width * 0.5 - (double)(Mirror) * Image.Width * 0.435 * Math.Cos((ImageP - HelioParams.P) * Math.PI / 180f) + 0.5);
                if (Mirror == -1)
                {
                    XP++;
                }//Bump a bit to compensate for half pixel issues when the window is odd
                YP = (int)Math.Floor(Image.Height * 0.5 - (double)(Flip) * Image.Height * 0.435 * Math.Sin((ImageP - HelioParams.P) * Math.PI / 180f) + 0.5);
                sz = TextRenderer.MeasureText(WDirection, new Font("Microsoft Sans Serif", 9));
                gr1.SmoothingMode = SmoothingMode.HighQuality;
                gr1.DrawString(WDirection, new Font("Microsoft Sans Serif", 9), Brushes.Black,
                    new PointF(XP, YP), format);
                myPen2.Dispose();
            }

            // The standalone equator is drawn only when latitude lines are off, because the
            // latitude grid already contains latitude 0.
            if(Equator == true)
            {
                if(LatLines == false)
                //If we are drawing specific lat lines, we will draw the equator then
                {
                    //Draw the Equator
                    double[] EqX = new double[441];
                    double[] EqY = new double[441];

                    // Combines DiamMin plus DiamSec/60 and divides by 60. For example, 32 and 30
                    // give 32.5/60 ≈ 0.5417. The result is passed to the helper as the disk size.
                    double R10 = (HelioParams.DiamMin + HelioParams.DiamSec / 60.0) / 60.0;
                    EqMa = -9999;
                    EqMaxX = 0;
                    EqMaxY = 0;
                    Lat = 0;
                    for (I = 0; I <= 440; I++)
                    {
                        // 441 samples cover longitudes −110 to +110 in half-degree steps, for
                        // example I = 0 gives −110 and I = 220 gives 0.
                        Long = I / 2.0 - 110.0;


                        // Fills rho, rFrac (distance from centre as a fraction of the disk radius)
                        // and MaxArg (position angle in degrees) through ref parameters.
                        Heliofunctions.LatLongtoRTheta(Lat, Long, R10, HelioParams.B0, ref rho, ref rFrac, ref MaxArg);
                        // A rho of 999 or a radius fraction beyond cosc is stored as −999, which
                        // marks the sample as not plotted. For rFrac between 0 and cosc, x stays
                        // above 0.1 × width, so the later EqX >= 0 test removes only those
                        // markers.
                        if ((rho != 999) & (rFrac <= cosc))
                        {
                            EqX[I] = (Image.Width) * 0.5 + Mirror * rFrac * Math.Sin((MaxArg + ImageP) * Math.PI / 180.0) * Image.Width * 0.4;
                            EqY[I] = (Image.Height) * 0.5 - Flip * rFrac * Math.Cos((MaxArg + ImageP) * Math.PI / 180.0) * Image.Height * 0.4;
                            // Tracks the visible sample with the largest x, the rightmost point of
                            // the line, and keeps its radius fraction and angle so the label can
                            // be anchored there.
                            if (EqX[I] > EqMa)
                            {
                                EqMa = (int)Math.Floor((EqX[I]));
                                EqMaxX = rFrac;
                                EqMaxY = MaxArg;
                            }
                        }
                        else
                        {
                            EqX[I] = -999;
                            EqY[I] = -999;
                        }
                    }
                    MaxCount = 0;
                    // Two passes compact the surviving samples: the first counts them to size the
                    // array exactly, the second copies them in order so the curve follows
                    // increasing longitude.
                    for (I = 0; I <= 440; I++)
                    {
                        if (EqX[I] >= 0)
                        {
                            MaxCount = MaxCount + 1;
                        }
                    }
                    points = new PointF[MaxCount];
                    NN = 0;
                    for (I = 0; I <= 440; I++)
                    {
                        if (EqX[I] >= 0)
                        {
                            points[NN] = new PointF((float)EqX[I], (float)EqY[I]);
                            NN = NN + 1;
                        }
                    }
                    gr1.SmoothingMode = SmoothingMode.HighQuality;
                    gr1.DrawCurve(myPen, points);
                    // EqMa keeps −9999 only when no sample was visible, and then no label is
                    // written.
                    if (EqMa != -9999)
                    {
                        string EqStr = " 0" + deg;
                        var sz = TextRenderer.MeasureText(EqStr, new Font("Microsoft Sans Serif", 9));
                        // Recomputes the anchor at radius 0.405, just outside the 0.4 line, and
                        // shifts y by half the text height along the same angle so the text clears
                        // the line.
                        EqMa = (int)(Image.Width * 0.5 + Mirror * EqMaxX * Math.Sin((EqMaxY + ImageP) * Math.PI / 180.0) * Image.Width * 0.405);
                        YP = (int)(Image.Height * 0.5 - Flip * (double)EqMaxX * Math.Cos((EqMaxY + ImageP) * Math.PI / 180.0) * Image.Height * 0.405 - Flip * Math.Cos((EqMaxY + ImageP) * Math.PI / 180.0) * ((System.Convert.ToDouble(sz.Height) / 2)));
                        gr1.SmoothingMode = SmoothingMode.HighQuality;
                        // Because the format centres text on the point, adding half the measured
                        // width (integer division on Size.Width) makes the label start at the
                        // anchor x instead.
                        gr1.DrawString(EqStr, new Font("Microsoft Sans Serif", 9), Brushes.Black, new PointF((float)(EqMa + sz.Width / 2), YP), format);
                    }
                }

                }
            if(CentralMeridian == true)
            {
                // The standalone central meridian is skipped when the longitude grid is on,
                // because that grid already includes longitude 0.
                if(LongLines == false)
                // If we are drawing the lines as absolute lat long lines, we will draw the CentralMeridian then
                {
                    //Draw the Central Merridian
                    double[] EqX = new double[361];
                    double[] EqY = new double[361];
                    double R10 = (HelioParams.DiamMin + HelioParams.DiamSec / 60.0) / 60.0;
                    Long = 0;
                    for (I = 0; I <= 360; I++)
                    {
                        // 361 samples run from latitude 90 (I = 0) down to −90 (I = 360) in
                        // half-degree steps at longitude 0. This line has no label.
                        Lat = 90 - I / 2.0;
                        Heliofunctions.LatLongtoRTheta(Lat, Long, R10, HelioParams.B0, ref rho, ref rFrac, ref MaxArg);
                        if ((rho != 999) & (rFrac <= cosc))
                        {
                            EqX[I] = (Image.Width) * 0.5 + Mirror * rFrac * Math.Sin((MaxArg + ImageP) * Math.PI / 180.0) * Image.Width * 0.4;
                            EqY[I] = (Image.Height) * 0.5 - Flip * rFrac * Math.Cos((MaxArg + ImageP) * Math.PI / 180.0) * Image.Height * 0.4;
                        }
                        else
                        {
                            EqX[I] = -999;
                            EqY[I] = -999;
                        }
                    }

                    MaxCount = 0;
                    for (I = 0; I <= 360; I++)
                    {
                        if (EqX[I] >= 0)
                        {
                            MaxCount = MaxCount + 1;
                        }
                    }
                    points = new PointF[MaxCount];

                    NN = 0;
                    for (I = 0; I <= 360; I++)
                    {
                        if (EqX[I] >= 0)
                        {
                            points[NN] = new PointF((float)EqX[I], (float)EqY[I]);
                            NN = NN + 1;
                        }
                    }
                    gr1.SmoothingMode = SmoothingMode.HighQuality;
                    gr1.DrawCurve(myPen, points);
                }
            }

            // The P label is placed at angle ImageP, while the ticks use ImageP − P, so the label
            // sits P degrees around from the N tick. XPPos and YPPos are fields, so their values
            // remain after this method returns.
            if ((CentralMeridian == true) | (LongLines == true))

            {
                //Draw the Central Merridian P (Final Angle)
                string CMStr = "P";

                var sz = TextRenderer.MeasureText(CMStr, new Font("Microsoft Sans Serif", 9));
                // The x position adds 3 px plus the text width scaled by the sine. With W = 500,
                // ImageP = 0 and Mirror = 1 that gives 250 + 0 + 3 + 0 = 253.
                XPPos = (int)(Image.Width * 0.5 + Mirror * Image.Width * 0.41 * Math.Sin(ImageP * Math.PI / 180.0) + 3 + sz.Width * Math.Sin(ImageP * Math.PI / 180.0));

                if (Flip == 1)
                {
                    // Flip = 1 case. With H = 500, ImageP = 0 and a 15×15 text size, y = 250 − 515
                    // × 0.41 + 3 − 3 = 38.85, truncated to 38.
                    YPPos = (int)((double)((Image.Height) * 0.5) -
                        Flip * (double)((Image.Height) + sz.Height) * 0.41 * Math.Cos(ImageP * Math.PI / 180.0) +
                        3 - ((sz.Width)/4) * Math.Cos(ImageP * Math.PI / 180.0));
                    gr1.SmoothingMode = SmoothingMode.HighQuality;
                    gr1.DrawString(CMStr, new Font("Microsoft Sans Serif", 9), Brushes.Black, new PointF(XPPos, YPPos), format);
                }
                else
                {
                    // Flip = −1 case, placing the label below the centre. With H = 500, ImageP = 0
                    // and text width 15, y = 250 + 205 + 0.5 + 7 = 462.5, truncated to 462.
                    YPPos = (int)((double)((Image.Height) * 0.5) - (double)Flip * Image.Height * 0.41 * Math.Cos(ImageP * Math.PI / 180.0) + 0.5 - 0 +  ((sz.Width / 2) * Math.Cos(ImageP * Math.PI / 180.0)));
                    gr1.SmoothingMode = SmoothingMode.HighQuality;
                    gr1.DrawString(CMStr, new Font("Microsoft Sans Serif", 9), Brushes.Black, new PointF(XPPos,YPPos), format);
                }
            
            }

            // Draws a set of constant-latitude curves, each sampled over the same 441 longitudes
            // as the equator and labelled at its rightmost visible point.
            if(LatLines == true)
            {
                double R101 = (HelioParams.DiamMin + HelioParams.DiamSec / 60.0) / 60.0;
                MaxCount = 441;
                double[] EqX = new double[MaxCount];
                double[] EqY = new double[MaxCount];
                //Draw the Latitude Increments
                int NN1;
                int NN2;
                int LatLimit;
                int ss;
                int PointCount;
                double[] nn = new double[MaxCount];
                double[] ee = new double[MaxCount];
                double[] AA = new double[MaxCount];
                double[] BB = new double[MaxCount];

                // These defaults apply to any LatLongSpacingStatus other than 1, 2 or 3, so such
                // values behave like status 1.
                NN1 = 9; 
                NN2 = 20; 
                LatLimit = 80; 
                if (LatLongSpacingStatus == 1)
                {
                    NN1 = 9;
                    NN2 = 20;
                    LatLimit = 80;
                }
                else if(LatLongSpacingStatus == 2)
                {
                    NN1 = 17;
                    NN2 = 10;
                    LatLimit = 80;
                }
                else if(LatLongSpacingStatus == 3)
                {
                    NN1 = 35;
                    NN2 = 5;
                    LatLimit = 85;
                }
                // Status 1 gives 9 lines from -80 to 80 in steps of 20. Status 2 gives 17 lines
                // from -80 to 80 in steps of 10. Status 3 gives 35 lines from -85 (ss = 0) to 85
                // (ss = 34) in steps of 5. Each set contains 0, which is why the separate equator
                // is skipped.
                for (ss = 0; ss < NN1; ss++)
                {
                    // Latitude of the current line. For example, status 2 with ss = 8 gives 8 × 10
                    // − 80 = 0, the equator.
                    SpacingAngle = ss * NN2 - LatLimit;

                    //NOW calculate a bunch of points along the latitude circle     
                    //   nn holds the longitudes of the segments along the latitude circle

                    for (I = 0; I < MaxCount; I++)
                    {
                        //Long
                        nn[I] = I / 2.0 - 110.0;
                    }

                    // The array helper fills ee, BB and AA element by element for every longitude
                    // in nn, in place of the single-point call used for the equator.
                    Heliofunctions.LatLongtoRTheta2(SpacingAngle, nn, R101, HelioParams.B0, ee, BB, AA);
                    //takes array of longitudes along a given latitude, the latitude, and returns
                    //angle(in degree) from centre of disk, and angle(from North point) around disk. 

                    EqMa = -9999;
                    EqMaxX = 0;
                    EqMaxY = 0;

                    for (I = 0; I < MaxCount; I++)
                    {
                        // Same visibility rule as the equator: a 999 in ee or a radius fraction
                        // past cosc becomes the −999 marker.
                        if ((ee[I] != 999) & (BB[I] <= cosc))
                        {
                            EqX[I] = (Image.Width) * 0.5 + Mirror * BB[I] * Math.Sin((AA[I] + ImageP) * Math.PI / 180.0) * Image.Width * 0.4;
                            EqY[I] = (Image.Height) * 0.5 - Flip * BB[I] * Math.Cos((AA[I] + ImageP) * Math.PI / 180.0) * Image.Height * 0.4;
                            if (EqX[I] > EqMa)
                            {
                                EqMa = (int)Math.Floor((EqX[I]));
                                EqMaxX = BB[I];
                                EqMaxY = AA[I];
                            }
                        }
                        else
                        {
                            EqX[I] = -999;
                            EqY[I] = -999;
                        }
                    }

                    //Count the number of points that are valid within disk
                    //and create and populate a one dimensional array with all points
                    PointCount = 0;
                    for (I = 0; I < MaxCount; I++)
                    {
                        if (EqX[I] >= 0)
                        {
                            PointCount = PointCount + 1;
                        }
                    }

                    points = new PointF[PointCount];
                    NN = 0;
                    for (I = 0; I < MaxCount; I++)
                    {
                        if (EqX[I] >= 0)
                        {
                            points[NN] = new PointF((float)EqX[I], (float)EqY[I]);
                            NN = NN + 1;
                        }
                    }
                    // The curve is drawn only when at least one sample survived.
                    if (NN > 0)
                    {
                        gr1.SmoothingMode = SmoothingMode.HighQuality;
                        gr1.DrawCurve(myPen, points);
                    }


                    //Write the label, with an offset based on angular changes.
                    string EqStr = "";
                    if (EqMa != -9999)
                    {
                        // The label is skipped when the line has exactly 50 visible samples, as
                        // well as when none are visible.
                        if (PointCount != 50)
                        {
                            // The label is the latitude followed by a degree sign, for example
                            // −40°.
                            EqStr = SpacingAngle.ToString() + deg;
                            var sz = TextRenderer.MeasureText(EqStr, new Font("Microsoft Sans Serif", 9));

                            // Same anchoring as the equator label: radius 0.405 plus a
                            // half-text-height shift along the angle, then the half-width shift in
                            // DrawString.
                            EqMa = (int)(Image.Width * 0.5 + Mirror * EqMaxX * Math.Sin((EqMaxY + ImageP) * Math.PI / 180.0) * Image.Width * 0.405);
                            YP = (int)(Image.Height * 0.5 - Flip * (double)EqMaxX * Math.Cos((EqMaxY + ImageP) * Math.PI / 180.0) * Image.Height * 0.405 - Flip * Math.Cos((EqMaxY + ImageP) * Math.PI / 180.0) * (System.Convert.ToDouble(sz.Height) / 2));
                            gr1.SmoothingMode = SmoothingMode.HighQuality;
                            gr1.DrawString(EqStr, new Font("Microsoft Sans Serif", 9), Brushes.Black, new PointF((float)(EqMa + sz.Width / 2), YP), format);

                        }
                    }
                }
            }

           // Draws constant-longitude curves using the same spacing table as the latitude grid, so
           // the longitudes span −80 to 80 (or −85 to 85 for status 3). No labels are written.
           if(LongLines == true)
            { 
            double R101 = (HelioParams.DiamMin + HelioParams.DiamSec / 60.0) / 60.0;
            MaxCount = 361;
            double[] EqX = new double[MaxCount];
            double[] EqY = new double[MaxCount];
            //Draw the Longitude Increments
            int NN1;
            int NN2;
            int LatLimit;
            int ss;
            int PointCount;
            double[] LA = new double[MaxCount];
            double[] TT1 = new double[MaxCount];
            double[] BB1 = new double[MaxCount];
            double[] AA1 = new double[MaxCount];
            // As with the latitude grid, any status other than 2 or 3 keeps the 9-line, 20-degree
            // default.
            NN1 = 9;
            NN2 = 20; 
            LatLimit = 80; 
            if(LatLongSpacingStatus == 1)
            {
                 NN1 = 9;
              NN2= 20; 
              LatLimit = 80;
            }
            else if(LatLongSpacingStatus == 2)
            {
                    NN1 = 17;
                    NN2 = 10;
                    LatLimit = 80;
            }
            else if(LatLongSpacingStatus == 3)
            {
                    NN1 = 35;
                    NN2 = 5;
                    LatLimit = 85;
            }                for (ss = 0; ss < NN1; ss++)
                {
                    // Here SpacingAngle is the longitude of the current line. For example, status
                    // 1 with ss = 0 gives −80.
                    SpacingAngle = ss * NN2 - LatLimit;

                        for (I = 0; I < MaxCount; I++)
                        {
                            //Lat
                            LA[I] = 90 - (I) / 2.0;
                        }
                        // Fills TT1, BB1 and AA1 for each latitude in LA. They play the same roles
                        // as ee, BB and AA in the latitude grid.
                        Heliofunctions.LatLongtoRTheta3(LA, SpacingAngle, R101, HelioParams.B0, TT1, BB1, AA1);

                        for (I = 0; I < MaxCount; I++)
                        {
                            // A 999 in TT1 or a radius fraction beyond cosc marks the sample as
                            // not plotted.
                            if ((TT1[I] != 999) & (BB1[I] <= cosc))
                            {
                                EqX[I] = (Image.Width) * 0.5 + Mirror * BB1[I] * Math.Sin((AA1[I] + ImageP) * Math.PI / 180.0) * Image.Width * 0.4;
                                EqY[I] = (Image.Height) * 0.5 - Flip * BB1[I] * Math.Cos((AA1[I] + ImageP) * Math.PI / 180.0) * Image.Height * 0.4;
                            }
                            else
                            {
                                EqX[I] = -999;
                                EqY[I] = -999;
                            }
                        }

                        //Count the number of points that are valid within disk
                        //and create and populate a one dimensional array with all points
                        PointCount = 0;
                        // The same count-then-copy compaction as above keeps the surviving samples
                        // in latitude order.
                        for (I = 0; I < MaxCount; I++)
                        {
                            if (EqX[I] >= 0)
                            {
                                PointCount = PointCount + 1;
                            }
                        }

                        points = new PointF[PointCount];
                        NN = 0;
                        for (I = 0; I < MaxCount; I++)
                        {
                            if (EqX[I] >= 0)
                            {
                                points[NN] = new PointF((float)EqX[I], (float)EqY[I]);
                                NN = NN + 1;
                            }
                        }
                        gr1.SmoothingMode = SmoothingMode.HighQuality;
                        gr1.DrawCurve(myPen, points);


                    }
                }
            
                
            // gr1 is the same Graphics object as gr, so this ends all drawing on the bitmap. The
            // shared pen is released after it.
            gr.Dispose();
            myPen.Dispose();
           }
        }
    }
