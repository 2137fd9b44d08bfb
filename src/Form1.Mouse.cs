/*
 * Handles typing in the Y coordinate box and mouse clicks, drags and painting on the two solar
 * disk pictures. A change to YCoordBox updates SunspotCoord.YCoord, recomputes latitude and
 * longitude, and redraws whichever picture is visible. A left click inside either disk writes
 * rounded disk coordinates into the coordinate boxes, and those writes feed back into the
 * text-change handler. Two Shift+left clicks, which can land in either picture, share the Distance
 * state and measure a great-circle, longitude or sky-plane separation. On pictureBox2, right-drag
 * rectangles are collected in RectF/countRect, and every rectangle drawn or deleted triggers a
 * recount of pure red and green pixels into projected area, deprojected area and mean angle.
 */
namespace HelioViewer
{
	using Microsoft.Win32;
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using System.Globalization;

public partial class Form1 : System.Windows.Forms.Form {

	// ---------------------------------------- Event Handling
	private void YCoordBox_TextChanged(object sender, System.EventArgs e)
	{
		// Runs on every change to the box, including the changes made by the click handlers below.
		// Only text accepted by IsNumberValid is processed, so a half-typed entry leaves YCoord
		// and the display untouched.
		if(Heliofunctions.IsNumberValid(this.YCoordBox.Text))
		{
			//	Test for a comma used as a decimal separator, and replace it with a period.
			String temptext = YCoordBox.Text;
			// Assigning the replaced text raises TextChanged again, so the handler re-enters once
			// with the period form and does the whole update there; this outer call then repeats
			// it with the same value.
			if(temptext.Contains(","))
				YCoordBox.Text = temptext.Replace(",", ".");

			// With InvariantCulture only a period is a decimal point, which is why commas are
			// swapped first. If parsing still fails, TryParse sets YCoord to 0.
			Double.TryParse(YCoordBox.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out SunspotCoord.YCoord);
			// The Carrington and differential rotation flags are switched off for the
			// recalculation and redraw below and switched back on at the end. LongCarrFlag is
			// cleared but not set again here.
			if(carringtonToolStripMenuItem.Checked)
			{
				Rotation.Carrington = false;
				Rotation.LongCarrFlag   = false;
			}
			if(differentialToolStripMenuItem.Checked)
			{
				Rotation.Differential = false;
			}
			CalcLatLong();
			DisplayLatLong();
			// The redraw follows whichever picture box is visible. Clicking pictureBox2 is what
			// makes it the visible one.
			if(Sunspot1.Checked)
			{
				if(pictureBox1.Visible)
				{
					DisplaySunspot();
				}
				else if(pictureBox2.Visible)
				{
					DisplayImage1LatLong();
					DisplaySunspot1();
				}
			}
			// This runs before the rotation flags are restored, so the display area is also
			// computed without rotation.
			CalcDisplayArea();
			if(carringtonToolStripMenuItem.Checked)
			{
				Rotation.Carrington = true;
			}
			if(differentialToolStripMenuItem.Checked)
			{
				Rotation.Differential = true;
			}
		}
	}

	/// <summary>
	/// Click handler for pictureBox1. A plain left click inside the disk fills the coordinate
	/// boxes. Shift+left starts or finishes a distance measurement, and Ctrl+left writes to the
	/// log. After any click, the solar region summary is redrawn if that option is checked.
	/// </summary>
	private void pictureBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		double xmouse, ymouse, R2;
		// Only react to clicks inside the diaplayed disk.
		double d2 = 2.0 * (DiskDiameter/2.0);
		// The disk fills 80% of the image width and height and is centred, and y increases
		// upwards. Units are chosen so the full disk spans DiskDiameter. Example: with Width 500
		// and DiskDiameter 400, e.X = 450 gives 400*(200/400) = 200, the right limb.
		xmouse = d2*((e.X - Image.Width * 0.5)/(Image.Width*0.8));
		ymouse = -1.0*d2*((e.Y - Image.Height * 0.5)/(Image.Height*0.8));
		// R2 is twice the distance from the centre, so comparing it with DiskDiameter tests
		// whether the point is on the disk. A point exactly on the limb counts as inside.
		R2 = 2.0 * Math.Sqrt(xmouse*xmouse + ymouse*ymouse);
		if (e.Button == MouseButtons.Left && Control.ModifierKeys != Keys.Shift)
		{
			Arc1.Checked = false;
			Arc2.Checked = false;
			if(R2 <= DiskDiameter)
			{
				//	Adjust x and y to right sign before using Math.ceiling(). Floor really.
				if ( xmouse >= 0)
				{
					xmouse =(double)Math.Floor(xmouse*100.0+0.5)/(100.0);
				}
				else
				{
					// Negative values are rounded through their positive mirror, so rounding to
					// two decimals is symmetric: 0.125 becomes 0.13 and -0.125 becomes -0.13.
					xmouse = -1.0*xmouse;
					xmouse =(double)Math.Floor(xmouse*100.0+0.5)/(100.0);
					xmouse = -1.0*xmouse;
				}
				if ( ymouse >= 0)
				{
					ymouse = (double)Math.Floor(ymouse*100.0+0.5)/(100.0);
				}
				else
				{
					ymouse = -1.0*ymouse;
					ymouse =(double)Math.Floor(ymouse*100.0+0.5)/(100.0);
					ymouse = -1.0*ymouse;
				}
				// Setting Text raises each box's TextChanged when the value differs. The Y box's
				// handler above then recomputes latitude and longitude and redraws.
				XCoordBox.Text = Convert.ToString(xmouse);
				YCoordBox.Text = Convert.ToString(ymouse);
				if(Arc1.Checked && !Distance.SecondClick)
				{
					Distance.SpotMiddle = false;
					DisplayArc();
					if(SpotInMiddle1.Checked) Distance.SpotMiddle = true;
				}
			}
		}

