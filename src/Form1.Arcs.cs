/*
 * Draws a path between two measured points on the solar disk onto a displayed image. When point 1
 * lies on the disk, DisplayArc and DisplayArc1 step along the great circle from (B1, L1) toward
 * point 2 one degree at a time, while DisplayLongArc steps along the parallel of latitude B1
 * between the two longitudes. Each step is projected through Heliofunctions.LatLongtoRTheta into
 * pixels, and the steps are joined by short segments. When point 1 is off the disk, a single
 * straight segment is drawn from the X/Y coordinates instead. DisplayArc and DisplayLongArc draw
 * into Image for pictureBox1, with the disk centred in the image at radius 0.4 of its size, while
 * DisplayArc1 draws into a fresh copy of image1Bitmap for pictureBox2, using the centre and radius
 * from dInput.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace HelioViewer
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Draws the great-circle arc from point 1 to point 2 into Image and shows it in
        /// pictureBox1. When Distance.P1Inside is false it draws a straight line between the stored
        /// disk coordinates instead. When Rho12 is -999 it draws nothing but still reassigns
        /// pictureBox1.Image. Image is drawn on in place, so repeated calls add to what earlier
        /// calls drew.
        /// </summary>
        void DisplayArc()
        {
            // get resulting HelioParams of tracking/distance measurement

            // x0, y0 and r in Image coordinates
            // x and y in disk diameters


            double mu, lambda00; // disk, angle coordinates


            // d1 and d2 are reused as the sine and cosine of whichever angle is being solved,
            // first the bearing and then each longitude difference; d3 is a longitude relative to
            // the central meridian L0.
            double d1, d2,d3;

            // rho is an angular distance along the arc in degrees; it is also passed by ref to
            // LatLongtoRTheta, so that call replaces its value.
            double rho = 0, bearing=0;

            double x_l, y_l;
            int i;

            float YP1, YP2;
            float XP1, XP2;

            double arc_lon=0;

            double x, y;

            double x0 = 0;

            double theta=0;

            double disk_orientation=0;

            // The checked radio button sets an angle in degrees that is added to every projected
            // angle, turning the drawn disk: P for DiskOrientation1, zero for DiskOrientation2, P
            // minus PA for DiskOrientation3, and zero if none is checked.
            if (DiskOrientation1.Checked)
            {

                disk_orientation = HelioParams.P;

                // disk orientation 2 = PA, disk orientation 3=PA+(-P), ...
                // and when PA and P different

            }
            else if (DiskOrientation2.Checked)
            {
                disk_orientation = 0;

            }
            else if (DiskOrientation3.Checked)
            {
                disk_orientation =  -HelioParams.PA+HelioParams.P;

            }



            // Disk size given as minutes plus seconds is turned into degrees, e.g. 16 minutes 0
            // seconds gives (16 + 0/60)/60, about 0.2667; here it is only passed on to
            // LatLongtoRTheta.
            lambda00 = (HelioParams.DiamMin + HelioParams.DiamSec / 60.0) / 60.0;


            if (Distance.P1Inside)
            {


                // -999 is a sentinel value for Rho12; with it the bearing, the midpoint readout
                // and the arc are all skipped.
                if (Distance.Rho12 != -999)
                {

                    // Both bearing formulas divide by sin(Rho12), so coincident points take
                    // bearing 0 instead.
                    if (Distance.Rho12 != 0)
                    {

                        // d1 is the sine of the bearing from point 1 to point 2, with 0 pointing
                        // toward rising latitude and 90 toward rising longitude; d2 below is its
                        // cosine. Example: B1 = B2 = 0, L2 - L1 = 30, Rho12 = 30 gives d1 = 1 and
                        // d2 = 0, so the bearing is 90.
                        d1 = System.Math.Sin((Distance.L2 - Distance.L1) * Math.PI / 180) * System.Math.Cos(Distance.B2 * Math.PI / 180) / System.Math.Sin(Distance.Rho12 * Math.PI / 180);

                        d2 = (System.Math.Sin(Distance.B2 * Math.PI / 180) - System.Math.Sin(Distance.B1 * Math.PI / 180) * System.Math.Cos(Distance.Rho12 * Math.PI / 180)) / (System.Math.Cos(Distance.B1 * Math.PI / 180) * System.Math.Sin(Distance.Rho12 * Math.PI / 180));


                        // Asin only returns -90..90, so the signs pick the quadrant. When both are
                        // non-negative the result is 0..90. A negative sine with a positive cosine
                        // gives 270..360. Every other case uses 180 minus the arcsine, which
                        // covers 90..270. Example: d1 = 0.5 and d2 = -0.87 give 180 - 30 = 150.
                        if (d1 >= 0 && d2 >= 0)
                        {
                            bearing = 180 / Math.PI * System.Math.Asin(d1);
                        }
                        else if (d1 < 0 && d2 > 0)
                        {
                            bearing = 360 + 180 / Math.PI * System.Math.Asin(d1);
                        }
                        else
                        {
                            bearing = 180 - 180 / Math.PI * System.Math.Asin(d1);
                        }


                        // cos (quadrant i) = cos (quadrant il), but not vice versa
                        // hence quadrant identification is essential


                    }
                    else
                    {
                        bearing = 0;
                    }



                    // Midpoint readout: the point halfway along the arc is projected and its disk
                    // coordinates are written to XCoordBox and YCoordBox.
                    if (Distance.SpotMiddle)
                    {
                        // brightness umbra middle


                        rho = Distance.Rho12 / 2.0;


                        // Latitude of the point lying rho degrees from (B1, L1) along the bearing:
                        // sin mu = sin B1 cos rho + cos B1 sin rho cos bearing.
                        mu = 180 / Math.PI * System.Math.Asin(System.Math.Sin(Distance.B1 * Math.PI / 180) * System.Math.Cos(rho * Math.PI / 180) + System.Math.Cos(Distance.B1 * Math.PI / 180) * System.Math.Sin(rho * Math.PI / 180) * System.Math.Cos(bearing * Math.PI / 180));


                        // At a pole the longitude is undefined and cos(mu) would be zero in the
                        // divisions below, so the start longitude L1 is kept.
                        if (mu != 90 && mu != -90)
                        {
                            // d1 and d2 are the sine and cosine of the longitude difference
                            // between the new point and point 1; the same quadrant rule as for the
                            // bearing turns them into an angle in 0..360.
                            d1 = System.Math.Sin(rho * Math.PI / 180) * System.Math.Sin(bearing * Math.PI / 180) / System.Math.Cos(mu * Math.PI / 180);

                            d2 = (System.Math.Cos(rho * Math.PI / 180) - System.Math.Sin(Distance.B1 * Math.PI / 180) * System.Math.Sin(mu * Math.PI / 180)) / (System.Math.Cos(Distance.B1 * Math.PI / 180) * System.Math.Cos(mu * Math.PI / 180));

                            if (d1 >= 0 && d2 >= 0)
                            {
                                arc_lon = 180 / Math.PI * System.Math.Asin(d1);
                            }
                            else if (d1 < 0 && d2 > 0)
                            {
                                arc_lon = 360 + 180 / Math.PI * System.Math.Asin(d1);
                            }
                            else
                            {
                                arc_lon = 180 - 180 / Math.PI * System.Math.Asin(d1);
                            }



                            // The difference is relative to point 1, so adding L1 gives an
                            // absolute longitude.
                            arc_lon = arc_lon + Distance.L1;

                            // Wraps the sum back into 0..360, leaving an exact 360 as it is; e.g.
                            // 350 + 20 = 370 becomes 10.
                            if (arc_lon > 360) arc_lon = arc_lon - 360;
                            if (arc_lon < 0) arc_lon = arc_lon + 360;

                        }
                        else
                        {
                            arc_lon = Distance.L1;
                        }






                        // Longitude is taken relative to the central meridian L0 before
                        // projection. From its ref arguments, x0 is used below as a distance in
                        // disk radii and theta as an angle in degrees.
                        d3 = HelioParams.L0 - arc_lon;
                        Heliofunctions.LatLongtoRTheta(mu, d3, lambda00, HelioParams.B0,ref rho,ref x0,ref theta);

                        // The disk is centred in the image with radius 0.4 of its width and
                        // height. The angle is measured from up toward +x, and Mirror and Flip
                        // multiply the horizontal and vertical offsets. Example: x0 = 1, an angle
                        // of 90 and Mirror = 1 put the point at 0.9 of the width.
                        x_l = Image.Width * 0.5 + Mirror * x0 * System.Math.Sin((theta + disk_orientation) * Math.PI / 180.0) * Image.Width * 0.4;
                        y_l = Image.Height * 0.5 - Flip * x0 * System.Math.Cos((theta + disk_orientation) * Math.PI / 180.0) * Image.Height * 0.4;




                        // Converts pixels back to disk units, the disk diameter being 0.8 of the
                        // image size, so x_l = 0.9 of the width gives x = DiskDiameter / 2; y is
                        // negated so that up is positive.
                        x = DiskDiameter * (x_l - Image.Width * 0.5) / (Image.Width * 0.8);
                        y = -1 * DiskDiameter * (y_l - Image.Height * 0.5) / (Image.Height * 0.8);




                        // Rounds to two decimals with halves going away from zero. Negatives are
                        // rounded on their magnitude, so -0.125 becomes -0.13 rather than the
                        // -0.12 that Floor would give directly.
                        if (x >= 0) x = System.Math.Floor(x * 100 + 0.5) / 100;
                        else
                        {
                            x = -1 * x;
                            x = System.Math.Floor(x * 100 + 0.5) / 100;
                            x = -1 * x;
                        }


                        if (y >= 0) y = System.Math.Floor(y * 100 + 0.5) / 100;
                        else
                        {
                            y = -1 * y;
                            y = System.Math.Floor(y * 100 + 0.5) / 100;
                            y = -1 * y;
                        }

                        XCoordBox.Text = Convert.ToString(x);
                        YCoordBox.Text = Convert.ToString(y);



                    }



                    Pen newPen = new Pen(System.Drawing.Color.FromName(Distance.Colour1));

                    // Whole-degree steps along the arc, plus one point at the exact end. Example:
                    // Rho12 = 3.4 gives points at 0, 1, 2 and 3.4 degrees, four points and three
                    // segments. Below 1 degree only the start point is made and no segment is
                    // drawn.
                    int distance1 = (int)System.Math.Floor(Distance.Rho12);

                    float[] x_p = new float[distance1 + 1];
                    float[] y_p = new float[distance1 + 1];

                    for (i = 0; i <= distance1; i++)
                    {


                        // The test equals i != distance1: the last index uses the full Rho12 so
                        // the arc ends at point 2 rather than at the last whole degree.
                        if (i != (int)System.Math.Floor(Distance.Rho12))
                        {
                            rho = i;
                        }
                        else
                        {
                            rho = Distance.Rho12;
                        }



                        // Same destination-point formula as for the midpoint, stepping rho degrees
                        // from point 1 along the fixed bearing.
                        mu = 180 / Math.PI * System.Math.Asin(System.Math.Sin(Distance.B1 * Math.PI / 180) * System.Math.Cos(rho * Math.PI / 180) + System.Math.Cos(Distance.B1 * Math.PI / 180) * System.Math.Sin(rho * Math.PI / 180) * System.Math.Cos(bearing * Math.PI / 180));


                        if (mu != 90 && mu != -90)
                        {
                            d1 = System.Math.Sin(rho * Math.PI / 180) * System.Math.Sin(bearing * Math.PI / 180) / System.Math.Cos(mu * Math.PI / 180);

                            d2 = (System.Math.Cos(rho * Math.PI / 180) - System.Math.Sin(Distance.B1 * Math.PI / 180) * System.Math.Sin(mu * Math.PI / 180)) / (System.Math.Cos(Distance.B1 * Math.PI / 180) * System.Math.Cos(mu * Math.PI / 180));

                            if (d1 >= 0 && d2 >= 0)
                            {
                                arc_lon = 180 / Math.PI * System.Math.Asin(d1);
                            }
                            else if (d1 < 0 && d2 > 0)
                            {
                                arc_lon = 360 + 180 / Math.PI * System.Math.Asin(d1);
                            }
                            else
                            {
                                arc_lon = 180 - 180 / Math.PI * System.Math.Asin(d1);
                            }



                            arc_lon = arc_lon + Distance.L1;

                            if (arc_lon > 360) arc_lon = arc_lon - 360;
                            if (arc_lon < 0) arc_lon = arc_lon + 360;

                        }
                        else
                        {
                            arc_lon = Distance.L1;
                        }





                        d3 = HelioParams.L0 - arc_lon;




                        // rho is replaced here through ref; the next iteration sets it again from
                        // i before use, so the stepping is not affected.
                        Heliofunctions.LatLongtoRTheta(mu, d3, lambda00, HelioParams.B0,ref rho,ref x0, ref theta);

                        // Same pixel mapping as for the midpoint, stored as floats for drawing.
                        x_p[i] = (float)(Image.Width * 0.5 + Mirror * x0 * System.Math.Sin((theta + disk_orientation) * Math.PI / 180.0) * Image.Width * 0.4);
                        y_p[i] = (float)(Image.Height * 0.5 - Flip * x0 * System.Math.Cos((theta + disk_orientation) * Math.PI / 180.0) * Image.Height * 0.4);


                    }

                    // Drawing goes straight into Image, so this arc stays on it after the call.
                    Graphics g = Graphics.FromImage(Image);
                    

                    // Each pair of neighbouring points is drawn as its own two-point curve, which
                    // is a straight chord; together the chords follow the arc.
                    for (i = 0; i < distance1; i++)
                    {

                        PointF[] segment = { new PointF(x_p[i], y_p[i]), new PointF(x_p[i + 1], y_p[i + 1]) };


                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                        g.DrawCurve(newPen, segment);




                    }
                    g.Dispose();
                    newPen.Dispose();


                }

            }
            else
            {
                // Off-disk case: the stored X/Y values, in disk units with up positive, are mapped
                // to pixels by the inverse of the readout conversion, and one straight line is
                // drawn in Colour2.
                XP1 = (float)(Image.Width * 0.5 + Image.Width * 0.8 * Distance.X1 / DiskDiameter);
                YP1 = (float)(Image.Height * 0.5 - Image.Height * 0.8 * Distance.Y1 / DiskDiameter);

                XP2 = (float)(Image.Width * 0.5 + Image.Width * 0.8 * Distance.X2 / DiskDiameter);
                YP2 = (float)(Image.Height * 0.5 - Image.Height * 0.8 * Distance.Y2 / DiskDiameter);



                Pen newPen = new Pen(System.Drawing.Color.FromName(Distance.Colour2));

                PointF[] segment = { new PointF(XP1, YP1), new PointF(XP2, YP2) };

                Graphics g = Graphics.FromImage(Image);

                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                g.DrawCurve(newPen, segment);
                g.Dispose();
                newPen.Dispose();




            }

            // Runs on every path, including Rho12 = -999 where nothing was drawn.
            pictureBox1.Image = Image;
            pictureBox1.Visible = true;



        }

        /// <summary>
        /// Same arc as DisplayArc, but drawn into image2Bitmap, rebuilt from image1Bitmap on each
        /// call so earlier overlays vanish, with the disk centre and radius in pixels taken from
        /// dInput. The result is shown in pictureBox2 and pictureBox1 is hidden. With SpotMiddle it
        /// also marks the midpoint with a blue dot. Otherwise it calls DisplayImage1LatLong and
        /// DisplaySunspot1. Neither of these is called when Rho12 is -999.
        /// </summary>
        void DisplayArc1()
        {
            // get resulting HelioParams of tracking/distance measurement

            // x0, y0 and r in Image coordinates
            // x and y in disk diameters



            double mu, lambda00; // disk, angle coordinates


            double d1, d2, d3;

            double rho = 0, bearing = 0;

            double x_l, y_l;
            int i;

            float YP1, YP2;
            float XP1, XP2;

            double arc_lon = 0;

            double x, y;

            double x0 = 0;

            double theta = 0;

            double disk_orientation = 0;



            // A fresh copy each call keeps this call's drawing from piling onto the last one;
            // image1Bitmap itself is not drawn on in this method.
            image2Bitmap = (Bitmap)image1Bitmap.Clone();

            // Same orientation choice as in DisplayArc.
            if (DiskOrientation1.Checked)
            {

                disk_orientation = HelioParams.P;

                // disk orientation 2 = PA, disk orientation 3=PA+(-P), ...
                // and when PA and P different

            }
            else if (DiskOrientation2.Checked)
            {
                disk_orientation = 0;

            }
            else if (DiskOrientation3.Checked)
            {
                disk_orientation = -HelioParams.PA + HelioParams.P;

            }



            lambda00 = (HelioParams.DiamMin + HelioParams.DiamSec / 60.0) / 60.0;


            if (Distance.P1Inside)
            {


                // With the -999 sentinel nothing is drawn, and pictureBox2 shows the plain copy.
                if (Distance.Rho12 != -999)
                {

                    if (Distance.Rho12 != 0)
                    {

                        d1 = System.Math.Sin((Distance.L2 - Distance.L1) * Math.PI / 180) * System.Math.Cos(Distance.B2 * Math.PI / 180) / System.Math.Sin(Distance.Rho12 * Math.PI / 180);

                        d2 = (System.Math.Sin(Distance.B2 * Math.PI / 180) - System.Math.Sin(Distance.B1 * Math.PI / 180) * System.Math.Cos(Distance.Rho12 * Math.PI / 180)) / (System.Math.Cos(Distance.B1 * Math.PI / 180) * System.Math.Sin(Distance.Rho12 * Math.PI / 180));


                        // Same quadrant rule as in DisplayArc: the sign of the cosine d2 separates
                        // bearings that share a sine.
                        if (d1 >= 0 && d2 >= 0)
                        {
                            bearing = 180 / Math.PI * System.Math.Asin(d1);
                        }
                        else if (d1 < 0 && d2 > 0)
                        {
                            bearing = 360 + 180 / Math.PI * System.Math.Asin(d1);
                        }
                        else
                        {
                            bearing = 180 - 180 / Math.PI * System.Math.Asin(d1);
                        }


                        // cos (quadrant i) = cos (quadrant il), but not vice versa
                        // hence quadrant identification is essential


                    }
                    else
                    {
                        bearing = 0;
                    }



                    if (Distance.SpotMiddle)
                    {
                        // brightness umbra middle


                        rho = Distance.Rho12 / 2.0;


                        // Midpoint latitude by the same destination-point formula, half of Rho12
                        // from point 1.
                        mu = 180 / Math.PI * System.Math.Asin(System.Math.Sin(Distance.B1 * Math.PI / 180) * System.Math.Cos(rho * Math.PI / 180) + System.Math.Cos(Distance.B1 * Math.PI / 180) * System.Math.Sin(rho * Math.PI / 180) * System.Math.Cos(bearing * Math.PI / 180));


                        if (mu != 90 && mu != -90)
                        {
                            d1 = System.Math.Sin(rho * Math.PI / 180) * System.Math.Sin(bearing * Math.PI / 180) / System.Math.Cos(mu * Math.PI / 180);

                            d2 = (System.Math.Cos(rho * Math.PI / 180) - System.Math.Sin(Distance.B1 * Math.PI / 180) * System.Math.Sin(mu * Math.PI / 180)) / (System.Math.Cos(Distance.B1 * Math.PI / 180) * System.Math.Cos(mu * Math.PI / 180));

                            if (d1 >= 0 && d2 >= 0)
                            {
                                arc_lon = 180 / Math.PI * System.Math.Asin(d1);
                            }
                            else if (d1 < 0 && d2 > 0)
                            {
                                arc_lon = 360 + 180 / Math.PI * System.Math.Asin(d1);
                            }
                            else
                            {
                                arc_lon = 180 - 180 / Math.PI * System.Math.Asin(d1);
                            }


                            arc_lon = arc_lon + Distance.L1;

                            if (arc_lon > 360) arc_lon = arc_lon - 360;
                            if (arc_lon < 0) arc_lon = arc_lon + 360;

                        }
                        else
                        {
                            arc_lon = Distance.L1;
                        }






                        d3 = HelioParams.L0 - arc_lon;
                        Heliofunctions.LatLongtoRTheta(mu, d3, lambda00, HelioParams.B0,ref rho, ref x0, ref theta);

                        // Pixel position on the measured disk: dInput.X0 and dInput.Y0 are the
                        // centre and dInput.R the radius, so x0 is scaled by R rather than by 0.4
                        // of the image size.
                        x_l = dInput.X0 + Mirror * x0 * System.Math.Sin((theta + disk_orientation) * Math.PI / 180.0) * dInput.R;
                        y_l = dInput.Y0 - Flip * x0 * System.Math.Cos((theta + disk_orientation) * Math.PI / 180.0) * dInput.R;


                        // Called before the dot and arc are drawn, so anything it paints into
                        // image2Bitmap lies beneath them.
                        DisplayImage1LatLong();



                        // A 5-pixel circle centred on the midpoint: its bounding box starts 2.5
                        // pixels left of and above the point.
                        float radiusd = 2.5f;


                        Graphics gPoint = Graphics.FromImage(image2Bitmap);

                        SolidBrush brush = new SolidBrush(Color.Blue);

                        gPoint.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                        gPoint.FillEllipse(brush, (float)x_l - radiusd, (float)y_l - radiusd, 5, 5);


                        brush.Dispose();
                        gPoint.Dispose();




                        // Pixels to disk units with 2R as the diameter, the inverse of the mapping
                        // used in the off-disk branch below.
                        x = DiskDiameter * (x_l - dInput.X0) / (2 * dInput.R);
                        y = -1 * DiskDiameter * (y_l - dInput.Y0) / (2 * dInput.R);




                        if (x >= 0) x = System.Math.Floor(x * 100 + 0.5) / 100;
                        else
                        {
                            x = -1 * x;
                            x = System.Math.Floor(x * 100 + 0.5) / 100;
                            x = -1 * x;
                        }


                        if (y >= 0) y = System.Math.Floor(y * 100 + 0.5) / 100;
                        else
                        {
                            y = -1 * y;
                            y = System.Math.Floor(y * 100 + 0.5) / 100;
                            y = -1 * y;
                        }

                        XCoordBox.Text = Convert.ToString(x);
                        YCoordBox.Text = Convert.ToString(y);



                    }
                    else
                    {

                        // Without the midpoint readout, DisplaySunspot1 is called after
                        // DisplayImage1LatLong; in the midpoint case it is not.
                        DisplayImage1LatLong();

                        DisplaySunspot1();
                        
                        
                        
                    }





                    Pen newPen = new Pen(System.Drawing.Color.FromName(Distance.Colour1));

                    // Same one-degree stepping as in DisplayArc, with the last point at exactly
                    // Rho12.
                    int distance1 = (int)System.Math.Floor(Distance.Rho12);

                    float[] x_p = new float[distance1 + 1];
                    float[] y_p = new float[distance1 + 1];

                    for (i = 0; i <= distance1; i++)
                    {


                        if (i != (int)System.Math.Floor(Distance.Rho12))
                        {
                            rho = i;
                        }
                        else
                        {
                            rho = Distance.Rho12;
                        }



                        mu = 180 / Math.PI * System.Math.Asin(System.Math.Sin(Distance.B1 * Math.PI / 180) * System.Math.Cos(rho * Math.PI / 180) + System.Math.Cos(Distance.B1 * Math.PI / 180) * System.Math.Sin(rho * Math.PI / 180) * System.Math.Cos(bearing * Math.PI / 180));


                        if (mu != 90 && mu != -90)
                        {
                            d1 = System.Math.Sin(rho * Math.PI / 180) * System.Math.Sin(bearing * Math.PI / 180) / System.Math.Cos(mu * Math.PI / 180);

                            d2 = (System.Math.Cos(rho * Math.PI / 180) - System.Math.Sin(Distance.B1 * Math.PI / 180) * System.Math.Sin(mu * Math.PI / 180)) / (System.Math.Cos(Distance.B1 * Math.PI / 180) * System.Math.Cos(mu * Math.PI / 180));

                            if (d1 >= 0 && d2 >= 0)
                            {
                                arc_lon = 180 / Math.PI * System.Math.Asin(d1);
                            }
                            else if (d1 < 0 && d2 > 0)
                            {
                                arc_lon = 360 + 180 / Math.PI * System.Math.Asin(d1);
                            }
                            else
                            {
                                arc_lon = 180 - 180 / Math.PI * System.Math.Asin(d1);
                            }




                            arc_lon = arc_lon + Distance.L1;

                            if (arc_lon > 360) arc_lon = arc_lon - 360;
                            if (arc_lon < 0) arc_lon = arc_lon + 360;

                        }
                        else
                        {
                            arc_lon = Distance.L1;
                        }





                        d3 = HelioParams.L0 - arc_lon;




                        Heliofunctions.LatLongtoRTheta(mu, d3, lambda00, HelioParams.B0,ref rho, ref x0, ref theta);

                        // Same mapping as for the midpoint dot, scaled by dInput.R around dInput's
                        // centre.
                        x_p[i] = (float)(dInput.X0 + Mirror * x0 * System.Math.Sin((theta + disk_orientation) * Math.PI / 180.0) * dInput.R);
                        y_p[i] = (float)(dInput.Y0 - Flip * x0 * System.Math.Cos((theta + disk_orientation) * Math.PI / 180.0) * dInput.R);


                    }

                    // Segments go into image2Bitmap on top of the midpoint dot, when there is one.
                    Graphics g = Graphics.FromImage(image2Bitmap);


                    for (i = 0; i < distance1; i++)
                    {

                        PointF[] segment = { new PointF(x_p[i], y_p[i]), new PointF(x_p[i + 1], y_p[i + 1]) };

                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        g.DrawCurve(newPen, segment);




                    }
                    g.Dispose();
                    newPen.Dispose();


                }    

                }

            else
            {
                // Off-disk case: disk-unit coordinates are scaled by 2R/DiskDiameter around
                // dInput's centre; y is subtracted because pixel rows grow downward.
                XP1 = (float)(dInput.X0 + 2 * dInput.R * Distance.X1 / DiskDiameter);
                YP1 = (float)(dInput.Y0 - 2 * dInput.R * Distance.Y1 / DiskDiameter);

                XP2 = (float)(dInput.X0 + 2 * dInput.R * Distance.X2 / DiskDiameter);
                YP2 = (float)(dInput.Y0 - 2 * dInput.R * Distance.Y2 / DiskDiameter);



                Pen newPen = new Pen(System.Drawing.Color.FromName(Distance.Colour2));


                // Both helpers run before the straight line is drawn, so the line lies over
                // whatever they paint.
                DisplayImage1LatLong();

                DisplaySunspot1();
                



                PointF[] segment = { new PointF(XP1, YP1), new PointF(XP2, YP2) };

                Graphics g = Graphics.FromImage(image2Bitmap);


                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                g.DrawCurve(newPen, segment);
                g.Dispose();
                newPen.Dispose();




            }

            // pictureBox2 takes over the display on every path, and pictureBox1 is hidden.
            pictureBox2.Image = image2Bitmap;
            pictureBox2.Visible = true;
            
            pictureBox1.Visible = false;


        }


        /// <summary>
        /// Draws the path between the two longitudes along the parallel of latitude B1 rather than
        /// a great circle, into Image, and shows it in pictureBox1; B2 is not used. When the two
        /// points fall in different rotations relative to L0, the span crosses longitude 0/360. The
        /// off-disk branch and the midpoint readout work as in DisplayArc.
        /// </summary>
        void DisplayLongArc()
        {


            // get resulting HelioParams of tracking/distance measurement

            // x0, y0 and r in Image coordinates
            // x and y in disk diameters


            double mu, lambda, lambda00;


            double d3;

            double rho = 0, x0 = 0, theta = 0;

            double x_l, y_l;
            int i;

            float YP1;
            float XP1, XP2, YP;

            double x, y;

            double disk_orientation = 0;

            if (DiskOrientation1.Checked)
            {

                disk_orientation = HelioParams.P;

                // disk orientation 2 = PA, disk orientation 3=PA+(-P), ...
                // and when PA and P different

            }
            else if (DiskOrientation2.Checked)
            {
                disk_orientation = 0;

            }
            else if (DiskOrientation3.Checked)
            {
                disk_orientation = -HelioParams.PA + HelioParams.P;

            }



            lambda00 = (HelioParams.DiamMin + HelioParams.DiamSec / 60.0) / 60.0;


            if (Distance.P1Inside)
            {


                if (Distance.Rho12 != -999)
                {


                    // check rotation direction from beginning to end,  cmdbeg and cmdend

                    // if rotation from beg to end does not go round the limb, calculate direction of rotation from the difference between
                    // beg and end of spot CM E-W coordinates

                    int cmd1, cmd2;

                    double max_coord;

                    double min_coord;

                    // not caring about 0<lambda<180 or 180<lambda<360, the direction of rotation depend essentially only on difference
                    // a bit caring: when margin == 180, it is important


                    if (HelioParams.L0 >= 180)
                    {
                        // Gives point 1 a rotation number. With L0 at or above 180, a longitude
                        // more than 180 below L0 counts as CRotation - 1. With L0 below 180, one
                        // more than 180 above L0 counts as CRotation + 1. Otherwise it is
                        // CRotation. Example: L0 = 300 and L1 = 100 give 300 - 100 = 200 > 180, so
                        // CRotation - 1.
                        if (HelioParams.L0 - Distance.L1 > 180) cmd1 = HelioParams.CRotation - 1;
                        else cmd1 = HelioParams.CRotation;

                    }
                    else
                    {
                        if (HelioParams.L0 - Distance.L1 < -180) cmd1 = HelioParams.CRotation + 1;
                        else cmd1 = HelioParams.CRotation;
                    }




                    if (HelioParams.L0 >= 180)
                    {
                        // Same rule for point 2; continuing the example, L2 = 350 gives 300 - 350
                        // = -50, so CRotation.
                        if (HelioParams.L0 - Distance.L2 > 180) cmd2 = HelioParams.CRotation - 1;
                        else cmd2 = HelioParams.CRotation;

                    }
                    else
                    {
                        if (HelioParams.L0 - Distance.L2 < -180) cmd2 = HelioParams.CRotation + 1;
                        else cmd2 = HelioParams.CRotation;
                    }



                    // Same rotation: the span runs plainly from the smaller to the larger
                    // longitude.
                    if (cmd1 == cmd2)
                    {
                        if (Distance.L1 < Distance.L2)
                        {
                            min_coord = Distance.L1;
                            max_coord = Distance.L2;

                        }
                        else
                        {
                            min_coord = Distance.L2;
                            max_coord = Distance.L1;

                        }


                    }
                    else
                    {
                        // Different rotations: the span runs from the larger longitude up through
                        // 360, with the smaller one lifted by 360. For L1 = 100 and L2 = 350 this
                        // gives 350 to 460, a 110-degree path through 0.
                        if (Distance.L1 > Distance.L2)
                        {
                            min_coord = Distance.L1;
                            max_coord = Distance.L2 + 360;

                        }
                        else
                        {
                            max_coord = Distance.L1 + 360;
                            min_coord = Distance.L2;

                        }
                    }





                    if (Distance.SpotMiddle)
                    {
                        // brightness umbra middle




                        mu = Distance.B1;
                        // Midpoint of the span, wrapped back when above 360: 350 and 460 give 405,
                        // used as 45. The latitude stays B1.
                        lambda = (max_coord + min_coord) / 2d;

                        if (lambda > 360) lambda = lambda - 360;

                        // Projected and read out exactly as the midpoint in DisplayArc.
                        d3 = HelioParams.L0 - lambda;
                        Heliofunctions.LatLongtoRTheta(mu, d3, lambda00, HelioParams.B0,ref rho,ref x0,ref theta);

                        x_l = Image.Width * 0.5 + Mirror * x0 * System.Math.Sin((theta + disk_orientation) * Math.PI / 180.0) * Image.Width * 0.4;
                        y_l = Image.Height * 0.5 - Flip * x0 * System.Math.Cos((theta + disk_orientation) * Math.PI / 180.0) * Image.Height * 0.4;




                        x = DiskDiameter * (x_l - Image.Width * 0.5) / (Image.Width * 0.8);
                        y = -1 * DiskDiameter * (y_l - Image.Height * 0.5) / (Image.Height * 0.8);






                        if (x >= 0) x = System.Math.Floor(x * 100 + 0.5) / 100;
                        else
                        {
                            x = -1 * x;
                            x = System.Math.Floor(x * 100 + 0.5) / 100;
                            x = -1 * x;
                        }


                        if (y >= 0) y = System.Math.Floor(y * 100 + 0.5) / 100;
                        else
                        {
                            y = -1 * y;
                            y = System.Math.Floor(y * 100 + 0.5) / 100;
                            y = -1 * y;
                        }

                        XCoordBox.Text = Convert.ToString(x);
                        YCoordBox.Text = Convert.ToString(y);






                    }




                    Pen newPen = new Pen(System.Drawing.Color.FromName(Distance.Colour1));

                    // One step per degree of longitude, plus one for the end. Example: 10 to 13.5
                    // gives floor(3.5) + 1 = 4, so points 10, 11, 12, 13 and 13.5. For a
                    // whole-number span the last two points coincide, e.g. 10 to 13 gives 10, 11,
                    // 12, 13, 13. When min equals max, both points are the same.
                    int distance1 = (int)System.Math.Floor(max_coord - min_coord) + 1;

                    float[] x_p = new float[distance1 + 1];
                    float[] y_p = new float[distance1 + 1];

                    // Every point keeps latitude B1, which makes the path follow a parallel.
                    mu = Distance.B1;


                    for (i = 0; i <= distance1; i++)
                    {


                        // The first and last points are pinned to the exact span ends; in between,
                        // longitudes advance one degree at a time. In the wrapped case they can
                        // exceed 360 and go into d3 unwrapped.
                        if (i == 0)
                        {
                            lambda = min_coord;
                        }
                        else if (i == distance1)
                        {
                            lambda = max_coord;
                        }
                        else
                        {
                            lambda = min_coord + i;
                        }




                        // Longitude relative to the central meridian L0, as in the other methods.
                        d3 = HelioParams.L0 - lambda;




                        Heliofunctions.LatLongtoRTheta(mu, d3, lambda00, HelioParams.B0,ref rho,ref x0, ref theta);

                        x_p[i] = (float)(Image.Width * 0.5 + Mirror * x0 * System.Math.Sin((theta + disk_orientation) * Math.PI / 180.0) * Image.Width * 0.4);
                        y_p[i] = (float)(Image.Height * 0.5 - Flip * x0 * System.Math.Cos((theta + disk_orientation) * Math.PI / 180.0) * Image.Height * 0.4);


                    }

                    // Drawn straight into Image, so the path stays on it after the call.
                    Graphics g = Graphics.FromImage(Image);

                    for (i = 0; i < distance1; i++)
                    {

                        PointF[] segment = { new PointF(x_p[i], y_p[i]), new PointF(x_p[i + 1], y_p[i + 1]) };
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        g.DrawCurve(newPen, segment);




                    }
                    g.Dispose();
                    newPen.Dispose();


                }    

                }


            else
            {
                // Off-disk case: a straight line between the stored X/Y points in Colour2, mapped
                // as in DisplayArc.
                XP1 = (float)(Image.Width * 0.5 + Image.Width * 0.8 * Distance.X1 / DiskDiameter);
                YP1 = (float)(Image.Height * 0.5 - Image.Height * 0.8 * Distance.Y1 / DiskDiameter);

                XP2 = (float)(Image.Width * 0.5 + Image.Width * 0.8 * Distance.X2 / DiskDiameter);
                YP = (float)(Image.Height * 0.5 - Image.Height * 0.8 * Distance.Y2 / DiskDiameter);



                Pen newPen = new Pen(System.Drawing.Color.FromName(Distance.Colour2));

                PointF[] segment = { new PointF(XP1, YP1), new PointF(XP2, YP) };

                Graphics g = Graphics.FromImage(Image);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.DrawCurve(newPen, segment);
                g.Dispose();
                newPen.Dispose();




            }




            // Runs on every path, including Rho12 = -999 where nothing was drawn.
            pictureBox1.Image = Image;
            pictureBox1.Visible = true;





        }





    }


}
