/*
 * Turns a point picked on the solar disk into heliographic coordinates and fills the read-out
 * labels, and draws spot markers on the disk images. CalcLatLong combines
 * SunspotCoord.XCoord/YCoord with HelioParams and the orientation, Flip and Mirror settings, and
 * writes Lat, Long, Rho, Theta and CRotation back into SunspotCoord. On a point off the disk it
 * writes -999 to all of them. DisplayLatLong and CalcDisplayArea read those fields, so they show
 * whatever the last CalcLatLong stored. Numbers are rounded half up with Math.Floor(x*k+0.5)/k and
 * padded with leading spaces, and each label's Left is placed from its character count.
 */
using System;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace HelioViewer
{
	public partial class Form1: Form
	{
		/// <summary>
		/// Precision status 1 selects one decimal for the angles and whole seconds for the
		/// diameter; any other value selects two decimals and tenths of a second. Each label is
		/// then widened to its measured text plus 3 pixels.
		/// </summary>
		private void DisplaySolarParams()
		{
			// display the solar P-angle and B0-angle
			if (PrecisionBLPStatus == 1)
			{
				// Rounds half up to one decimal, and halves always go toward +infinity: 7.25 gives
				// Floor(73)/10 = 7.3, and -3.25 gives Floor(-32)/10 = -3.2.
				double B0 = (Math.Floor(HelioParams.B0 * 10 + 0.5))/10;
				if (B0 >= 0)
					B0Label.Text = "+" + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", B0) + '°';
				else
					B0Label.Text = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", B0) + '°';

				double L0 = (Math.Floor(HelioParams.L0 * 10 + 0.5))/10;
				// L0 is a longitude, so a value such as 359.96 that rounds up to 360.0 is shown as
				// 0.0.
				if (L0 == 360)
					L0 = 0 ;

				// Fewer integer digits get more leading spaces, so the decimal points of
				// successive values stay roughly in line.
				if (L0 >= 100)
					L0Label.Text = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", L0) + '°';
				else if (L0 >= 10)
					L0Label.Text = "   " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", L0) + '°';
				else
					L0Label.Text = "     " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", L0) + '°';

				double P = (Math.Floor(HelioParams.P * 10 + 0.5))/10;
				if (P >= 0)
				{
					if (P >= 10)
						PLabel.Text = " +" + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", P) + '°';
					else
						PLabel.Text = "   +" + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", P) + '°';
				}
				else
				{
					if (P <= -10)
						PLabel.Text = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", P) + '°';
					else
						PLabel.Text = "    " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", P) + '°';
				}

				// The centre is offset by half the character count, not by a pixel width, so the
				// shift is small. "+1.2°" has 5 characters, so Left = 30 - 5/2 = 28 under integer
				// division.
				B0Label.Left = 30 - B0Label.Text.Length / 2;
				L0Label.Left = 86 - L0Label.Text.Length / 2;
				PLabel.Left = 142 - PLabel.Text.Length / 2;

				// Widths are measured with the form's font, so they follow the actual text rather
				// than its character count.
				Size size = TextRenderer.MeasureText(B0Label.Text, this.Font);

				B0Label.Width = size.Width + 3;
				size = TextRenderer.MeasureText(L0Label.Text, this.Font);
				L0Label.Width = size.Width + 3;
				size = TextRenderer.MeasureText(PLabel.Text, this.Font);
				PLabel.Width = size.Width + 3;
			}
			else
			{
				// Two-decimal layout with the same padding rules, one space narrower; the label
				// centres move 2 pixels left to match.
				double B0 = (Math.Floor(HelioParams.B0 * 100 + 0.5))/100;
				if (B0 >= 0)
					B0Label.Text = "+" + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", B0) + '°';
				else
					B0Label.Text = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", B0) + '°';

				double L0 = (Math.Floor(HelioParams.L0 * 100 + 0.5))/100;
				if (L0 == 360)
					L0 = 0;
				if (L0 >= 100)
					L0Label.Text = string.Format(CultureInfo.InvariantCulture, "{0:0.00}", L0) + '°';
				else if (L0 >= 10)
					L0Label.Text = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", L0) + '°';
				else
					L0Label.Text = "    " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", L0) + '°';

				double P = (Math.Floor(HelioParams.P * 100 + 0.5))/100;
				if (P >= 0)
				{
					if (P >= 10)
						PLabel.Text = "+" + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", P) + '°';
					else
						PLabel.Text = "  +" + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", P) + '°';
				}
				else
				{
					if (P <= -10)
						PLabel.Text = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", P) + '°';
					else
						PLabel.Text = "   " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", P) + '°';
				}

				B0Label.Left = 28 - B0Label.Text.Length / 2;
				L0Label.Left = 84 - L0Label.Text.Length / 2;
				PLabel.Left = 140 - PLabel.Text.Length / 2;

				Size size = TextRenderer.MeasureText(B0Label.Text, this.Font);

				B0Label.Width = size.Width + 3;
				size = TextRenderer.MeasureText(L0Label.Text, this.Font);
				L0Label.Width = size.Width + 3;
				size = TextRenderer.MeasureText(PLabel.Text, this.Font);
				PLabel.Width = size.Width + 3;
			}

			// display angular diameter of the Sun
			if (PrecisionDiaStatus == 1)
			{
				// DiamMin holds whole arc minutes and the seconds are rounded to an integer.
				int Min = HelioParams.DiamMin;
				int Sec = (int)Math.Floor(HelioParams.DiamSec + 0.5);
				// Rounding can reach 60 seconds, which is carried into the minutes: 31' 59.6"
				// becomes 32' 00".
				if (Sec == 60)
				{
					Sec = 0;
					Min = HelioParams.DiamMin + 1;
				}

				// Seconds below 10 get a leading zero, so 5 shows as 05.
				if (Sec >= 10)
					DiamLabel.Text = "  " + Convert.ToString(Min) + "' " + Convert.ToString(Sec) + '"';
				else
					DiamLabel.Text = "  " + Convert.ToString(Min) + "' 0" + Convert.ToString(Sec) + '"';

				Size size = TextRenderer.MeasureText(DiamLabel.Text, this.Font);

				DiamLabel.Width = size.Width + 3;
			}
			else
			{
				int Min = HelioParams.DiamMin;
				// Tenths-of-a-second branch, with the same carry: 59.96 rounds to 60.0 and becomes
				// 0.0 with one more minute.
				double Sec = (Math.Floor(HelioParams.DiamSec * 10 + 0.5))/10;
				if (Sec == 60)
				{
					Sec = 0;
					Min = HelioParams.DiamMin + 1;
				}

				if (Sec >= 10)
					DiamLabel.Text = Convert.ToString(Min) + "' " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", Sec) + '"';
				else
					DiamLabel.Text = Convert.ToString(Min) + "' 0" + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", Sec) + '"';

				Size size = TextRenderer.MeasureText(DiamLabel.Text, this.Font);
				DiamLabel.Width = size.Width + 3;
			}

			// The Carrington rotation number is shown unrounded and unpadded.
			CRLabel.Text = Convert.ToString(HelioParams.CRotation);
			Size Fsize = TextRenderer.MeasureText(CRLabel.Text, this.Font);
			CRLabel.Width = Fsize.Width + 3;
		}

		/// <summary>
		/// Uses the angular diameter to turn a pixel offset from the disk centre into the
		/// heliocentric angle rho and the position angle theta. From these and B0 it applies
		/// spherical trigonometry to get latitude, and longitude measured from L0.
		/// </summary>
		private void CalcLatLong()
		{
			double betamu;
			double asinrho;
			double P1;
			double theta;
			double X;
			double Y;

			P1 = 0;

			// P1 is the angle added in the trig below. The first orientation uses the solar P
			// angle, the second uses 0, and the third uses P minus PA. If no option is checked, P1
			// stays 0.
			if (DiskOrientation1.Checked)
			{
				P1 = HelioParams.P;
			}
			else if (DiskOrientation2.Checked)
			{
				P1 = 0;
			}
			else if (DiskOrientation3.Checked)
			{
				P1 = -HelioParams.PA + HelioParams.P;
			}

			// Flip or Mirror values other than 1 negate that axis before any angle is computed.
			if (Flip == 1)
			{
				Y = SunspotCoord.YCoord;
			}
			else
			{
				Y = -1 * SunspotCoord.YCoord;
			}

			if (Mirror == 1)
			{
				X = SunspotCoord.XCoord;
			}
			else
			{
				X = -1 * SunspotCoord.XCoord;
			}

			// (DiamMin + DiamSec/60)/60 is the apparent diameter in degrees. Multiplied by
			// r/DiskDiameter, where r is the distance from the centre, it gives betamu, the
			// angular distance of the point from disk centre as seen from Earth.
			betamu = (HelioParams.DiamMin + HelioParams.DiamSec / 60) / 60 * Math.Sqrt(X * X + Y * Y) / DiskDiameter;
			// The diameter cancels out, leaving 2r/DiskDiameter: the distance as a fraction of the
			// disk radius. A point a quarter diameter out gives 0.5.
			asinrho = 2 * betamu / ((HelioParams.DiamMin + HelioParams.DiamSec / 60) / 60);

			// test if angle of the position of the point exceed 90degrees
			if (!(asinrho > 1) & !(asinrho < -1))
			{
				// rho = asin(fraction) - betamu, in degrees. For 0.5 and a 32' diameter, betamu =
				// 0.533*0.25 ≈ 0.13, so rho ≈ 30 - 0.13 = 29.87.
				asinrho = 180d / Math.PI * Math.Asin(asinrho) - betamu;
				SunspotCoord.Rho = asinrho;

				// calculate the angle from the y-axis to the point, clockwise
				if (X == 0 & Y == 0)
				{
					theta = 0;
				}
				else
				{
					// Atan2(X, Y) measures from the +Y axis toward +X: (1,0) gives 90, (0,-1)
					// gives 180 and (-1,0) gives -90, so theta lies in -180..180.
					theta = 180 / Math.PI * Math.Atan2(X, Y);
				}

				SunspotCoord.Theta = theta;

				// calculates the heliographic LAT and LONG
				SunspotCoord.Lat = 180 / Math.PI * Math.Asin(Math.Sin(HelioParams.B0 * Math.PI / 180) * Math.Cos(asinrho * Math.PI / 180) + Math.Cos(HelioParams.B0 * Math.PI / 180) * Math.Sin(asinrho * Math.PI / 180) * Math.Cos((P1 - theta) * Math.PI / 180));
				// At a pole cos(Lat) is zero and the longitude formula below would divide by it,
				// so the longitude is taken as L0.
				if (SunspotCoord.Lat == 90 | SunspotCoord.Lat == -90)
				{
					SunspotCoord.Long = HelioParams.L0;
				}
				else
				{
					// Asin limits the offset from L0 to ±90°. A single add or subtract of 360 then
					// brings the sum back into 0..360.
					SunspotCoord.Long = 180d / Math.PI * Math.Asin(Math.Sin(asinrho * Math.PI / 180) * Math.Sin((P1 - theta) * Math.PI / 180) / Math.Cos(SunspotCoord.Lat * Math.PI / 180)) + HelioParams.L0;

					// add or subtract 360 degrees to get the longitude into range 0-360 degrees
					if (SunspotCoord.Long < 0)
					{
						SunspotCoord.Long = SunspotCoord.Long + 360;
					}
					else if (SunspotCoord.Long > 360)
					{
						SunspotCoord.Long = SunspotCoord.Long - 360;
					}
				}

				// The point's rotation number differs from the current one when its longitude has
				// wrapped past 0/360. L0 = 350 and Long = 20 gives 330 > 180, so the number is one
				// less. L0 = 10 and Long = 340 gives -330 < -180, so it is one more.
				if (HelioParams.L0 >= 180)
				{
					if (HelioParams.L0 - SunspotCoord.Long > 180)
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
					if (HelioParams.L0 - SunspotCoord.Long < -180)
					{
						SunspotCoord.CRotation = HelioParams.CRotation + 1;
					}
					else
					{
						SunspotCoord.CRotation = HelioParams.CRotation;
					}
				}
			}
			else
			{
				// The -999 values mark a point off the disk. DisplayLatLong tests Long and
				// CRotation for them, and CalcDisplayArea tests Rho.
				SunspotCoord.Lat = -999;
				SunspotCoord.Long = -999;
				SunspotCoord.Rho = -999;
				SunspotCoord.Theta = -999;
				SunspotCoord.CRotation = -999;
			}
		}

		/// <summary>
		/// PrecisionLLStatus 1 shows whole degrees and any other value shows tenths. AreaType2
		/// chooses a second set of label centres.
		/// </summary>
		private void DisplayLatLong()
		{
			double dlat;
			double dlong;
			char ch = '°';

			// display latitude of the sunspot
			if (SunspotCoord.Long != -999)
			{
				if (PrecisionLLStatus == 1)
				{
					dlat = Math.Floor(SunspotCoord.Lat + 0.5);
					if (dlat >= 0)
					{
						if (dlat >= 10)
							LatBox1.Text = "+" + System.Convert.ToString(dlat) + ch;
						else
							LatBox1.Text = "  +" + System.Convert.ToString(dlat) + ch;
					}
					else
					{
						if (dlat <= -10)
							LatBox1.Text = " " + System.Convert.ToString(dlat) + ch;
						else
							LatBox1.Text = "   " + System.Convert.ToString(dlat) + ch;
					}

					if (AreaType2)
					{
						// Left is centred on the character count: "  +5°" has 5 characters, so
						// Left = 18 - Floor(2.5) = 16.
						LatBox1.Left = 37 - (int)Math.Floor(((double)LatBox1.Text.Length / 2));
					}
					else
					{
						LatBox1.Left = 18 - (int)Math.Floor(((double)LatBox1.Text.Length / 2));
					}
				}
				else
				{
					dlat = Math.Floor(SunspotCoord.Lat * 10 + 0.5) / 10;
					if (dlat >= 0)
					{
						if (dlat >= 10)
							LatBox1.Text = "+" + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", dlat) + ch;
						else
							LatBox1.Text = "  +" + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", dlat) + ch;
					}
					else
					{
						if (dlat <= -10)
							LatBox1.Text = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", dlat) + ch;
						else
							LatBox1.Text = "   " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", dlat) + ch;
					}

					if (AreaType2)
					{
						LatBox1.Left = 35 - (int)Math.Floor(((double)LatBox1.Text.Length / 2));
					}
					else
					{
						LatBox1.Left = 16 - (int)Math.Floor(((double)LatBox1.Text.Length / 2));
					}
				}
			}
			else
			{
				// A dash replaces the latitude when CalcLatLong found the point off the disk.
				LatBox1.Text = "    -";

				if (AreaType2)
				{
					LatBox1.Left = 37 - (int)Math.Floor(((double)LatBox1.Text.Length / 2));
				}
				else
				{
					LatBox1.Left = 18 - (int)Math.Floor(((double)LatBox1.Text.Length / 2));
				}
			}

			// display longitude of the sunspot
			if (SunspotCoord.Long != -999)
			{
				if (PrecisionLLStatus == 1)
				{
					dlong = Math.Floor(SunspotCoord.Long + 0.5);
					// A longitude of 359.6 rounds to 360 and is shown as 0.
					if (dlong == 360)
						dlong = 0;
					if (dlong >= 100)
						LongBox1.Text = System.Convert.ToString(dlong) + ch;
					else if (dlong >= 10)
						LongBox1.Text = "  " + System.Convert.ToString(dlong) + ch;
					else
						LongBox1.Text = "    " + System.Convert.ToString(dlong) + ch;

					if (AreaType2)
					{
						LongBox1.Left = 128 - (int)((double)LongBox1.Text.Length / 2);
					}
					else
					{
						LongBox1.Left = 91 - (int)((double)LongBox1.Text.Length / 2);
					}
				}
				else
				{
					dlong = Math.Floor(SunspotCoord.Long * 10 + 0.5) / 10;
					if (dlong == 360)
						dlong = 0;
					if (dlong >= 100)
						LongBox1.Text = string.Format(CultureInfo.InvariantCulture, "{0:0.0}", dlong) + ch;
					else if (dlong >= 10)
						LongBox1.Text = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", dlong) + ch;
					else
						LongBox1.Text = "   " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", dlong) + ch;

					if (AreaType2)
					{
						LongBox1.Left = 124 - (int)((double)LongBox1.Text.Length / 2);
					}
					else
					{
						LongBox1.Left = 87 - (int)((double)LongBox1.Text.Length / 2);
					}
				}
			}
			else
			{
				LongBox1.Text = "     -";

				if (AreaType2)
				{
					LongBox1.Left = 128 - (int)((double)LongBox1.Text.Length / 2);
				}
				else
				{
					LongBox1.Left = 91 - (int)((double)LongBox1.Text.Length / 2);
				}
			}

			// display carrington rotation number of the sunspot
			if (SunspotCoord.CRotation != -999)
			{
				CRBox1.Text = Convert.ToString(SunspotCoord.CRotation);
				if (AreaType2)
				{
					CRBox1.Left = 255;
				}
				else
				{
					CRBox1.Left = 290;
				}
			}
			else
			{
				CRBox1.Text = "    -";
			}
		}

		/// <summary>
		/// Redraws the plain disk through DisplayDiskImage, then draws on Image either the plain
		/// position marker or the Carrington and differential rotation markers from Rotation. Each
		/// marker can carry a letter label.
		/// </summary>
		private void DisplaySunspot()
		{
			float R = 2.5f;
			string SpotLabel;
			Graphics g = Graphics.FromImage(Image);

			DisplayDiskImage();

			// coordinates of the sunspot on the image
			if ((!Rotation.Carrington) & (!Rotation.Differential))
			{
				// The disk diameter in coordinate units maps to 0.8 of the image size, centred on
				// the image. Y is subtracted because screen y grows downward. XCoord =
				// DiskDiameter/2 gives x = 0.5W + 0.4W = 0.9W.
				XSunspotPos = (float)(Image.Width * 0.5 + Image.Width * 0.8 * SunspotCoord.XCoord / DiskDiameter);
				YSunspotPos = (float)(Image.Height * 0.5 - Image.Height * 0.8 * SunspotCoord.YCoord / DiskDiameter);

				// The plain black marker is drawn only when neither rotation marker is active and
				// Sunspot1 is checked.
				if (Sunspot1.Checked)
				{
					SolidBrush brush = new SolidBrush(Color.Black);
					g.SmoothingMode = SmoothingMode.AntiAlias;
					// Offsetting by R = 2.5 with a 5×5 box centres the dot on the computed point.
					g.FillEllipse(brush, XSunspotPos - R, YSunspotPos - R, 5, 5);
					brush.Dispose();
				}
			}

			SpotLabel = "C";
			if (Rotation.Carrington)
			{
				XSunspotPos = (float)(Image.Width * 0.5 + Image.Width * 0.8 * Rotation.XCoordCarr / DiskDiameter);
				YSunspotPos = (float)(Image.Height * 0.5 - Image.Height * 0.8 * Rotation.YCoordCarr / DiskDiameter);
				// When SpotAvertedCarr is set, a hollow circle in the chosen colour replaces the
				// filled dot. The colour comes from a name through Color.FromName.
				if (!Rotation.SpotAvertedCarr)
				{
					SolidBrush brush = new SolidBrush(Color.FromName(Rotation.CarrColour));
					g.SmoothingMode = SmoothingMode.AntiAlias;
					g.FillEllipse(brush, XSunspotPos - R, YSunspotPos - R, 5f, 5f);
					brush.Dispose();
				}
				else
				{
					Pen p = new Pen(Color.FromName(Rotation.CarrColour));
					g.SmoothingMode = SmoothingMode.AntiAlias;
					g.DrawEllipse(p, XSunspotPos - R, YSunspotPos - R, 4.5f, 4.5f);
					p.Dispose();
				}

				if (Rotation.CarrLabel)
				{
					StringFormat strFormat = new StringFormat();
					strFormat.Alignment = StringAlignment.Center;
					strFormat.LineAlignment = StringAlignment.Center;
					Size size = TextRenderer.MeasureText(SpotLabel, Font);
					// The letter is placed just right of the marker. Its vertical offset uses the
					// height measured with the form's font, although the text is drawn in a
					// 9-point font.
					float X = (float)(XSunspotPos + R - 0.5);
					float Y = (float)(YSunspotPos - R + 0.5) - (float)(size.Height) / 2;
					using (Font font = new Font("Microsoft Sans Serif", 9f))
						g.DrawString(SpotLabel, font, Brushes.Black, new PointF(X, Y), strFormat);
					strFormat.Dispose();
				}
			}

			// Differential-rotation marker, drawn the same way as the Carrington one with its own
			// colour, averted flag and label "D".
			SpotLabel = "D";
			if (Rotation.Differential)
			{
				XSunspotPos = (float)(Image.Width * 0.5 + Image.Width * 0.8 * Rotation.XCoordDiff / DiskDiameter);
				YSunspotPos = (float)(Image.Height * 0.5 - Image.Height * 0.8 * Rotation.YCoordDiff / DiskDiameter);
				if (!Rotation.SpotAvertedDiff)
				{
					SolidBrush brush = new SolidBrush(Color.FromName(Rotation.DiffColour));
					g.SmoothingMode = SmoothingMode.AntiAlias;
					g.FillEllipse(brush, XSunspotPos - R, YSunspotPos - R, 5f, 5f);
					brush.Dispose();
				}
				else
				{
					Pen p = new Pen(Color.FromName(Rotation.DiffColour));
					g.SmoothingMode = SmoothingMode.AntiAlias;
					g.DrawEllipse(p, XSunspotPos - R, YSunspotPos - R, 4.5f, 4.5f);
					p.Dispose();
				}

				if (Rotation.DiffLabel)
				{
					StringFormat strFormat = new StringFormat();
					strFormat.Alignment = StringAlignment.Center;
					strFormat.LineAlignment = StringAlignment.Center;
					Size size = TextRenderer.MeasureText(SpotLabel, Font);
					float X = (float)(XSunspotPos + R - 0.5);
					float Y = (float)(YSunspotPos - R + 0.5) - size.Height / 2;
					using (Font font = new Font("Microsoft Sans Serif", 9f))
						g.DrawString(SpotLabel, font, Brushes.Black, new PointF(X, Y), strFormat);
					strFormat.Dispose();
				}
			}
			g.Dispose();
		}

		/// <summary>
		/// Draws a blue dot on image2Bitmap, scaled by 2*dInput.R/DiskDiameter from the offset
		/// dInput.X0/Y0, with the y axis inverted. It then reassigns the bitmap to pictureBox2 so
		/// the box shows the change.
		/// </summary>
		private void DisplaySunspot1()
		{
			// add a marker at (X,Y) position of the sunspot on the picturebox

			double X;
			double Y;
			float R;
			X = dInput.X0 + 0.5 + 2 * dInput.R * SunspotCoord.XCoord / DiskDiameter;
			Y = dInput.Y0 + 0.5 - 2 * dInput.R * SunspotCoord.YCoord / DiskDiameter;
			R = 2.5f;

			Graphics g = Graphics.FromImage(image2Bitmap);
			SolidBrush brush = new SolidBrush(Color.Blue);
			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.FillEllipse(brush, (float)X - R, (float)Y - R, 5, 5);
			brush.Dispose();
			g.Dispose();
			pictureBox2.Image = image2Bitmap;
		}

		/// <summary>
		/// Accepts a comma decimal by rewriting it as a dot. Setting Text raises TextChanged again,
		/// so the dot form is handled in a nested call and CalcDisplayArea runs twice. A negative
		/// size keeps the previous SunspotCoord.Size.
		/// </summary>
		private void SizeBox_TextChanged(object sender, EventArgs e)
		{
			if (Heliofunctions.IsNumberValid(SizeBox.Text))
			{
				string strS7 = SizeBox.Text;
				if (strS7.Contains(","))
				{
					SizeBox.Text = strS7.Replace(",", ".");
				}

				if (Convert.ToDouble(SizeBox.Text, CultureInfo.InvariantCulture) >= 0)
				{
					SunspotCoord.Size = Convert.ToDouble(SizeBox.Text, CultureInfo.InvariantCulture);
					CalcDisplayArea();
				}
			}
		}

		/// <summary>
		/// With AreaType2, Area1 is computed here from Size and GridArea and shown in AreaBox1.
		/// Otherwise Area3, Area2 and Area1, set elsewhere, are only formatted into three boxes.
		/// </summary>
		private void CalcDisplayArea()
		{
			// calculate sunspot area byt two methods

			int DArea;
			if (AreaType2)
			{
				// Size*GridArea is divided by the area of a hemisphere of radius DiskDiameter/2
				// (πD²/2) and scaled by 10^6. With D = 200 and Size*GridArea = 10, this gives
				// 2e7/(π·40000) ≈ 159.2.
				SunspotCoord.Area1 = SunspotCoord.Size * SunspotCoord.GridArea * 2 * 1000000.0 / (Math.PI * DiskDiameter * DiskDiameter);
				if (SunspotCoord.Rho != -999.0)
				{
					// Dividing by cos(rho) corrects for foreshortening away from disk centre: at
					// rho = 60°, 159.2 becomes 318.3.
					SunspotCoord.Area1 = SunspotCoord.Area1 / Math.Cos(SunspotCoord.Rho * Math.PI / 180);
					if (PrecisionAreaStatus == 1)
					{
						// Rounds to the nearest 10: 318.3 gives Floor(31.83 + 0.5)·10 = 320.
						DArea = (int)(10 * Math.Floor(SunspotCoord.Area1 / 10 + 0.5));
					}
					else
					{
						DArea = (int)Math.Floor(SunspotCoord.Area1 + 0.5);
					}

					// if rho more than 60 degrees - read out value may be not so accurate
					if (SunspotCoord.Rho < 60)
					{
						AreaBox1.ForeColor = Color.Black;
					}
					else
					{
						AreaBox1.ForeColor = Color.Red;
					}

					// Padding depends on the digit count, and every branch centres the box on 207.
					if (DArea < 10)
					{
						AreaBox1.Text = "    " + Convert.ToString(DArea);
						AreaBox1.Left = (int)(207.0 - (double)AreaBox1.Text.Length / 2);
					}
					else if (DArea < 100)
					{
						AreaBox1.Text = "  " + Convert.ToString(DArea);
						AreaBox1.Left = (int)(207.0 - (double)AreaBox1.Text.Length / 2);
					}
					else if (DArea < 1000)
					{
						AreaBox1.Text = " " + Convert.ToString(DArea);
						AreaBox1.Left = (int)(207.0 - (double)AreaBox1.Text.Length / 2);
					}
					else
					{
						AreaBox1.Text = Convert.ToString(DArea);
						AreaBox1.Left = (int)(207.0 - (double)AreaBox1.Text.Length / 2);
					}
				}
				else
				{
					// Off-disk points store an area of zero and show a dash.
					SunspotCoord.Area1 = 0;
					AreaBox1.Text = "     -";
					AreaBox1.Left = (int)(204.0 - (double)AreaBox1.Text.Length / 2);
				}
			}
			else
			{
				if (SunspotCoord.Area3 < 10)
				{
					AreaBox1.Text = "    " + Convert.ToString(SunspotCoord.Area3);
					AreaBox1.Left = (int)(155.0 - (double)AreaBox1.Text.Length / 2);
				}
				else if (SunspotCoord.Area3 < 100)
				{
					AreaBox1.Text = "  " + Convert.ToString(SunspotCoord.Area3);
					AreaBox1.Left = (int)(155.0 - (double)AreaBox1.Text.Length / 2);
				}
				else if (SunspotCoord.Area3 < 1000)
				{
					AreaBox1.Text = " " + Convert.ToString(SunspotCoord.Area3);
					AreaBox1.Left = (int)(155.0 - (double)AreaBox1.Text.Length / 2);
				}
				else
				{
					AreaBox1.Text = Convert.ToString(SunspotCoord.Area3);
					AreaBox1.Left = (int)(155.0 - (double)AreaBox1.Text.Length / 2);
				}

				// An Area3 of zero shows a fixed "0.0°" instead of formatting Area2.
				if (SunspotCoord.Area3 == 0)
				{
					AreaBox2.Text = "0.0" + '°';
				}
				else
				{
					AreaBox2.Text = string.Format(CultureInfo.InvariantCulture, "{0:0.0}", SunspotCoord.Area2) + '°';
				}

				AreaBox2.Left = (int)(202.0 - (double)AreaBox2.Text.Length / 2);
				if (SunspotCoord.Area1 < 10)
				{
					AreaBox3.Text = "    " + Convert.ToString(SunspotCoord.Area1);
					AreaBox3.Left = (int)(247.0 - (double)AreaBox3.Text.Length / 2);
				}
				else if (SunspotCoord.Area1 < 100)
				{
					AreaBox3.Text = "  " + Convert.ToString(SunspotCoord.Area1);
					AreaBox3.Left = (int)(247.0 - (double)AreaBox3.Text.Length / 2);
				}
				else if (SunspotCoord.Area1 < 1000)
				{
					AreaBox3.Text = " " + Convert.ToString(SunspotCoord.Area1);
					AreaBox3.Left = (int)(247.0 - (double)AreaBox3.Text.Length / 2);
				}
				else
				{
					AreaBox3.Text = Convert.ToString(SunspotCoord.Area1);
					AreaBox3.Left = (int)(247.0 - (double)AreaBox3.Text.Length / 2);
				}
			}
		}
	}
}