		//	Solar circumference / 360 = 2R*PI/360 where R is the solar radius in Kms. 
		double SunAngRad = (HelioParams.DiamMin +HelioParams.DiamSec/(60.0))/60.0;
		// SunAngRad is the apparent diameter in degrees, built from DiamMin arcminutes and DiamSec
		// arcseconds: 32' 24" gives 0.54. SolarRad is halved in the arc-length formulas below.
		double SolarRad = 1.39253e6; // In KM
		// Distance.SecondClick alternates between the first and second click of a pair. Distance
		// is also used by pictureBox2_MouseDown, so a pair can start in one picture and end in the
		// other.
		if (e.Button == MouseButtons.Left && Control.ModifierKeys == Keys.Shift)
		{
			if(!Distance.SecondClick)	// Mouse Click 1 
			{
				// If an arc from a previous pair is marked as shown, the disk and sunspot are
				// redrawn before the new pair starts.
				if(Arc1.Checked || Arc2.Checked)
				{
					DisplayDiskImage();
					DisplaySunspot();
				}
				if(R2 <= DiskDiameter)
				{
					Distance.P1Inside = true;
				}
				else
				{
					Distance.P1Inside = false;
				}
				Distance.SecondClick = true;
				// The first point is stored unrounded, unlike the coordinates written by a plain
				// click.
				Distance.X1 = xmouse;
				Distance.Y1 = ymouse;
			}
			else						// Mouse Click 2
			{
				if(R2 <= DiskDiameter)
				{
					Distance.P2Inside = true;
				} 
				else
				{
					Distance.P2Inside = false;
				}
				Distance.SecondClick = false;
				// When the first point is on the disk, the separation is measured on the sphere. A
				// second point off the disk is replaced by the limb point that CalcPositionOnLimb
				// derives from both clicks.
				if(Distance.P1Inside)  //Great Circle
				{
					Arc1.Checked = true;
					Arc2.Checked = false;
					if(Distance.P2Inside)
					{
						Distance.X2 = xmouse;
						Distance.Y2 = ymouse;
					} 
					else
					{
						Heliofunctions.CalcPositionOnLimb(xmouse, ymouse, DiskDiameter, Distance.X1,  Distance.Y1,
							ref Distance.X2, ref Distance.Y2);
					}
					// CalcLatLongRho returns the latitude and longitude of both ends and the
					// angular separation Rho12 in degrees. It uses the disk orientation, flip and
					// mirror settings and the ephemeris values P, PA, B0 and L0.
					Heliofunctions.CalcLatLongRho(Distance.X1,  Distance.Y1, Distance.X2, Distance.Y2,
						DiskOrientation1.Checked,DiskOrientation2.Checked, DiskOrientation3.Checked,
						Flip, Mirror, HelioParams.P, HelioParams.PA,
						HelioParams.DiamMin, HelioParams.DiamSec, HelioParams.B0, HelioParams.L0,
						DiskDiameter,
						ref Distance.B1, ref Distance.L1, ref Distance.B2, ref Distance.L2, ref Distance.Rho12);
					if(GreatCircle1.Checked)
					{
						Distance.LengthDeg=Distance.Rho12;
						// Arc length is half of SolarRad times Rho12 in radians: a separation of
						// 10 degrees gives about 121,520 km.
						Distance.LengthKm=2.0*Math.PI*(SolarRad/2.0)*(Distance.Rho12/360.0);
						DisplayArc();
						DisplaySeparationParams();
					} 
					if(LongitudeArc1.Checked)
					{
						// For a longitude arc, both ends are moved to their mean latitude. The
						// longitude gap is folded to at most 180 degrees: L1 350 and L2 10 give
						// 340, which becomes 20.
						double AvgLat = (Distance.B1 + Distance.B2)/2.0;
						Distance.B1    = AvgLat;
						Distance.B2    = AvgLat;
						// Ho hum. Problem at the wrap-around limb.
						Distance.LengthDeg = Math.Abs(Distance.L1-Distance.L2);
						if(Distance.LengthDeg > 180.0)
						{
							Distance.LengthDeg = 360.0 - Distance.LengthDeg;
						}
						// Length of segment at AvgLat.
						Distance.LengthKm   = 2.0*Math.PI*(SolarRad/2.0)*(Distance.LengthDeg/360.0)*Math.Cos(AvgLat*Math.PI/180.0);
						// The km length just computed is the equatorial length scaled by cos of
						// the mean latitude: 20 degrees at latitude 60 gives about 121,520 km.
						DisplayLongArc();
						DisplaySeparationParams();
					}
				}
				else
				{
					// When the first point is off the disk, a straight sky-plane distance is
					// measured. A second point on the disk is moved to the limb along the ray from
					// the centre through the first point.
					Arc1.Checked = false;
					Arc2.Checked = true;
					double radfrac;
					if(Distance.P2Inside)
					{
						// radfrac sits just under 1 and rises with disk size. For example,
						// DiskDiameter 250 places the moved point at 0.997 of the radius.
						if(DiskDiameter <150) radfrac = 0.995;
						else if(DiskDiameter < 200) radfrac = 0.996;
						else if(DiskDiameter < 300) radfrac = 0.997;
						else if(DiskDiameter < 400) radfrac = 0.998;
						else radfrac = 0.999;

						double rot2;
						// rot2 is the direction of the first point in degrees. When X1 is 0, Atan2
						// is skipped: Y1 above 0 gives 90, and any other Y1, including 0, gives
						// 270.
						if(Distance.X1 != 0)
						{
							rot2= Math.Atan2(Distance.Y1, Distance.X1)*57.29577951308232;
						}
						else 
						{
							if(Distance.Y1 > 0)
							{
								rot2 = 90.0;
							}
							else
							{
								rot2 = 270.0;
							}
						}
						Distance.X2 = radfrac*DiskDiameter/2.0*Math.Cos(rot2*Math.PI/180.0);
						Distance.Y2 = radfrac*DiskDiameter/2.0*Math.Sin(rot2*Math.PI/180.0);
						// Latitude and longitude are taken at 0.9999 of the radius whatever
						// radfrac is. So B2 and L2 describe a point just inside the limb, while X2
						// and Y2 stay at radfrac.
						Heliofunctions.CalcLatLong2(.9999 * Distance.X2/radfrac, .9999 * Distance.Y2/radfrac,
							DiskOrientation1.Checked, DiskOrientation2.Checked, DiskOrientation3.Checked,
							Flip, Mirror, HelioParams.P,HelioParams.PA,
							HelioParams.DiamMin, HelioParams.DiamSec, HelioParams.B0, HelioParams.L0,
							DiskDiameter, ref Distance.B2, ref Distance.L2);
					}
					else
					{
						Distance.X2 = xmouse;
						Distance.Y2 = ymouse;
					}
					// DiskDiameter units span SunAngRad degrees, so dividing converts the distance
					// to degrees. LengthKm is the distance as a fraction of the disk diameter
					// times SolarRad: half a diameter gives SunAngRad/2 degrees and about 696,265
					// km.
					Distance.LengthDeg = Math.Sqrt((Distance.X1-Distance.X2)*(Distance.X1-Distance.X2) +
						(Distance.Y1-Distance.Y2)*(Distance.Y1-Distance.Y2));
					Distance.LengthDeg = Distance.LengthDeg*SunAngRad/DiskDiameter;
					Distance.LengthKm = Distance.LengthDeg/SunAngRad*SolarRad;
					DisplayArc();
					DisplaySeparationParams();
				}
			}
		}
		// Add text to logfile.
		if (e.Button == MouseButtons.Left && Control.ModifierKeys == Keys.Control  && Control.ModifierKeys != Keys.Shift)
		{
			// Ctrl must be the only modifier held, because ModifierKeys is compared for equality;
			// Ctrl+Shift does not log.
			addToLogfileToolStripMenuItem_Click(sender, e);
		}
		if(SolarRegionSummary1.Checked)
		{
			DisplaySRS();
		}
	}

