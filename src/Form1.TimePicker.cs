/*
 * Keeps the observation date and time in ObservData in step with the time picker, whose spin
 * buttons wrap seconds, minutes and hours without carrying into the next unit. When a wrap is
 * detected, the carry is applied here and written back to timePicker or datePicker, with
 * AdjustTime set so that the ValueChanged call this can raise skips the snapshot and the wrap
 * checks. After the time settles, the solar parameters are looked up again, reloading the yearly
 * data when the year changes. When a spot is set and a rotation mode is on, the spot is projected
 * onto the disk, trying the near side, then the far side, then each limb in turn. Finally the
 * dependent displays are refreshed and AdjustTime is cleared.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace HelioViewer
{
    public partial class Form1 : Form
    {
        #region  DateTimePicker Stuff

        private void timePicker_ValueChanged(object sender, EventArgs e)
        {
            // Cmin is only assigned and read inside the two rotation branches, from the DiamMin
            // and DiamSec fields of HelioParams.
            double Cmin;
            double R = 0;
            double Theta = 0;
            double LatCarr = 0;
            double LongCarr = 0;
            double LongDiff = 0;
            double AngularSpeed;
            double SiderealRotSpeed;
            double SynodicRotSpeed;
            double JD0;
            double JD1;
            double AngleRotation = 0;

            // The snapshot of the previous date and time is taken only outside an adjustment, so a
            // nested call keeps the values from before the user's step; JD0 and the wrap checks
            // below depend on them.
            if (!AdjustTime)
            {
                YearOld = ObservData.Year;
                MonthOld = ObservData.Month;
                DayOld = ObservData.Day;
                HourOld = ObservData.Hour;
                MinOld = ObservData.Min;
                SecOld = ObservData.Sec;
            }
            // Only the time fields come from the picker; the date stays as held in ObservData and
            // is changed only by the carry logic further down.
            ObservData.Hour = timePicker.Value.Hour;
            ObservData.Min = timePicker.Value.Minute;
            ObservData.Sec = timePicker.Value.Second;

            // A seconds spin from 59 up to 0 leaves the minute alone, so the previous and new
            // seconds are compared to find the wrap. For example, 10:14:59 stepped up shows
            // 10:14:00, and this block turns it into 10:15:00.
            if (!AdjustTime && (SecOld == 59 && ObservData.Sec == 0))
            {
                ObservData.Sec = 0;
                ObservData.Min = ObservData.Min + 1;
                if (ObservData.Min == 60)
                {
                    ObservData.Min = 0;
                }
                AdjustTime = true;
                // Writing the corrected value back can raise ValueChanged again. AdjustTime is
                // already true at that point, so the nested call neither re-snapshots nor
                // re-applies a carry. That nested call ends by clearing AdjustTime, so the checks
                // below can still run in this call.
                timePicker.Value = new DateTime(ObservData.Year, ObservData.Month, ObservData.Day, ObservData.Hour, ObservData.Min, ObservData.Sec);
            }
            if (!AdjustTime && (MinOld == 59 && ObservData.Min == 0))
            {
                // The minute wrap carries into the hour in the same way, with hour 24 folded back
                // to 0; a carry into the day is left to the hour checks further down.
                ObservData.Hour = ObservData.Hour + 1;
                if (ObservData.Hour == 24) ObservData.Hour = 0;
                AdjustTime = true;
                timePicker.Value = new DateTime(ObservData.Year, ObservData.Month, ObservData.Day, ObservData.Hour, ObservData.Min, ObservData.Sec);
            }

            // If time incremented or decremented past second, minute boundary, adjust minute and hour
            if (!AdjustTime && (SecOld == 0 && ObservData.Sec == 59))
            {
                // This is the mirror case for a step down: 10:15:00 stepped down shows 10:15:59
                // and becomes 10:14:59. A minute of -1 is folded to 59.
                ObservData.Sec = 59;
                ObservData.Min = ObservData.Min - 1;
                if (ObservData.Min < 0) ObservData.Min = ObservData.Min + 60;
                AdjustTime = true;
                timePicker.Value = new DateTime(ObservData.Year, ObservData.Month, ObservData.Day, ObservData.Hour, ObservData.Min, ObservData.Sec);
            }
            if (!AdjustTime && (MinOld == 0 && ObservData.Min == 59))
            {
                // Minute 0 stepping down to 59 borrows an hour, and hour -1 becomes 23.
                ObservData.Hour = ObservData.Hour - 1;
                if (ObservData.Hour < 0) ObservData.Hour = ObservData.Hour + 24;
                AdjustTime = true;
                timePicker.Value = new DateTime(ObservData.Year, ObservData.Month, ObservData.Day, ObservData.Hour, ObservData.Min, ObservData.Sec);
            }

            // The leap flag uses Gregorian rules on YearOld. A century year is a leap year only
            // when it is divisible by 400, so 1900 is not and 2000 is; other years are leap years
            // when divisible by 4, as with 2024.
            bool day = false;
            if (YearOld % 100 == 0)
            {
                if (YearOld % 400 == 0)
                {
                    day = true;
                }
            }
            else
            {
                if (YearOld % 4 == 0)
                {
                    day = true;
                }
            }
            // If time incremened past one day, adjust the day
            if (!AdjustTime && (HourOld == 23 && ObservData.Hour == 0))
            {
                // An hour wrap from 23 to 0 advances the day. Each month test fires only when Day
                // is one past that month's length, and it resets Day to 1. A later test then sees
                // the next month with Day 1 and does not fire. Example: 31 Jan at 23:xx stepped up
                // gives Day 32, which becomes 1 Feb.
                ObservData.Day = ObservData.Day + 1;
                if (ObservData.Month == 1 && ObservData.Day == 32)
                {
                    ObservData.Day = 1;
                    ObservData.Month = ObservData.Month + 1;
                }
                if (ObservData.Month == 2)
                {
                    // February ends at 29 in a leap year and 28 otherwise, so the overflow day is
                    // 30 or 29.
                    if (day)  // leap year
                    {
                        if (ObservData.Day == 30)
                        {
                            ObservData.Day = 1;
                            ObservData.Month = ObservData.Month + 1;
                        }
                    }
                    else
                    {
                        if (ObservData.Day == 29)
                        {
                            ObservData.Day = 1;
                            ObservData.Month = ObservData.Month + 1;
                        }
                    }
                }
                if (ObservData.Month == 3 && ObservData.Day == 32)
                {
                    ObservData.Day = 1;
                    ObservData.Month = ObservData.Month + 1;
                }

                if (ObservData.Month == 4 && ObservData.Day == 31)
                {
                    ObservData.Day = 1;
                    ObservData.Month = ObservData.Month + 1;
                }
                if (ObservData.Month == 5 && ObservData.Day == 32)
                {
                    ObservData.Day = 1;
                    ObservData.Month = ObservData.Month + 1;
                }
                if (ObservData.Month == 6 && ObservData.Day == 31)
                {
                    ObservData.Day = 1;
                    ObservData.Month = ObservData.Month + 1;
                }
                if (ObservData.Month == 7 && ObservData.Day == 32)
                {
                    ObservData.Day = 1;
                    ObservData.Month = ObservData.Month + 1;
                }
                if (ObservData.Month == 8 && ObservData.Day == 32)
                {
                    ObservData.Day = 1;
                    ObservData.Month = ObservData.Month + 1;
                }
                if (ObservData.Month == 9 && ObservData.Day == 31)
                {
                    ObservData.Day = 1;
                    ObservData.Month = ObservData.Month + 1;
                }
                if (ObservData.Month == 10 && ObservData.Day == 32)
                {
                    ObservData.Day = 1;
                    ObservData.Month = ObservData.Month + 1;
                }
                if (ObservData.Month == 11 && ObservData.Day == 31)
                {
                    ObservData.Day = 1;
                    ObservData.Month = ObservData.Month + 1;
                }
                if (ObservData.Month == 12 && ObservData.Day == 32)
                {
                    ObservData.Day = 1;
                    ObservData.Month = ObservData.Month + 1;
                    // 32 December rolls over to 1 January of the following year.
                    if (ObservData.Month == 13)
                    {
                        ObservData.Month = 1;
                        ObservData.Year = ObservData.Year + 1;
                    }
                }
                AdjustTime = true;
                // The date picker is updated while AdjustTime is still true, so that a change
                // event handled with the same flag sees the adjustment in progress.
                datePicker.Value = new DateTime(ObservData.Year, ObservData.Month, ObservData.Day, ObservData.Hour, ObservData.Min, ObservData.Sec);
                // Solar data is loaded one year at a time. A step across a year boundary reloads
                // it for the new year, and LoadHelioData also fills HelioDataNum through its ref
                // argument.
                if (ObservData.Year != HelioFileYear)
                {
                    HelioFileYear = ObservData.Year;
                    HelioFileName = "heliodata" + Convert.ToString(HelioFileYear) + ".txt";
                    HelioData = Heliofunctions.LoadHelioData(HelioFileYear, ref HelioDataNum);
                }
            }
            else if (!AdjustTime && (HourOld == 0 && ObservData.Hour == 23)) // If time decremented to previous day, adjust day
            {
                // Stepping the hour from 0 down to 23 moves back a day. Day 0 is replaced by the
                // last day of the previous month, using the same leap flag for March into
                // February.
                ObservData.Day = ObservData.Day - 1;
                if (ObservData.Day == 0) // Adjust for beginning of month
                {
                    if (ObservData.Month == 1)
                    {
                        ObservData.Day = 31;
                        // 1 January steps back to 31 December of the previous year.
                        ObservData.Month = 12;       // Adjust for beginning of year
                        ObservData.Year = ObservData.Year - 1;
                    }
                    else if (ObservData.Month == 2)
                    {
                        ObservData.Day = 31;
                        ObservData.Month = 1;
                    }
                    else if (ObservData.Month == 3)
                    {
                        if (day)  // leap year
                        {
                            ObservData.Day = 29;
                            ObservData.Month = 2;
                        }
                        else
                        {
                            ObservData.Day = 28;
                            ObservData.Month = 2;
                        }
                    }
                    else if (ObservData.Month == 4)
                    {
                        ObservData.Day = 31;
                        ObservData.Month = 3;
                    }
                    else if (ObservData.Month == 5)
                    {
                        ObservData.Day = 30;
                        ObservData.Month = 4;
                    }
                    else if (ObservData.Month == 6)
                    {
                        ObservData.Day = 31;
                        ObservData.Month = 5;
                    }
                    else if (ObservData.Month == 7)
                    {
                        ObservData.Day = 30;
                        ObservData.Month = 6;
                    }
                    else if (ObservData.Month == 8)
                    {
                        ObservData.Day = 31;
                        ObservData.Month = 7;
                    }
                    else if (ObservData.Month == 9)
                    {
                        ObservData.Day = 31;
                        ObservData.Month = 8;
                    }
                    else if (ObservData.Month == 10)
                    {
                        ObservData.Day = 30;
                        ObservData.Month = 9;
                    }
                    else if (ObservData.Month == 11)
                    {
                        ObservData.Day = 31;
                        ObservData.Month = 10;
                    }
                    else if (ObservData.Month == 12)
                    {
                        // Stepping back from 1 December lands on 30 November.
                        ObservData.Day = 30;
                        ObservData.Month = 11;
                    }

                }
                AdjustTime = true;
                datePicker.Value = new DateTime(ObservData.Year, ObservData.Month, ObservData.Day, ObservData.Hour, ObservData.Min, ObservData.Sec);
                if (ObservData.Year != HelioFileYear)
                {
                    HelioFileYear = ObservData.Year;
                    HelioFileName = "heliodata" + Convert.ToString(HelioFileYear) + ".txt";
                    HelioData = Heliofunctions.LoadHelioData(HelioFileYear, ref HelioDataNum);
                }
            }
            // The parameters are searched again on every call, whether or not any carry happened,
            // so the displays below always use the current ObservData.
            HelioParams = Heliofunctions.SearchHelioData(ObservData, Observer, HelioData, HelioFileYear);

            DisplaySolarPos();
            DisplaySolarParams();
            // AngleRotation is P for the first orientation option, 0 for the second, and P minus
            // PA for the third. It stays 0 if none is checked.
            if (DiskOrientation1.Checked)
            {
                AngleRotation = HelioParams.P;
            }
            else if (DiskOrientation2.Checked)
            {
                AngleRotation = 0;
            }
            else if (DiskOrientation3.Checked)
            {
                AngleRotation = -HelioParams.PA + HelioParams.P;
            }
            // CalcLatLong is called only when neither rotation mode is active.
            if (!Rotation.Carrington && !Rotation.Differential)
            {
                CalcLatLong();
            }

            // Clearing the flag while Carrington mode is off makes the next Carrington update
            // capture the spot's longitude anew.
            if (!Rotation.Carrington) Rotation.LongCarrFlag = false;
            // Projection is skipped while Rho is -999. Cmin turns minutes plus seconds into
            // degrees; for example, 32 and 30 give (32 + 0.5) / 60 ≈ 0.542.
            if (Rotation.Carrington && SunspotCoord.Rho != -999)
            {
                Cmin = (HelioParams.DiamMin + (HelioParams.DiamSec / 60.0)) / 60.0;
                // The spot's longitude is captured only once, so later steps keep that longitude
                // fixed while L0 moves with time.
                if (!Rotation.LongCarrFlag)
                {
                    Rotation.LongCarr = SunspotCoord.Long;
                    Rotation.LongCarrFlag = true;
                }
                // This is the offset from L0. For example, L0 = 100 and a captured longitude of 80
                // give 20.
                LongCarr = HelioParams.L0 - Rotation.LongCarr;
                Heliofunctions.LatLongtoRTheta(SunspotCoord.Lat, LongCarr, Cmin, HelioParams.B0, ref R, ref Theta, ref LatCarr);
                // An R of 999 returned by the conversion means this case failed, so the next case
                // is tried. The order is near side, far side, near-side limb, then far-side limb.
                if (R != 999)
                {
                    // The screen position scales Theta by the disk radius, at an angle of LatCarr
                    // plus AngleRotation, with Mirror and Flip multiplying x and y. For example,
                    // Theta 1, an angle of 90° and DiskDiameter 400 give x = 200 times Mirror, and
                    // y near 0.
                    Rotation.XCoordCarr = Mirror * Theta * Math.Sin((LatCarr + AngleRotation) * Math.PI / 180) * 0.5 * DiskDiameter;
                    Rotation.YCoordCarr = Flip * Theta * Math.Cos((LatCarr + AngleRotation) * Math.PI / 180) * 0.5 * DiskDiameter;
                    Rotation.SpotAvertedCarr = false;
                }
                else // Try rotation on far side of Sun
                {
                    // The far-side longitude is measured from L0 + 180 with its sign reversed, and
                    // B0 is negated. For example, L0 = 100 and a longitude of 250 give -(100 + 180
                    // - 250) = -30.
                    LongCarr = -(HelioParams.L0 + 180 - Rotation.LongCarr);
                    Heliofunctions.LatLongtoRTheta(SunspotCoord.Lat, LongCarr, Cmin, -HelioParams.B0, ref R, ref Theta, ref LatCarr);
                    if (R != 999)
                    {
                        Rotation.XCoordCarr = Mirror * Theta * Math.Sin((LatCarr + AngleRotation) * Math.PI / 180) * 0.5 * DiskDiameter;
                        Rotation.YCoordCarr = Flip * Theta * Math.Cos((LatCarr + AngleRotation) * Math.PI / 180) * 0.5 * DiskDiameter;
                        Rotation.SpotAvertedCarr = true;
                    }
                    else // Try rotation on limbs of Sun
                    {
                        LongCarr = HelioParams.L0 - Rotation.LongCarr;
                        Heliofunctions.LatLongtoRThetaLimb(SunspotCoord.Lat, LongCarr, Cmin, HelioParams.B0, ref R, ref Theta, ref LatCarr);
                        if (R != 999)
                        {
                            Rotation.XCoordCarr = Mirror * Theta * Math.Sin((LatCarr + AngleRotation) * Math.PI / 180) * 0.5 * DiskDiameter;
                            Rotation.YCoordCarr = Flip * Theta * Math.Cos((LatCarr + AngleRotation) * Math.PI / 180) * 0.5 * DiskDiameter;
                            Rotation.SpotAvertedCarr = true;
                        }
                        else // rotation on both limbs and far side
                        {
                            // The last case assigns coordinates without testing R, so a position
                            // is always written in Carrington mode.
                            LongCarr = -(HelioParams.L0 + 180 - Rotation.LongCarr);
                            Heliofunctions.LatLongtoRThetaLimb(SunspotCoord.Lat, LongCarr, Cmin, -HelioParams.B0, ref R, ref Theta, ref LatCarr);
                            Rotation.XCoordCarr = Mirror * Theta * Math.Sin((LatCarr + AngleRotation) * Math.PI / 180) * 0.5 * DiskDiameter;
                            Rotation.YCoordCarr = Flip * Theta * Math.Cos((LatCarr + AngleRotation) * Math.PI / 180) * 0.5 * DiskDiameter;
                            Rotation.SpotAvertedCarr = true;
                        }
                    }
                }
                // Update Carrington Rotation
                if (HelioParams.L0 >= 180)
                {
                    // A spot more than 180° away from L0 gets the neighbouring rotation number.
                    // For example, L0 = 300 with the spot at 10 gives 290 > 180, so the number is
                    // lowered by one. L0 = 20 with the spot at 350 gives -330 < -180, so it is
                    // raised by one.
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
            if (Rotation.Differential && SunspotCoord.Rho != -999)
            {
                Cmin = (HelioParams.DiamMin + (HelioParams.DiamSec / 60.0)) / 60.0;
                // The rate depends on latitude: 14.37 - 2.6·sin²(lat). It is scaled by 25.38 /
                // 27.2753, and then 360 / 27.2753 ≈ 13.199 is subtracted. At latitude 0 this gives
                // about 14.37 × 0.9305 - 13.199 ≈ 0.173 per day. At latitude 30 it gives about
                // 13.72 × 0.9305 - 13.199 ≈ -0.432.
                AngularSpeed = 14.37 - 2.6 * Math.Sin(SunspotCoord.Lat * Math.PI / 180) * Math.Sin(SunspotCoord.Lat * Math.PI / 180);
                SiderealRotSpeed = AngularSpeed * 25.38 / 27.2753; // 27.2753 is synodic period of Sun
                SynodicRotSpeed = SiderealRotSpeed - 360 / 27.2753;
                // JD0 comes from the snapshot taken before this step and JD1 from the adjusted
                // time. Their difference is the elapsed time in days, for example about 0.0417 for
                // a one-hour step.
                JD0 = Heliofunctions.JulianDate(YearOld, MonthOld, DayOld, HourOld, MinOld, SecOld);
                JD1 = Heliofunctions.JulianDate(ObservData.Year, ObservData.Month, ObservData.Day, ObservData.Hour, ObservData.Min, ObservData.Sec);
                // The longitude advances only outside an adjustment, so a nested call for the same
                // step does not add the rotation a second time.
                if (!AdjustTime)
                {
                    SunspotCoord.Long = SunspotCoord.Long + SynodicRotSpeed * (JD1 - JD0);
                }
                // A single fold brings the longitude back into the range 0 to 360. This holds as
                // long as one step moves it by less than a full turn.
                if (SunspotCoord.Long >= 360)
                {
                    SunspotCoord.Long = SunspotCoord.Long - 360;
                }
                if (SunspotCoord.Long < 0)
                {
                    SunspotCoord.Long = SunspotCoord.Long + 360;
                }
                // The differential path uses the same four-case projection as the Carrington path,
                // but works from the advancing SunspotCoord.Long instead of a captured longitude.
                LongDiff = HelioParams.L0 - SunspotCoord.Long;
                Heliofunctions.LatLongtoRTheta(SunspotCoord.Lat, LongDiff, Cmin, HelioParams.B0, ref R, ref Theta, ref LatCarr);
                if (R != 999)
                {
                    Rotation.XCoordDiff = Mirror * Theta * Math.Sin((LatCarr + AngleRotation) * Math.PI / 180) * 0.5 * DiskDiameter;
                    Rotation.YCoordDiff = Flip * Theta * Math.Cos((LatCarr + AngleRotation) * Math.PI / 180) * 0.5 * DiskDiameter;
                    Rotation.SpotAvertedDiff = false;
                }
                else // Try rotation on far side of Sun
                {
                    LongDiff = -(HelioParams.L0 + 180 - SunspotCoord.Long);
                    Heliofunctions.LatLongtoRTheta(SunspotCoord.Lat, LongDiff, Cmin, -HelioParams.B0, ref R, ref Theta, ref LatCarr);
                    if (R != 999)
                    {
                        Rotation.XCoordDiff = Mirror * Theta * Math.Sin((LatCarr + AngleRotation) * Math.PI / 180) * 0.5 * DiskDiameter;
                        Rotation.YCoordDiff = Flip * Theta * Math.Cos((LatCarr + AngleRotation) * Math.PI / 180) * 0.5 * DiskDiameter;
                        Rotation.SpotAvertedDiff = true;
                    }
                    else // Try rotation on limbs of Sun
                    {
                        LongDiff = HelioParams.L0 - SunspotCoord.Long;
                        Heliofunctions.LatLongtoRThetaLimb(SunspotCoord.Lat, LongDiff, Cmin, HelioParams.B0, ref R, ref Theta, ref LatCarr);
                        if (R != 999)
                        {
                            Rotation.XCoordDiff = Mirror * Theta * Math.Sin((LatCarr + AngleRotation) * Math.PI / 180) * 0.5 * DiskDiameter;
                            Rotation.YCoordDiff = Flip * Theta * Math.Cos((LatCarr + AngleRotation) * Math.PI / 180) * 0.5 * DiskDiameter;
                            Rotation.SpotAvertedDiff = true;
                        }
                        else // rotation on both limbs and far side
                        {
                            // As in the Carrington path, this final case writes coordinates
                            // whatever R is.
                            LongDiff = -(HelioParams.L0 + 180 - SunspotCoord.Long);
                            Heliofunctions.LatLongtoRThetaLimb(SunspotCoord.Lat, LongDiff, Cmin, -HelioParams.B0, ref R, ref Theta, ref LatCarr);
                            Rotation.XCoordDiff = Mirror * Theta * Math.Sin((LatCarr + AngleRotation) * Math.PI / 180) * 0.5 * DiskDiameter;
                            Rotation.YCoordDiff = Flip * Theta * Math.Cos((LatCarr + AngleRotation) * Math.PI / 180) * 0.5 * DiskDiameter;
                            Rotation.SpotAvertedDiff = true;
                        }
                    }
                }
                // Update Carrington Rotation
                if (HelioParams.L0 >= 180)
                {
                    // The rotation number uses the same ±180° rule as above, applied to the
                    // drifted longitude.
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
            // The lat/long display is always refreshed, while the spot and image overlays are
            // redrawn only when their picture boxes are visible. CalcDisplayArea runs between the
            // two groups.
            DisplayLatLong();
            if (pictureBox1.Visible == true)
            {
                DisplaySunspot();
            }
            CalcDisplayArea();
            if (pictureBox2.Visible == true)
            {
                DisplayImage1LatLong();
                if (Sunspot1.Checked)
                {
                    DisplaySunspot1();
                }
            }

            // When the region summary is shown, the load handler is called directly with this
            // event's arguments, but only if reloading on change is checked; the summary is then
            // redrawn.
            if (SolarRegionSummary1.Checked)
            {
                if (LoadSRS2.Checked)
                {
                    LoadSRS2_click(sender, e);
                }
                DisplaySRS();
            }
            // With neither arc option checked, any measured separation is cleared: the lengths and
            // B values are set to -999 and the second click is reset before the display is
            // refreshed.
            if (!Arc1.Checked && !Arc2.Checked)
            {
                Distance.SecondClick = false;
                Distance.LengthDeg = -999;
                Distance.LengthKm = -999;
                Distance.B1 = -999;
                Distance.B2 = -999;
                DisplaySeparationParams();
            }
            // Clearing the flag ends the adjustment, so the next user change takes a new snapshot
            // and is checked for wraps again.
            AdjustTime = false;
        }
        #endregion
    }
}
