/*
 * Handles a change to the date picker by re-syncing the observation date, recomputing solar
 * parameters for it and moving a tracked sunspot. The picker's day and month fields wrap inside
 * one month or year, so the handler spots such wraps by comparing the saved old date with the new
 * one. It then corrects the picker, which raises this handler again; AdjustDate and its two year
 * flags carry state between the outer and nested calls. Once the date is settled, it reloads
 * yearly ephemeris data if the year changed and projects the spot under Carrington or differential
 * rotation. Finally it refreshes every dependent display.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace HelioViewer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs on every picker change, including the corrective assignments made inside this
        /// method. Reads and writes the form's shared fields (ObservData, the *Old fields,
        /// HelioParams, Rotation, SunspotCoord) as it goes.
        /// </summary>
        private void datePicker_ValueChanged(object sender, EventArgs e)
        {
            // Output slots filled by the LatLongtoRTheta calls below; a returned RLong of 999
            // marks that projection as not usable.
            double RLong = 0;
            double R = 0;
            double ThetaLong = 0;

            // The previous date is saved only on a user-driven change. A nested call raised by a
            // corrective assignment keeps the date from before the wrap, so the wrap checks and
            // the rotation drift see the real starting date.
            if (!AdjustDate)
            {
                YearOld = ObservData.Year;
                MonthOld = ObservData.Month;
                DayOld = ObservData.Day;
                HourOld = ObservData.Hour;
                MinOld = ObservData.Min;
                SecOld = ObservData.Sec;
            }

            // Only the date part is copied; hour, minute and second in ObservData stay as they
            // were.
            ObservData.Year = datePicker.Value.Year;
            ObservData.Month = datePicker.Value.Month;
            ObservData.Day = datePicker.Value.Day;

            // Forward day wrap: the picker's day field rolls from the last day of the month back
            // to day 1 of the same month. Example: Jan 31 becomes Jan 1, and adding 31 days gives
            // Feb 1. Each branch adds the length of the old month.
            if (!AdjustDate && MonthOld == 1 && DayOld == 31 && ObservData.Day == 1)
            {
                AdjustDate = true;
                datePicker.Value = datePicker.Value.AddDays(31);
            }
            else if (!AdjustDate && MonthOld == 2)
            {
                // Gregorian leap rule on the old year: divisible by 400, or by 4 but not by 100.
                // So 2000 is leap, 1900 is not, 2024 is.
                bool LeapYear = false;
                if (YearOld % 100 == 0)
                {
                    if (YearOld % 400 == 0) LeapYear = true;
                }
                else if (YearOld % 4 == 0) LeapYear = true;
                // Feb 28 in a common year, or Feb 29 in a leap year, rolling to day 1 is a wrap.
                // Example: Feb 28 in a common year becomes Feb 1, and +28 days gives Mar 1.
                if ((DayOld == 28 && !LeapYear || DayOld == 29 && LeapYear) && ObservData.Day == 1)
                {
                    if (LeapYear)
                    {
                        AdjustDate = true;
                        datePicker.Value = datePicker.Value.AddDays(29);
                    }
                    else
                    {
                        AdjustDate = true;
                        datePicker.Value = datePicker.Value.AddDays(28);
                    }
                }
            }
            else if (!AdjustDate && MonthOld == 3 && DayOld == 31 && ObservData.Day == 1)
            {
                AdjustDate = true;
                datePicker.Value = datePicker.Value.AddDays(31);
            }
            else if (!AdjustDate && MonthOld == 4 && DayOld == 30 && ObservData.Day == 1)
            {
                AdjustDate = true;
                datePicker.Value = datePicker.Value.AddDays(30);
            }
            else if (!AdjustDate && MonthOld == 5 && DayOld == 31 && ObservData.Day == 1)
            {
                AdjustDate = true;
                datePicker.Value = datePicker.Value.AddDays(31);
            }
            else if (!AdjustDate && MonthOld == 6 && DayOld == 30 && ObservData.Day == 1)
            {
                AdjustDate = true;
                datePicker.Value = datePicker.Value.AddDays(30);
            }
            else if (!AdjustDate && MonthOld == 7 && DayOld == 31 && ObservData.Day == 1)
            {
                AdjustDate = true;
                datePicker.Value = datePicker.Value.AddDays(31);
            }
            else if (!AdjustDate && MonthOld == 8 && DayOld == 31 && ObservData.Day == 1)
            {
                AdjustDate = true;
                datePicker.Value = datePicker.Value.AddDays(31);
            }
            else if (!AdjustDate && MonthOld == 9 && DayOld == 30 && ObservData.Day == 1)
            {
                AdjustDate = true;
                datePicker.Value = datePicker.Value.AddDays(30);
            }
            else if (!AdjustDate && MonthOld == 10 && DayOld == 31 && ObservData.Day == 1)
            {
                AdjustDate = true;
                datePicker.Value = datePicker.Value.AddDays(31);
            }
            else if (!AdjustDate && MonthOld == 11 && DayOld == 30 && ObservData.Day == 1)
            {
                AdjustDate = true;
                datePicker.Value = datePicker.Value.AddDays(30);
            }
            else if (!AdjustDate && MonthOld == 12 && DayOld == 31 && ObservData.Day == 1)
            {
                AdjustDate = true;
                // Dec 31 to Dec 1 plus 31 days lands on Jan 1 of the next year. This flag stops
                // the month-wrap check below from adding a second year.
                AdjustDateEndYear = true;
                datePicker.Value = datePicker.Value.AddDays(31);
            }

            // The month field wraps from Dec to Jan. A year is added only if the picker kept the
            // year, as on Windows. Mono's picker and the day wrap above already changed it.
            if (!AdjustDateEndYear && MonthOld == 12 && ObservData.Year == YearOld && ObservData.Month == 1)
            {
                AdjustDate = true;
                AdjustDateEndYear = true;
                datePicker.Value = datePicker.Value.AddYears(1);
            }

            // Backward day wrap: day 1 rolls to the last day of the same month. Subtracting that
            // month's length lands on the last day of the previous month. Example: Mar 1 becomes
            // Mar 31, and -31 days gives Feb 28 in a common year.
            if (!AdjustDate && MonthOld == 1 && DayOld == 1 && ObservData.Day == 31)
            {
                AdjustDate = true;
                datePicker.Value = datePicker.Value.AddDays(-31);
            }
            else if (!AdjustDate && MonthOld == 2)
            {
                bool LeapYear = false;
                if (YearOld % 100 == 0)
                {
                    if (YearOld % 400 == 0) LeapYear = true;
                }
                else if (YearOld % 4 == 0) LeapYear = true;
                // The leap test again uses the old year, so only the real last day of February
                // counts as a wrap target.
                if (LeapYear && ObservData.Day == 29 && DayOld == 1)
                {
                    AdjustDate = true;
                    datePicker.Value = datePicker.Value.AddDays(-29);
                }
                else if (!LeapYear && ObservData.Day == 28 && DayOld == 1)
                {
                    AdjustDate = true;
                    datePicker.Value = datePicker.Value.AddDays(-28);
                }
            }
            else if (!AdjustDate && MonthOld == 3 && DayOld == 1 && ObservData.Day == 31)
            {
                AdjustDate = true;
                datePicker.Value = datePicker.Value.AddDays(-31);
            }
            else if (!AdjustDate && MonthOld == 4 && DayOld == 1 && ObservData.Day == 30)
            {
                AdjustDate = true;
                datePicker.Value = datePicker.Value.AddDays(-30);
            }
            else if (!AdjustDate && MonthOld == 5 && DayOld == 1 && ObservData.Day == 31)
            {
                AdjustDate = true;
                datePicker.Value = datePicker.Value.AddDays(-31);
            }
            else if (!AdjustDate && MonthOld == 6 && DayOld == 1 && ObservData.Day == 30)
            {
                AdjustDate = true;
                datePicker.Value = datePicker.Value.AddDays(-30);
            }
            else if (!AdjustDate && MonthOld == 7 && DayOld == 1 && ObservData.Day == 31)
            {
                AdjustDate = true;
                datePicker.Value = datePicker.Value.AddDays(-31);
            }
            else if (!AdjustDate && MonthOld == 8 && DayOld == 1 && ObservData.Day == 31)
            {
                AdjustDate = true;
                datePicker.Value = datePicker.Value.AddDays(-31);
            }
            else if (!AdjustDate && MonthOld == 9 && DayOld == 1 && ObservData.Day == 30)
            {
                AdjustDate = true;
                datePicker.Value = datePicker.Value.AddDays(-30);
            }
            else if (!AdjustDate && MonthOld == 10 && DayOld == 1 && ObservData.Day == 31)
            {
                AdjustDate = true;
                datePicker.Value = datePicker.Value.AddDays(-31);
            }
            else if (!AdjustDate && MonthOld == 11 && DayOld == 1 && ObservData.Day == 30)
            {
                AdjustDate = true;
                datePicker.Value = datePicker.Value.AddDays(-30);
            }
            else if (!AdjustDate && MonthOld == 12 && DayOld == 1 && ObservData.Day == 31)
            {
                AdjustDate = true;
                // Dec 1 to Dec 31 minus 31 days gives Nov 30. The flag blocks the Jan-to-Dec
                // month-wrap check below for this call.
                AdjustDateStartYear = true;
                datePicker.Value = datePicker.Value.AddDays(-31);
            }

            // The month field wraps from Jan to Dec. A year is subtracted only if the picker kept
            // the year, as on Windows. Mono's picker and the day wrap above already changed it.
            if (!AdjustDateStartYear && MonthOld == 1 && ObservData.Year == YearOld && ObservData.Month == 12)
            {
                AdjustDate = true;
                AdjustDateStartYear = true;
                datePicker.Value = datePicker.Value.AddYears(-1);
            }

            // Ephemeris data is kept per year, so a file is loaded only when the year changes.
            // LoadHelioData also returns the record count through HelioDataNum.
            if (ObservData.Year != HelioFileYear)
            {
                HelioFileYear = ObservData.Year;
                HelioFileName = "heliodata" + Convert.ToString(HelioFileYear) + ".txt";
                HelioData = Heliofunctions.LoadHelioData(HelioFileYear, ref HelioDataNum);
            }

            // HelioParams drives everything below: P, PA, B0, L0, the apparent diameter and the
            // rotation number.
            HelioParams = Heliofunctions.SearchHelioData(ObservData, Observer, HelioData, HelioFileYear);
            DisplaySolarPos();
            DisplaySolarParams();

            // Rotation angle added to every projected position angle, chosen by the orientation
            // radio buttons. The three options use P, no rotation, or P minus PA. If none is
            // checked, it stays 0.
            double day = 0;
            if (DiskOrientation1.Checked)
            {
                day = HelioParams.P;
            }
            else if (DiskOrientation2.Checked)
            {
                day = 0;
            }
            else if (DiskOrientation3.Checked)
            {
                day = -HelioParams.PA + HelioParams.P;
            }

            // With neither rotation mode active, the spot's coordinates are recomputed directly
            // rather than carried forward by rotation.
            if (!Rotation.Carrington && !Rotation.Differential)
            {
                CalcLatLong();
            }

            // Clearing the flag while Carrington mode is off makes the next activation capture the
            // spot's current longitude afresh.
            if (!Rotation.Carrington)
            {
                Rotation.LongCarrFlag = false;
            }
            // A Rho of -999 means no sunspot position has been set, so rotation tracking is
            // skipped.
            if (Rotation.Carrington && SunspotCoord.Rho != -999)
            {
                // Combines the diameter's minutes and seconds into minutes, then divides by 60.
                // Example: 16 and 15 give (16 + 0.25) / 60 ≈ 0.2708.
                double Semidiameter = (HelioParams.DiamMin + HelioParams.DiamSec / 60) / 60;
                // The Carrington longitude is captured once and then held fixed. Across later date
                // changes only L0 moves, so the spot turns rigidly with the Carrington frame.
                if (!Rotation.LongCarrFlag)
                {
                    Rotation.LongCarr = SunspotCoord.Long;
                    Rotation.LongCarrFlag = true;
                }
                double Longitude = HelioParams.L0 - Rotation.LongCarr;//subtracting longitude from Carrington long gives long of disk center to long of sunspot
                Heliofunctions.LatLongtoRTheta(SunspotCoord.Lat, Longitude, Semidiameter, HelioParams.B0, ref RLong, ref R, ref ThetaLong);

                // Up to four projections are tried in turn: the visible face with B0, then the far
                // face with -B0 and the longitude mirrored through 180°, then the limb versions of
                // both. The first one whose RLong is not 999 is used. The last fallback is taken
                // without a check.
                if (RLong != 999)
                {
                    // Screen offset from the disk center. Sine gives X and cosine gives Y of the
                    // rotated position angle. Mirror and Flip set the axis signs, and R is scaled
                    // by half the disk diameter.
                    Rotation.XCoordCarr = Mirror * R * Math.Sin((ThetaLong + day) * Math.PI / 180) * 0.5 * DiskDiameter;
                    Rotation.YCoordCarr = Flip * R * Math.Cos((ThetaLong + day) * Math.PI / 180) * 0.5 * DiskDiameter;
                    Rotation.SpotAvertedCarr = false;
                }
                else
                {
                    // From here on the spot is flagged as averted, so the display can tell it
                    // apart from a spot on the visible face.
                    Longitude = -(HelioParams.L0 + 180 - Rotation.LongCarr);//make it from disk center to opposite face
                    Heliofunctions.LatLongtoRTheta(SunspotCoord.Lat, Longitude, Semidiameter, -HelioParams.B0, ref RLong, ref R, ref ThetaLong);//negative B0 since it's the opposite face
                    if (RLong != 999)
                    {
                        Rotation.XCoordCarr = Mirror * R * Math.Sin((ThetaLong + day) * Math.PI / 180) * 0.5 * DiskDiameter;
                        Rotation.YCoordCarr = Flip * R * Math.Cos((ThetaLong + day) * Math.PI / 180) * 0.5 * DiskDiameter;
                        Rotation.SpotAvertedCarr = true;
                    }
                    else
                    {
                        // Limb projection, tried only after both plain projections returned 999.
                        Longitude = HelioParams.L0 - Rotation.LongCarr;//subtracting longitude from Carrington long gives long of disk center to long of sunspot
                        Heliofunctions.LatLongtoRThetaLimb(SunspotCoord.Lat, Longitude, Semidiameter, HelioParams.B0, ref RLong, ref R, ref ThetaLong);
                        if (RLong != 999)
                        {
                            Rotation.XCoordCarr = Mirror * R * Math.Sin((ThetaLong + day) * Math.PI / 180) * 0.5 * DiskDiameter;
                            Rotation.YCoordCarr = Flip * R * Math.Cos((ThetaLong + day) * Math.PI / 180) * 0.5 * DiskDiameter;
                            Rotation.SpotAvertedCarr = true;
                        }
                        else
                        {
                            Longitude = -(HelioParams.L0 + 180 - Rotation.LongCarr);//make it from disk center to opposite face
                            Heliofunctions.LatLongtoRThetaLimb(SunspotCoord.Lat, Longitude, Semidiameter, -HelioParams.B0, ref RLong, ref R, ref ThetaLong);//negative B0 since it's the opposite face
                            Rotation.XCoordCarr = Mirror * R * Math.Sin((ThetaLong + day) * Math.PI / 180) * 0.5 * DiskDiameter;
                            Rotation.YCoordCarr = Flip * R * Math.Cos((ThetaLong + day) * Math.PI / 180) * 0.5 * DiskDiameter;
                            Rotation.SpotAvertedCarr = true;
                        }
                    }
                }
                // Works out which rotation the spot's longitude belongs to when it and L0 lie on
                // opposite sides of the 0/360 seam. Example: L0 = 350 and Long = 10 give 340 >
                // 180, so CRotation - 1. L0 = 10 and Long = 350 give -340 < -180, so CRotation +
                // 1.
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

            // Differential mode moves the spot's own longitude by a latitude-dependent drift
            // instead of holding it fixed.
            if (Rotation.Differential && SunspotCoord.Rho != -999)
            {
                double Semidiameter = (HelioParams.DiamMin + HelioParams.DiamSec / 60) / 60;
                // Uses sin² of latitude. Example: latitude 0 gives 14.37 deg/day, and latitude 30
                // gives 14.37 - 2.6·0.25 = 13.72.
                double SHomogLatLong = 14.37 - 2.6 * Math.Sin(SunspotCoord.Lat * Math.PI / 180) * Math.Sin(SunspotCoord.Lat * Math.PI / 180);//Homogeneous rotation of latitude in deg per day
                double LongSpeed = SHomogLatLong * 25.38 / 27.2753;//uses Carrington rotation period to get long speed
                // Drift relative to the Carrington frame. At latitude 0: 14.37·25.38/27.2753 ≈
                // 13.372, minus 360/27.2753 ≈ 13.199, gives about +0.17 deg/day. At latitude 30 it
                // gives about -0.43 deg/day.
                double LongAdjustSidereal = LongSpeed - 360 / 27.2753;//converts sidereal rotation to synodic
                double DateTimeOld = Heliofunctions.JulianDate(YearOld, MonthOld, DayOld, HourOld, MinOld, SecOld);
                double DateTimeNew = Heliofunctions.JulianDate(ObservData.Year, ObservData.Month, ObservData.Day, ObservData.Hour, ObservData.Min, ObservData.Sec);
                // The drift is multiplied by the Julian-date difference in days between the saved
                // old date-time and the new one. It is added only when AdjustDate is clear.
                if (!AdjustDate)
                {
                    SunspotCoord.Long = SunspotCoord.Long + LongAdjustSidereal * (DateTimeNew - DateTimeOld);
                }
                // Up to three steps of 360 in each direction bring a longitude from [-1080, 1440)
                // into [0, 360). Example: 370 becomes 10 and -5 becomes 355.
                if (SunspotCoord.Long >= 360)
                {
                    SunspotCoord.Long = SunspotCoord.Long - 360;
                    if (SunspotCoord.Long >= 360)
                    {
                        SunspotCoord.Long = SunspotCoord.Long - 360;
                        if (SunspotCoord.Long >= 360)
                        {
                            SunspotCoord.Long = SunspotCoord.Long - 360;
                        }
                    }
                }
                if (SunspotCoord.Long < 0)
                {
                    SunspotCoord.Long = SunspotCoord.Long + 360;
                    if (SunspotCoord.Long < 0)
                    {
                        SunspotCoord.Long = SunspotCoord.Long + 360;
                        if (SunspotCoord.Long < 0)
                        {
                            SunspotCoord.Long = SunspotCoord.Long + 360;
                        }
                    }
                }
                // Unlike the Carrington branch, the spot's drifted longitude is used directly, not
                // a captured one.
                double Longitude = HelioParams.L0 - SunspotCoord.Long;//subtracting longitude of date from observed longitude gets difference 

                // Same four-step projection fallback as the Carrington branch, writing the
                // differential-mode coordinates and averted flag instead.
                Heliofunctions.LatLongtoRTheta(SunspotCoord.Lat, Longitude, Semidiameter, HelioParams.B0, ref RLong, ref R, ref ThetaLong);

                if (RLong != 999)
                {
                    Rotation.XCoordDiff = Mirror * R * Math.Sin((ThetaLong + day) * Math.PI / 180) * 0.5 * DiskDiameter;
                    Rotation.YCoordDiff = Flip * R * Math.Cos((ThetaLong + day) * Math.PI / 180) * 0.5 * DiskDiameter;
                    Rotation.SpotAvertedDiff = false;
                }
                else
                {
                    Longitude = -(HelioParams.L0 + 180 - SunspotCoord.Long);//make it from disk center to opposite face
                    Heliofunctions.LatLongtoRTheta(SunspotCoord.Lat, Longitude, Semidiameter, -HelioParams.B0, ref RLong, ref R, ref ThetaLong);//negative B0 since it's the opposite face
                    if (RLong != 999)
                    {
                        Rotation.XCoordDiff = Mirror * R * Math.Sin((ThetaLong + day) * Math.PI / 180) * 0.5 * DiskDiameter;
                        Rotation.YCoordDiff = Flip * R * Math.Cos((ThetaLong + day) * Math.PI / 180) * 0.5 * DiskDiameter;
                        Rotation.SpotAvertedDiff = true;
                    }
                    else
                    {
                        Longitude = HelioParams.L0 - SunspotCoord.Long;//subtracting longitude of date from observed longitude gets difference 
                        Heliofunctions.LatLongtoRThetaLimb(SunspotCoord.Lat, Longitude, Semidiameter, HelioParams.B0, ref RLong, ref R, ref ThetaLong);
                        if (RLong != 999)
                        {
                            Rotation.XCoordDiff = Mirror * R * Math.Sin((ThetaLong + day) * Math.PI / 180) * 0.5 * DiskDiameter;
                            Rotation.YCoordDiff = Flip * R * Math.Cos((ThetaLong + day) * Math.PI / 180) * 0.5 * DiskDiameter;
                            Rotation.SpotAvertedDiff = true;
                        }
                        else
                        {
                            Longitude = -(HelioParams.L0 + 180 - SunspotCoord.Long);//make it from disk center to opposite face
                            Heliofunctions.LatLongtoRThetaLimb(SunspotCoord.Lat, Longitude, Semidiameter, -HelioParams.B0, ref RLong, ref R, ref ThetaLong);//negative B0 since it's the opposite face
                            Rotation.XCoordDiff = Mirror * R * Math.Sin((ThetaLong + day) * Math.PI / 180) * 0.5 * DiskDiameter;
                            Rotation.YCoordDiff = Flip * R * Math.Cos((ThetaLong + day) * Math.PI / 180) * 0.5 * DiskDiameter;
                            Rotation.SpotAvertedDiff = true;
                        }
                    }
                }
                // Same seam rule as above, applied to the drifted longitude. Example: L0 = 200 and
                // Long = 5 give 195 > 180, so CRotation - 1.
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

            // Display refreshes run after all coordinates are final, since they read the values
            // just computed.
            DisplayLatLong();

            if (pictureBox1.Visible)
            {
                DisplaySunspot();
            }

            // CalcDisplayArea runs before the second picture box is redrawn.
            CalcDisplayArea();

            if (pictureBox2.Visible)
            {
                DisplayImage1LatLong();
                if (Sunspot1.Checked)
                {
                    DisplaySunspot1();
                }
            }

            // When the reload option is on, region summary data is reloaded for the new date
            // through the same click handler before it is drawn.
            if (SolarRegionSummary1.Checked)
            {
                if (LoadSRS2.Checked)
                {
                    LoadSRS2_click(sender, e);
                }
                DisplaySRS();
            }

            // If neither arc mode is active, any measured distance is cleared to the -999
            // sentinels and the second-click state is reset. This stops a measurement from an
            // earlier date from being shown.
            if (!Arc1.Checked && !Arc2.Checked)
            {
                Distance.SecondClick = false;
                Distance.LengthDeg = -999;
                Distance.LengthKm = -999;
                Distance.B1 = -999;
                Distance.B2 = -999;
                DisplaySeparationParams();
            }

            // The flags are cleared at the end of every call, nested ones included, so the next
            // user change starts with wrap detection and year handling active.
            AdjustDate = false;
            AdjustDateStartYear = false;
            AdjustDateEndYear = false;
        }
    }
}