	/// <summary>
	/// Click handler for pictureBox2. It does the same coordinate and distance work as pictureBox1,
	/// but maps pixels using the disk centre and radius in dInput. It also handles right-button
	/// rectangle selection and deletion for area measurement.
	/// </summary>
	private void pictureBox2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
	{

		// Any click here makes pictureBox2 the visible view, which selects the Image1 redraw
		// branch in YCoordBox_TextChanged.
		pictureBox1.Visible = false;
		pictureBox2.Visible = true;
		double DRegX0 = dInput.X0;
		double DRegY0 = dInput.Y0;
		double DRegrad = dInput.R;
		// Only react to clicks inside the diaplayed disk.
		double d2 = 2.0 * (DiskDiameter/2.0);
		// A point DRegrad pixels from the centre maps to DiskDiameter/2, after a half pixel is
		// subtracted. Example: X0 300, R 250, DiskDiameter 400 and e.X 425.5 give 400*125/500 =
		// 100.
		double xmouse = d2 * (e.X-DRegX0-0.5)/(2.0*DRegrad);
		double ymouse =  -1.0*d2 * (e.Y-DRegY0-0.5)/(2.0*DRegrad);
		double R2 = 2.0 * Math.Sqrt(xmouse*xmouse + ymouse*ymouse);
		
		if (e.Button == MouseButtons.Left && Control.ModifierKeys != Keys.Shift)
		{
			Arc1.Checked = false;
			Arc2.Checked = false;
			if(R2 <= DiskDiameter)
			{
				//	Adjust x and y to right sign before using Math.ceiling(). Floor really.
				if ( xmouse >= 0)
				{
					xmouse =(double)Math.Floor(xmouse*100.0+0.5)/(100.0);
				}
				else
				{
					xmouse = -1.0*xmouse;
					xmouse =(double)Math.Floor(xmouse*100.0+0.5)/(100.0);
					xmouse = -1.0*xmouse;
				}
				if ( ymouse >= 0)
				{
					ymouse = (double)Math.Floor(ymouse*100.0+0.5)/(100.0);
				}
				else
				{
					ymouse = -1.0*ymouse;
					ymouse = (double)Math.Floor(ymouse*100.0+0.5)/(100.0);
					ymouse = -1.0*ymouse;
				}
				XCoordBox.Text = Convert.ToString(xmouse);
				YCoordBox.Text = Convert.ToString(ymouse);
				if(Arc1.Checked && !Distance.SecondClick)
				{
					Distance.SpotMiddle = false;
					DisplayArc1();
					if(SpotInMiddle1.Checked) Distance.SpotMiddle = true;
				}
			}
		}

		//	Solar circumference / 360 = 2R*PI/360 where R is the solar radius in Kms. 
		double SunAngRad = (HelioParams.DiamMin +HelioParams.DiamSec/(60.0))/60.0;

		double SolarRad = 1.39253e6; // In KM
		// The same two-click measurement as pictureBox1 runs here, drawing with the Image1
		// routines.
		if (e.Button == MouseButtons.Left && Control.ModifierKeys == Keys.Shift)
		{
			if(!Distance.SecondClick)	// Mouse Click 1 
			{
				if(Arc1.Checked || Arc2.Checked)
				{
					DisplayImage1LatLong();
					DisplaySunspot1();
				}
				if(R2 <= DiskDiameter)
				{
					Distance.P1Inside = true;
				}
				else
				{
					Distance.P1Inside = false;
				}
				Distance.SecondClick = true;
				Distance.X1 = xmouse;
				Distance.Y1 = ymouse;
			}
			else						// Mouse Click 2
			{
				if(R2 <= DiskDiameter)
				{
					Distance.P2Inside = true;
				} 
				else
				{
					Distance.P2Inside = false;
				}
				Distance.SecondClick = false;
				if(Distance.P1Inside)  //Great Circle
				{
					Arc1.Checked = true;
					Arc2.Checked = false;
					if(Distance.P2Inside)
					{
						Distance.X2 = xmouse;
						Distance.Y2 = ymouse;
					} 
					else
					{
						Heliofunctions.CalcPositionOnLimb(xmouse, ymouse, DiskDiameter, Distance.X1,  Distance.Y1,
							ref Distance.X2, ref Distance.Y2);
					}
					Heliofunctions.CalcLatLongRho(Distance.X1,  Distance.Y1, Distance.X2, Distance.Y2,
						DiskOrientation1.Checked,DiskOrientation2.Checked, DiskOrientation3.Checked,
						Flip, Mirror, HelioParams.P, HelioParams.PA,
						HelioParams.DiamMin, HelioParams.DiamSec, HelioParams.B0, HelioParams.L0,
						DiskDiameter,
						ref Distance.B1, ref Distance.L1, ref Distance.B2, ref Distance.L2, ref Distance.Rho12);
					if(GreatCircle1.Checked)
					{
						Distance.LengthDeg=Distance.Rho12;
						Distance.LengthKm=2.0*Math.PI*(SolarRad/2.0)*(Distance.Rho12/360.0);
						DisplayArc1();
						DisplaySeparationParams();
					} 
					if(LongitudeArc1.Checked)
					{
						double AvgLat = (Distance.B1 + Distance.B2)/2.0;
						Distance.B1    = AvgLat;
						Distance.B2    = AvgLat;
						// Ho hum. Problem at the wrap-around limb.
						Distance.LengthDeg = Math.Abs(Distance.L1-Distance.L2);
						if(Distance.LengthDeg > 180.0)
						{
							Distance.LengthDeg = 360.0 - Distance.LengthDeg;
						}
						// Length of segment at AvgLat.
						Distance.LengthKm   = 2.0*Math.PI*(SolarRad/2.0)*(Distance.LengthDeg/360.0)*Math.Cos(AvgLat*Math.PI/180.0);
						DisplayLongArc1();
						DisplaySeparationParams();
					}
				}
				else
				{
					Arc1.Checked = false;
					Arc2.Checked = true;
					double radfrac;
					if(Distance.P2Inside)
					{
						// Below a diameter of 200 this table uses smaller fractions than
						// pictureBox1: 0.99 and 0.992.
						if(DiskDiameter <150) radfrac = 0.99;
						else if(DiskDiameter < 200) radfrac = 0.992;
						else if(DiskDiameter < 300) radfrac = 0.997;
						else if(DiskDiameter < 400) radfrac = 0.998;
						else radfrac = 0.999;

						double rot2;
						if(Distance.X1 != 0)
						{
							rot2= Math.Atan2(Distance.Y1, Distance.X1)*57.29577951308232;
						}
						else 
						{
							if(Distance.Y1 > 0)
							{
								rot2 = 90.0;
							}
							else
							{
								rot2 = 270.0;
							}
						}
						Distance.X2 = radfrac*DiskDiameter/2.0*Math.Cos(rot2*Math.PI/180.0);
						Distance.Y2 = radfrac*DiskDiameter/2.0*Math.Sin(rot2*Math.PI/180.0);
						Heliofunctions.CalcLatLong2(.9999 * Distance.X2/radfrac, .9999 * Distance.Y2/radfrac,
							DiskOrientation1.Checked, DiskOrientation2.Checked, DiskOrientation3.Checked,
							Flip, Mirror, HelioParams.P,HelioParams.PA,
							HelioParams.DiamMin, HelioParams.DiamSec, HelioParams.B0, HelioParams.L0,
							DiskDiameter, ref Distance.B2, ref Distance.L2);
					}
					else
					{
						Distance.X2 = xmouse;
						Distance.Y2 = ymouse;
					}
					Distance.LengthDeg = Math.Sqrt((Distance.X1-Distance.X2)*(Distance.X1-Distance.X2) +
						(Distance.Y1-Distance.Y2)*(Distance.Y1-Distance.Y2));
					Distance.LengthDeg = Distance.LengthDeg*SunAngRad/DiskDiameter;
					Distance.LengthKm = Distance.LengthDeg/SunAngRad*SolarRad;
					DisplayArc1();
					DisplaySeparationParams();
				}
			}
		}

		//Right-Click-Drag selector
		if (e.Button == MouseButtons.Right && Control.ModifierKeys!= Keys.Shift)
		{
			// Right-drag without Shift starts a rectangle. pictureBox2_MouseUp completes it and
			// recomputes the areas.
			RectStartPoint = e.Location;
			pictureBox2.Invalidate();
		}

		else if (e.Button == MouseButtons.Right && Control.ModifierKeys == Keys.Shift)
		{
			int clickX = e.Location.X;
			int clickY = e.Location.Y;
			// Shift+right click deletes every stored rectangle that contains the click strictly
			// inside its edges. A deleted rectangle is zeroed in place and countRect is unchanged,
			// so it adds no pixels to the recount.
			for(int j=0; j<countRect; j++)
			{
				if((clickX > RectF[j].X) && (clickX < RectF[j].X+RectF[j].Width) && (clickY > RectF[j].Y) && (clickY < RectF[j].Y+RectF[j].Height)) //Check if click is on the rectangle
				{
					RectF[j].X = 0; //Then delete rectangle
					RectF[j].Y = 0;
					RectF[j].Width = 0;
					RectF[j].Height = 0;
				};
			}
			
			// The areas are recounted over the remaining rectangles with the same calculation as
			// pictureBox2_MouseUp, so the boxes reflect the deletion.
			int npixels = 0;
			int npixelsAngle=0;
			double meanAngle = 0.0;
			double totalAngle = 0.0;
			double totalAreaInFront = 0.0, totalAreaRatioFront = 0.0;
			// Character 176 is the degree sign appended to the mean angle text.
			char sep = (char)176;
			for(int rr = 0; rr < countRect; rr++)
			{
				for(int i=(int)RectF[rr].Left; i<(int)RectF[rr].Right; i++)
				{
					for(int j = (int)RectF[rr].Top; j<(int)RectF[rr].Bottom; j++)
					{
						Color pixel = image1Bitmap.GetPixel(i,j);
						int R = pixel.R, G = pixel.G, B = pixel.B;
				
						// Only exact pure red or pure green pixels are counted; any other shade is
						// ignored.
						if((R==255 && G==0 && B==0) || (R==0 && G==255 && B==0))
						{
							npixels = npixels + 1;
							double dx = DRegX0-i;
							double dy = DRegY0-j;
							double dpix, dpix1;
							// dpix is the pixel's sky-plane distance from the disk centre in
							// degrees, and dpix1 is that distance as a fraction of the radius.
							// Only pixels at most one radius out contribute.
							dpix=SunAngRad *Math.Sqrt(dx*dx+dy*dy)/(2.0*DRegrad);
							dpix1=2.0*dpix/SunAngRad ;
							if(!((dpix1 >1) || (dpix1 <-1)))
							{
								// The angle from the disk centre is asin of the radius fraction
								// minus dpix. A pixel halfway out gives 30 degrees less a small
								// dpix.
								dpix1=57.29577951308232*Math.Asin(dpix1)-dpix;
                                
								totalAngle = totalAngle+dpix1;
								npixelsAngle = npixelsAngle +1;
								// sutot is one pixel as millionths of the disk area. sutot2 is one
								// pixel as millionths of the hemisphere, divided by cos of the
								// angle to undo foreshortening. With a 400-pixel radius, each
								// pixel adds about 1.99 in front, and 0.995 deprojected at the
								// centre or about 1.99 at 60 degrees.
								double sutot = 1.0e6/(Math.PI*DRegrad*DRegrad); // Solar disk area in solar radius
                                double sutot2 = 1.0e6/(2.0*Math.PI*DRegrad*DRegrad);
								sutot2 = sutot2/Math.Cos(dpix1*Math.PI/180.0);
								totalAreaInFront = totalAreaInFront+sutot;
								totalAreaRatioFront = totalAreaRatioFront+sutot2;
							}
						}
					};
				};
            };
			// totalAreaInFront/(2*totalAreaRatioFront) equals the pixel count divided by the sum
			// of 1/cos, so a single pixel yields its own angle. With no counted pixels this is
			// 0/0, and meanAngle and Area2 become NaN.
			meanAngle = 57.29577951308232 *Math.Acos(totalAreaInFront/(2.0*totalAreaRatioFront));
			// With PrecisionAreaStatus 1, areas round to the nearest 10 (137.4 becomes 140);
			// otherwise they round to the nearest integer (137).
			if(PrecisionAreaStatus == 1) //Area  Area.Decimal Precision Button Status
			{
				totalAreaRatioFront = (int)(10.0 * Math.Floor(totalAreaRatioFront/10.0 +0.5)); // area de-projected
				totalAreaInFront = (int)(10.0 * Math.Floor(totalAreaInFront/10.0 + 0.5));
			}
			else
			{
				totalAreaRatioFront = (int)Math.Floor(totalAreaRatioFront + 0.5);
				totalAreaInFront = (int)Math.Floor(totalAreaInFront + 0.5);
			}
			if(AreaType2)
			{
				// Leading spaces depend on magnitude, and Left moves by half the text length,
				// truncated: "    7" has length 5 and gives Left 204.
				if(totalAreaRatioFront < 10)
				{
					AreaBox1.Text = "    " + Convert.ToString(totalAreaRatioFront);
					AreaBox1.Left = (int)(207 - AreaBox1.Text.Length/2.0);
				}
				else if(totalAreaRatioFront < 100)
				{
					AreaBox1.Text = "  " + Convert.ToString(totalAreaRatioFront);
					AreaBox1.Left = (int)(207 - AreaBox1.Text.Length/2.0);
				}
				else if(totalAreaRatioFront < 1000)
				{
					AreaBox1.Text = " " + Convert.ToString(totalAreaRatioFront);
					AreaBox1.Left = (int)(207 - AreaBox1.Text.Length/2.0);
				}
				else 
				{
					AreaBox1.Text = Convert.ToString(totalAreaRatioFront);
					AreaBox1.Left = (int)(207 - AreaBox1.Text.Length/2.0);
				}

				// In pjmdrawing mode the text turns red when the mean angle is at least 60. A NaN
				// angle fails that test and stays black.
				if(pjmdrawing)
				{
					if(meanAngle >= 60.0)
					{
						AreaBox1.ForeColor = Color.FromArgb(255, 0, 0);
					}
					else
					{
						AreaBox1.ForeColor = Color.FromArgb(0, 0, 0);
					}
				}
				else
				{
					AreaBox1.ForeColor = Color.FromArgb(0, 0, 0);
				}
			}
			else
			{
				// In this mode three boxes are shown: projected area, mean angle, and deprojected
				// area. AreaType2 shows only the deprojected area in AreaBox1.
				if(totalAreaInFront < 10)
				{
					AreaBox1.Text = "    " + Convert.ToString(totalAreaInFront);
					AreaBox1.Left = (int)(155 - AreaBox1.Text.Length/2.0);
				}
				else if(totalAreaInFront < 100)
				{
					AreaBox1.Text = "  " + Convert.ToString(totalAreaInFront);
					AreaBox1.Left = (int)(155 - AreaBox1.Text.Length/2.0);
				}
				else if(totalAreaInFront < 1000)
				{
					AreaBox1.Text = " " + Convert.ToString(totalAreaInFront);
					AreaBox1.Left = (int)(155 - AreaBox1.Text.Length/2.0);
				}
				else 
				{
					AreaBox1.Text = Convert.ToString(totalAreaInFront);
					AreaBox1.Left = (int)(155 - AreaBox1.Text.Length/2.0);
				}
				// The test is on the rounded area, so an area below 0.5, or below 5 with the
				// precision setting, also shows 0.0°.
				if(totalAreaInFront == 0)
				{
					AreaBox2.Text = "0.0" +  sep.ToString();
				}
				else
				{
					AreaBox2.Text = string.Format(CultureInfo.InvariantCulture, "{0:0.0}", meanAngle) + sep.ToString();
				}
				AreaBox2.Left = (int)(202-AreaBox2.Text.Length/2.0); 
				if(totalAreaRatioFront < 10)
				{
					AreaBox3.Text = "    " + Convert.ToString(totalAreaRatioFront);
					AreaBox3.Left = (int)(247 - AreaBox3.Text.Length/2.0);
				}
				else if(totalAreaRatioFront < 100)
				{
					AreaBox3.Text = "  " + Convert.ToString(totalAreaRatioFront);
					AreaBox3.Left = (int)(247 - AreaBox3.Text.Length/2.0);
				}
				else if(totalAreaRatioFront < 1000)
				{
					AreaBox3.Text = " " + Convert.ToString(totalAreaRatioFront);
					AreaBox3.Left = (int)(247 - AreaBox3.Text.Length/2.0);
				}
				else 
				{
					AreaBox3.Text = Convert.ToString(totalAreaRatioFront);
					AreaBox3.Left = (int)(247 - AreaBox3.Text.Length/2.0);
				}
			}
			// For later use
			SunspotCoord.Area1 = totalAreaRatioFront;
			// Area2 keeps the unrounded mean angle, while Area1 and Area3 receive the rounded
			// areas.
			SunspotCoord.Area2 = meanAngle;
			SunspotCoord.Area3 = totalAreaInFront;
			// The colours of all three boxes are set again here, whichever display mode was used
			// above.
			if(pjmdrawing)
			{
				if(meanAngle >=60.0)
				{
					AreaBox1.ForeColor = Color.FromArgb(255, 0, 0);
					AreaBox2.ForeColor = Color.FromArgb(255, 0, 0);
					AreaBox3.ForeColor = Color.FromArgb(255, 0, 0);
				}
				else
				{
					AreaBox1.ForeColor = Color.FromArgb(0, 0, 0);
					AreaBox2.ForeColor = Color.FromArgb(0, 0, 0);
					AreaBox3.ForeColor = Color.FromArgb(0, 0, 0);
				}
			}
			else
			{
				AreaBox1.ForeColor = Color.FromArgb(0, 0, 0);
				AreaBox2.ForeColor = Color.FromArgb(0, 0, 0);
				AreaBox3.ForeColor = Color.FromArgb(0, 0, 0);
			}
			// Repainting removes deleted rectangles from the picture.
			pictureBox2.Invalidate();
		}

		// Add text to logfile. Same as for pictureBox1, but this one is the left-mouse click
		if (e.Button == MouseButtons.Left && Control.ModifierKeys == Keys.Control && Control.ModifierKeys != Keys.Shift)
		{
			addToLogfileToolStripMenuItem_Click(sender, e);
		}
		if(SolarRegionSummary1.Checked)
		{
			DisplaySRS();
		}


	}
	
		/// <summary>
		/// Finishes a right-drag without Shift. It stores the rectangle and recomputes the areas
		/// over every stored rectangle.
		/// </summary>
		private void pictureBox2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			char sep = (char)176;	// (char) 0176		// ASCII 176 is "°"
			pictureBox1.Visible = false;
			if (e.Button == MouseButtons.Right && Control.ModifierKeys != Keys.Shift)
			{
				System.Drawing.Point tempEndPoint = e.Location;
				// Min and Abs give a positive size whichever direction the drag went.
				Rect.Location = new Point(Math.Min(RectStartPoint.X, tempEndPoint.X), Math.Min(RectStartPoint.Y, tempEndPoint.Y));
				Rect.Size = new Size(Math.Abs(RectStartPoint.X - tempEndPoint.X), Math.Abs(RectStartPoint.Y - tempEndPoint.Y));
				// A drag may end outside the picture, so the box is cut to the image.
				Rect.Intersect(new Rectangle(Point.Empty, image1Bitmap.Size));
				// New rectangles are appended at countRect. A pixel inside two overlapping
				// rectangles is counted once for each.
				RectF[countRect] = Rect;
				countRect++;
				Pen mypen = new Pen(Color.Blue);

				int npixels = 0;
				int npixelsAngle=0;
				double meanAngle = 0.0;
				double totalAngle = 0.0;
				double totalAreaInFront = 0.0, totalAreaRatioFront = 0.0;
				double DRegX0 = dInput.X0;
				double DRegY0 = dInput.Y0;
				double DRegrad = dInput.R;
				double SunAngRad = (HelioParams.DiamMin +HelioParams.DiamSec/(60.0))/60.0;
				// This is the same area and angle calculation as the Shift+right deletion in
				// pictureBox2_MouseDown; the two must stay in step.
				for(int rr = 0; rr < countRect; rr++)
				{
				for(int i=(int)RectF[rr].Left; i<(int)RectF[rr].Right; i++)
				{
					for(int j = (int)RectF[rr].Top; j<(int)RectF[rr].Bottom; j++)
					{
						Color pixel = image1Bitmap.GetPixel(i,j);
						int R = pixel.R, G = pixel.G, B = pixel.B;
				
						if((R==255 && G==0 && B==0) || (R==0 && G==255 && B==0))
						{
							npixels = npixels + 1;
							double dx = DRegX0-i;
							double dy = DRegY0-j;
							double dpix, dpix1;
							dpix=SunAngRad *Math.Sqrt(dx*dx+dy*dy)/(2.0*DRegrad);
							dpix1=2.0*dpix/SunAngRad ;
							if(!((dpix1 >1) || (dpix1 <-1)))
							{
								dpix1=57.29577951308232*Math.Asin(dpix1)-dpix;
								totalAngle = totalAngle+dpix1;
								npixelsAngle = npixelsAngle +1;
								double sutot = 1.0e6/(Math.PI*DRegrad*DRegrad); // Solar disk area in solar radius
								double sutot2 = 1.0e6/(2.0*Math.PI*DRegrad*DRegrad);
								sutot2 = sutot2/Math.Cos(dpix1*Math.PI/180.0);
								totalAreaInFront = totalAreaInFront+sutot;
								totalAreaRatioFront = totalAreaRatioFront+sutot2;
							}
						}
					};
				};
				};
				meanAngle = 57.29577951308232 *Math.Acos(totalAreaInFront/(2.0*totalAreaRatioFront));
				if(PrecisionAreaStatus == 1) //Area  Area.Decimal Precision Button Status
				{
					totalAreaRatioFront = (int)(10.0 * Math.Floor(totalAreaRatioFront/10.0 +0.5)); // area de-projected
					totalAreaInFront = (int)(10.0 * Math.Floor(totalAreaInFront/10.0 + 0.5));
				}
				else
				{
					totalAreaRatioFront = (int)Math.Floor(totalAreaRatioFront + 0.5);
					totalAreaInFront = (int)Math.Floor(totalAreaInFront + 0.5);
				}
				if(AreaType2)
				{
					if(totalAreaRatioFront < 10)
					{
						AreaBox1.Text = "    " + Convert.ToString(totalAreaRatioFront);
						AreaBox1.Left = (int)(207 - AreaBox1.Text.Length/2.0);
					}
					else if(totalAreaRatioFront < 100)
					{
						AreaBox1.Text = "  " + Convert.ToString(totalAreaRatioFront);
						AreaBox1.Left = (int)(207 - AreaBox1.Text.Length/2.0);
					}
					else if(totalAreaRatioFront < 1000)
					{
						AreaBox1.Text = " " + Convert.ToString(totalAreaRatioFront);
						AreaBox1.Left = (int)(207 - AreaBox1.Text.Length/2.0);
					}
					else 
					{
						AreaBox1.Text = Convert.ToString(totalAreaRatioFront);
						AreaBox1.Left = (int)(207 - AreaBox1.Text.Length/2.0);
					}
					if(pjmdrawing)
					{
						if(meanAngle >= 60.0)
						{
							AreaBox1.ForeColor = Color.FromArgb(255, 0, 0);
						}
						else
						{
							AreaBox1.ForeColor = Color.FromArgb(0, 0, 0);
						}
					}
					else
					{
						AreaBox1.ForeColor = Color.FromArgb(0, 0, 0);
					}
				}
				else
				{
					if(totalAreaInFront < 10)
					{
						AreaBox1.Text = "    " + Convert.ToString(totalAreaInFront);
						AreaBox1.Left = (int)(155 - AreaBox1.Text.Length/2.0);
					}
					else if(totalAreaInFront < 100)
					{
						AreaBox1.Text = "  " + Convert.ToString(totalAreaInFront);
						AreaBox1.Left = (int)(155 - AreaBox1.Text.Length/2.0);
					}
					else if(totalAreaInFront < 1000)
					{
						AreaBox1.Text = " " + Convert.ToString(totalAreaInFront);
						AreaBox1.Left = (int)(155 - AreaBox1.Text.Length/2.0);
					}
					else 
					{
						AreaBox1.Text = Convert.ToString(totalAreaInFront);
						AreaBox1.Left = (int)(155 - AreaBox1.Text.Length/2.0);
					}
					if(totalAreaInFront == 0)
					{
						AreaBox2.Text = "0.0" +  sep.ToString();
					}
					else
					{
						AreaBox2.Text = string.Format(CultureInfo.InvariantCulture, "{0:0.0}", meanAngle) + sep.ToString();
					}
					AreaBox2.Left = (int)(202-AreaBox2.Text.Length/2.0); 
					if(totalAreaRatioFront < 10)
					{
						AreaBox3.Text = "    " + Convert.ToString(totalAreaRatioFront);
						AreaBox3.Left = (int)(247 - AreaBox3.Text.Length/2.0);
					}
					else if(totalAreaRatioFront < 100)
					{
						AreaBox3.Text = "  " + Convert.ToString(totalAreaRatioFront);
						AreaBox3.Left = (int)(247 - AreaBox3.Text.Length/2.0);
					}
					else if(totalAreaRatioFront < 1000)
					{
						AreaBox3.Text = " " + Convert.ToString(totalAreaRatioFront);
						AreaBox3.Left = (int)(247 - AreaBox3.Text.Length/2.0);
					}
					else 
					{
						AreaBox3.Text = Convert.ToString(totalAreaRatioFront);
						AreaBox3.Left = (int)(247 - AreaBox3.Text.Length/2.0);
					}
				}
				// For later use
				SunspotCoord.Area1 = totalAreaRatioFront;
				SunspotCoord.Area2 = meanAngle;
				SunspotCoord.Area3 = totalAreaInFront;
				if(pjmdrawing)
				{
					if(meanAngle >=60.0)
					{
						AreaBox1.ForeColor = Color.FromArgb(255, 0, 0);
						AreaBox2.ForeColor = Color.FromArgb(255, 0, 0);
						AreaBox3.ForeColor = Color.FromArgb(255, 0, 0);
					}
					else
					{
						AreaBox1.ForeColor = Color.FromArgb(0, 0, 0);
						AreaBox2.ForeColor = Color.FromArgb(0, 0, 0);
						AreaBox3.ForeColor = Color.FromArgb(0, 0, 0);
					}
				}
				else
				{
					AreaBox1.ForeColor = Color.FromArgb(0, 0, 0);
					AreaBox2.ForeColor = Color.FromArgb(0, 0, 0);
					AreaBox3.ForeColor = Color.FromArgb(0, 0, 0);
				}
				// Repainting draws the new rectangle through pictureBox2_Paint.
				pictureBox2.Invalidate();
				mypen.Dispose();
			}
		}

	/// <summary>
	/// When an image is loaded, draws every entry of RectF in blue on top of it, including the
	/// zeroed entries left by deletion.
	/// </summary>
	private void pictureBox2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
	{
		if(pictureBox2.Image != null)
		{
			Pen mypen = new Pen(Color.Blue);
			e.Graphics.DrawRectangles(mypen, RectF);
			mypen.Dispose();
		}
	}
	// ---------------------------------------------------------
}
}
