using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Globalization;
using System.Runtime;
using Microsoft.Win32;

namespace HelioViewer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Formats the Sun's RA, Dec, altitude, azimuth and position angle into their labels at the
        /// precision picked for each group, then sizes and places each label. Every label's
        /// position depends on its text, so the text must be set before the position is computed.
        /// </summary>
        private void DisplaySolarPos()
        {
            // These scratch variables are shared by every section below. Each section assigns them
            // before reading them, so nothing carries over from one section to the next.
            int Whole, Minutes, Seconds;
            double DecimalMinutes;
            char degree_symbol = '\u00B0';
            char minute_symbol = '\'';
            char second_symbol = '"';

            // Print small text under PA triangle
            PACaption.Text = Convert.ToString('\u03B7');//this is eta

            //---RIGHT ASCENSION
            if (PrecisionRAStatus == 1)
            {
                // Hours come from Math.Floor, so the minutes remainder is never negative when RA
                // is not negative.
                Whole = (int)Math.Floor(HelioParams.RA);
                DecimalMinutes = (HelioParams.RA - Whole) * 60.0;
                // Adding 0.5 before flooring rounds half up. For example, 0.2525 h gives 15.15
                // min, which becomes 15.
                Minutes = (int)Math.Floor(DecimalMinutes + 0.5);
                // Rounding can push the minutes to 60, for example RA 23.999 h gives 59.94 min,
                // which rounds to 60. The minutes then carry into the hour so the label never
                // shows "60m".
                if (Minutes == 60)
                {
                    Whole++;
                    // RA wraps at 24 h, so the carry turns 23h 60m into 0h 00m rather than 24h
                    // 00m.
                    if (Whole == 24) { Whole = 0; }
                    Minutes = 0;
                }
                // Two leading spaces stand in for the missing tens digit of the hour, and a "0" is
                // added before single-digit minutes. Both keep the label the same number of
                // characters for any value.
                if (Whole < 10)
                {
                    if (Minutes < 10)
                    {
                        RALabel.Text = "  " + Convert.ToString(Whole) + "h 0" + Convert.ToString(Minutes) + "m";
                    }
                    else
                    {
                        RALabel.Text = "  " + Convert.ToString(Whole) + "h " + Convert.ToString(Minutes) + "m";
                    }
                }
                else
                {
                    if (Minutes < 10)
                    {
                        RALabel.Text = Convert.ToString(Whole) + "h 0" + Convert.ToString(Minutes) + "m";
                    }
                    else
                    {
                        RALabel.Text = Convert.ToString(Whole) + "h " + Convert.ToString(Minutes) + "m";
                    }
                }
                // The left edge moves by half the character count, not the pixel width, and the
                // division is integer. "  5h 07m" is 8 characters, giving 24 - 4 = 20.
                RALabel.Left = 24 - RALabel.Text.Length / 2;
                Size RALabel_size = TextRenderer.MeasureText(RALabel.Text, this.Font);
                // The width is measured after the text is set, so the label always fits the string
                // just written.
                RALabel.Width = RALabel_size.Width + 3; // measure text with font + 3
            }

            else if (PrecisionRAStatus == 2)
            {
                Whole = (int)Math.Floor(HelioParams.RA);
                DecimalMinutes = (HelioParams.RA - Whole) * 60.0;
                // Rounds the minutes to one decimal, half up. For example, 15.249 becomes 152.99,
                // floors to 152, and gives 15.2.
                DecimalMinutes = Math.Floor(DecimalMinutes * 10.0 + 0.5) / 10.0;
                // The exact comparison with 60.0 works because the value was just rounded to
                // tenths. 59.96 gives 600 / 10.0 = 60.0 exactly, which carries into the hour.
                if (DecimalMinutes == 60.0)
                {
                    Whole++;
                    if (Whole == 24) { Whole = 0; }
                    DecimalMinutes = 0.0;
                }
                if (Whole < 10)
                {
                    if (DecimalMinutes < 10.0)
                    {
                        // InvariantCulture keeps the decimal separator a dot under any system
                        // locale. "{0:0.0}" does not zero-pad, so the "0" before single-digit
                        // minutes is added by hand.
                        RALabel.Text = "  " + Convert.ToString(Whole) + "h 0" + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", DecimalMinutes) + "m";
                    }
                    else
                    {
                        RALabel.Text = "  " + Convert.ToString(Whole) + "h " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", DecimalMinutes) + "m";
                    }
                }
                else
                {
                    if (DecimalMinutes < 10.0)
                    {
                        RALabel.Text = Convert.ToString(Whole) + "h 0" + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", DecimalMinutes) + "m";
                    }
                    else
                    {
                        RALabel.Text = Convert.ToString(Whole) + "h " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", DecimalMinutes) + "m";
                    }
                }
                // The base offset shrinks from 24 to 22 to 20 as precision rises, because the
                // longer strings need to start further left.
                RALabel.Left = 22 - RALabel.Text.Length / 2;
                Size RALabel_size = TextRenderer.MeasureText(RALabel.Text, this.Font);
                RALabel.Width = RALabel_size.Width + 3;
            }
            else if (PrecisionRAStatus == 3)
            {
                // At this precision hours, minutes and seconds are all floored with no rounding,
                // so no carry into the next unit is applied. For example, 12.3456 h gives 12h,
                // 20.736 min giving 20m, and 44.16 s giving 44s.
                Whole = (int)Math.Floor(HelioParams.RA);
                Minutes = (int)Math.Floor((HelioParams.RA - Whole) * 60.0);
                // The seconds are taken from the remainder left after the whole minutes, computed
                // again from RA rather than from a stored fraction.
                Seconds = (int)Math.Floor(((HelioParams.RA - Whole) * 60.0 - Minutes) * 60.0);
                if (Whole < 10)
                {
                    if (Minutes < 10)
                    {
                        if (Seconds < 10)
                        {
                            RALabel.Text = "  " + Convert.ToString(Whole) + "h 0" + Convert.ToString(Minutes) + "m 0" + Convert.ToString(Seconds) + "s";
                        }
                        else
                        {
                            RALabel.Text = "  " + Convert.ToString(Whole) + "h 0" + Convert.ToString(Minutes) + "m " + Convert.ToString(Seconds) + "s";
                        }
                    }
                    else
                    {
                        if (Seconds < 10)
                        {
                            RALabel.Text = "  " + Convert.ToString(Whole) + "h " + Convert.ToString(Minutes) + "m 0" + Convert.ToString(Seconds) + "s";
                        }
                        else
                        {
                            RALabel.Text = "  " + Convert.ToString(Whole) + "h " + Convert.ToString(Minutes) + "m " + Convert.ToString(Seconds) + "s";
                        }
                    }
                }
                else
                {
                    if (Minutes < 10)
                    {
                        if (Seconds < 10)
                        {
                            RALabel.Text = Convert.ToString(Whole) + "h 0" + Convert.ToString(Minutes) + "m 0" + Convert.ToString(Seconds) + "s";
                        }
                        else
                        {
                            RALabel.Text = Convert.ToString(Whole) + "h 0" + Convert.ToString(Minutes) + "m " + Convert.ToString(Seconds) + "s";
                        }
                    }
                    else
                    {
                        if (Seconds < 10)
                        {
                            RALabel.Text = Convert.ToString(Whole) + "h " + Convert.ToString(Minutes) + "m 0" + Convert.ToString(Seconds) + "s";
                        }
                        else
                        {
                            RALabel.Text = Convert.ToString(Whole) + "h " + Convert.ToString(Minutes) + "m " + Convert.ToString(Seconds) + "s";
                        }
                    }
                }
                // The width margin here is 4 rather than 3 as in the other RA cases.
                RALabel.Left = 20 - RALabel.Text.Length / 2;
                Size RALabel_size = TextRenderer.MeasureText(RALabel.Text, this.Font);
                RALabel.Width = RALabel_size.Width + 4;
            }
            // The precision rules for declination follow the RA ones. There is no 24-style wrap
            // here, and the sign is handled separately.
            if (PrecisionDecStatus == 1)
            {
                // Degrees and minutes are split from the absolute value. Flooring a negative Dec
                // directly would give the wrong whole degree, for example -0.5 would become -1
                // plus 30'.
                if (HelioParams.Dec >= 0.0)
                {
                    Whole = (int)Math.Floor(HelioParams.Dec);
                    Minutes = (int)Math.Floor((HelioParams.Dec - Whole) * 60.0 + 0.5);
                    if (Minutes == 60)
                    {
                        Whole++;
                        Minutes = 0;
                    }
                }
                else
                {
                    // For a negative Dec the rounding and the 60' carry are done on the magnitude,
                    // and the sign is applied afterwards. For example, -0.9999 gives 0° 59.994',
                    // which rounds to 60', becomes 1° 00', and is shown as -1° 00'.
                    Whole = (int)Math.Floor(-HelioParams.Dec);
                    Minutes = (int)Math.Floor((-HelioParams.Dec - Whole) * 60.0 + 0.5);
                    if (Minutes == 60)
                    {
                        Whole++;
                        Minutes = 0;
                    }
                    // The sign is put back only after the carry, so Whole++ above always
                    // increases the magnitude.
                    Whole = -Whole;
                }
                // Dec is tested again instead of Whole, because Whole is 0 for any Dec
                // between -1 and 0 and cannot show the sign.
                if (HelioParams.Dec >= 0.0)
                {
                    if (Whole < 10)
                    {
                        if (Minutes < 10)
                        {
                            DecLabel.Text = "  +" + Convert.ToString(Whole) + degree_symbol + " 0" + Convert.ToString(Minutes) + minute_symbol;
                        }
                        else
                        {
                            DecLabel.Text = "  +" + Convert.ToString(Whole) + degree_symbol + " " + Convert.ToString(Minutes) + minute_symbol;
                        }
                    }
                    else
                    {
                        if (Minutes < 10)
                        {
                            DecLabel.Text = "+" + Convert.ToString(Whole) + degree_symbol + " 0" + Convert.ToString(Minutes) + minute_symbol;
                        }
                        else
                        {
                            DecLabel.Text = "+" + Convert.ToString(Whole) + degree_symbol + " " + Convert.ToString(Minutes) + minute_symbol;
                        }
                    }
                }
                else
                {
                    // Convert.ToString(0) has no minus sign, so a Dec that is negative but above
                    // -1° gets an explicit "-". The padding drops to two spaces so the total
                    // length still matches the other cases.
                    if (Whole == 0)
                    {
                        if (Minutes < 10)
                        {
                            DecLabel.Text = "  -" + Convert.ToString(Whole) + degree_symbol + " 0" + Convert.ToString(Minutes) + minute_symbol;
                        }
                        else
                        {
                            DecLabel.Text = "  -" + Convert.ToString(Whole) + degree_symbol + " " + Convert.ToString(Minutes) + minute_symbol;
                        }
                    }
                    else if (Whole > -10)
                    {
                        if (Minutes < 10)
                        {
                            DecLabel.Text = "  " + Convert.ToString(Whole) + degree_symbol + " 0" + Convert.ToString(Minutes) + minute_symbol;
                        }
                        else
                        {
                            DecLabel.Text = "  " + Convert.ToString(Whole) + degree_symbol + " " + Convert.ToString(Minutes) + minute_symbol;
                        }
                    }
                    else
                    {
                        if (Minutes < 10)
                        {
                            DecLabel.Text = Convert.ToString(Whole) + degree_symbol + " 0" + Convert.ToString(Minutes) + minute_symbol;
                        }
                        else
                        {
                            DecLabel.Text = Convert.ToString(Whole) + degree_symbol + " " + Convert.ToString(Minutes) + minute_symbol;
                        }
                    }
                }
                // Orientations 1 and 2 use one column layout. The others move the Dec caption and
                // label 10 px further left.
                if (DiskOrientation1.Checked == true || DiskOrientation2.Checked == true)
                {
                    // Each caption and its label move together. The caption shift from 124 to 114
                    // equals the extra -10 on the label in the branch below.
                    DecCaption.Left = 124;
                    DecLabel.Left = 116 - DecLabel.Text.Length / 2;
                    Size DecLabel_size = TextRenderer.MeasureText(DecLabel.Text, this.Font);
                    DecLabel.Width = DecLabel_size.Width + 3;
                }
                else
                {
                    DecCaption.Left = 114;
                    DecLabel.Left = 116 - DecLabel.Text.Length / 2 - 10;
                    Size DecLabel_size = TextRenderer.MeasureText(DecLabel.Text, this.Font);
                    DecLabel.Width = DecLabel_size.Width + 3;
                }
            }
            else if (PrecisionDecStatus == 2)
            {
                // At this precision only the minutes fraction is kept, not rounded yet. Rounding
                // happens below, once per sign, so that each sign can carry in its own direction.
                if (HelioParams.Dec >= 0.0)
                {
                    Whole = (int)Math.Floor(HelioParams.Dec);
                    DecimalMinutes = (HelioParams.Dec - Whole) * 60.0;
                }
                else
                {
                    Whole = (int)Math.Floor(-HelioParams.Dec);
                    DecimalMinutes = (-HelioParams.Dec - Whole) * 60.0;
                    Whole = -Whole;
                }
                if (HelioParams.Dec >= 0.0)
                {
                    DecimalMinutes = Math.Floor(DecimalMinutes * 10.0 + 0.5) / 10.0;
                    if (DecimalMinutes == 60.0)
                    {
                        Whole++;
                        DecimalMinutes = 0.0;
                    }
                    if (Whole < 10)
                    {
                        if (DecimalMinutes < 10.0)
                        {
                            DecLabel.Text = "  +" + Convert.ToString(Whole) + degree_symbol + " 0" + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", DecimalMinutes) + minute_symbol;
                        }
                        else
                        {
                            DecLabel.Text = "  +" + Convert.ToString(Whole) + degree_symbol + " " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", DecimalMinutes) + minute_symbol;
                        }
                    }
                    else
                    {
                        if (DecimalMinutes < 10.0)
                        {
                            DecLabel.Text = "+" + Convert.ToString(Whole) + degree_symbol + " 0" + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", DecimalMinutes) + minute_symbol;
                        }
                        else
                        {
                            DecLabel.Text = "+" + Convert.ToString(Whole) + degree_symbol + " " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", DecimalMinutes) + minute_symbol;
                        }
                    }
                }
                else
                {
                    // DecimalMinutes holds the magnitude of the minutes here, so rounding is the same as
                    // for a positive Dec.
                    DecimalMinutes = Math.Floor(DecimalMinutes * 10.0 + 0.5) / 10.0;
                    if (DecimalMinutes == 60.0)
                    {
                        // Whole already holds a negative value, so decrementing it increases
                        // the magnitude. For example, -5.9995° gives -5° with 59.97', which rounds
                        // to 60.0 and becomes -6° 00.0'.
                        Whole--;
                        DecimalMinutes = 0.0;
                    }
                    if (Whole > -10)
                    {
                        // This check comes after the carry, so a value such as -0.99999° that
                        // carries to -1 is no longer treated as the zero-degree case.
                        if (Whole == 0)
                        {
                            if (DecimalMinutes < 10.0)
                            {
                                DecLabel.Text = "   -" + Convert.ToString(Whole) + degree_symbol + " 0" + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", DecimalMinutes) + minute_symbol;
                            }
                            else
                            {
                                DecLabel.Text = "   -" + Convert.ToString(Whole) + degree_symbol + " " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", DecimalMinutes) + minute_symbol;
                            }
                        }
                        else
                        {
                            if (DecimalMinutes < 10.0)
                            {
                                DecLabel.Text = "   " + Convert.ToString(Whole) + degree_symbol + " 0" + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", DecimalMinutes) + minute_symbol;
                            }
                            else
                            {
                                DecLabel.Text = "   " + Convert.ToString(Whole) + degree_symbol + " " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", DecimalMinutes) + minute_symbol;
                            }
                        }
                    }
                    else
                    {
                        if (DecimalMinutes < 10.0)
                        {
                            DecLabel.Text = " " + Convert.ToString(Whole) + degree_symbol + " 0" + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", DecimalMinutes) + minute_symbol;
                        }
                        else
                        {
                            DecLabel.Text = " " + Convert.ToString(Whole) + degree_symbol + " " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", DecimalMinutes) + minute_symbol;
                        }
                    }
                }
                if (DiskOrientation1.Checked == true || DiskOrientation2.Checked == true)
                {
                    DecCaption.Left = 124;
                    DecLabel.Left = 112 - DecLabel.Text.Length / 2;
                    Size DecLabel_size = TextRenderer.MeasureText(DecLabel.Text, this.Font);
                    DecLabel.Width = DecLabel_size.Width + 3;
                }
                else
                {
                    DecCaption.Left = 114;
                    DecLabel.Left = 112 - DecLabel.Text.Length / 2 - 10;
                    Size DecLabel_size = TextRenderer.MeasureText(DecLabel.Text, this.Font);
                    DecLabel.Width = DecLabel_size.Width + 3;
                }
            }
            else
            {
                // This is the last precision choice, used for any PrecisionDecStatus other than 1
                // or 2. Degrees, minutes and seconds are floored from the magnitude with no
                // rounding and no carry.
                if (HelioParams.Dec >= 0.0)
                {
                    Whole = (int)Math.Floor(HelioParams.Dec);
                    Minutes = (int)Math.Floor((HelioParams.Dec - Whole) * 60.0);
                    Seconds = (int)Math.Floor(((HelioParams.Dec - Whole) * 60.0 - Minutes) * 60.0);
                }
                else
                {
                    Whole = (int)Math.Floor(-HelioParams.Dec);
                    Minutes = (int)Math.Floor((-HelioParams.Dec - Whole) * 60.0);
                    Seconds = (int)Math.Floor(((-HelioParams.Dec - Whole) * 60.0 - Minutes) * 60.0);
                    // The sign is reapplied after the seconds are taken, so every part is computed
                    // from the positive magnitude. For example, -0.5° gives 0, 30 and 0, and is
                    // shown as "  -0° 30' 00\"".
                    Whole = -Whole;
                }
                if (HelioParams.Dec >= 0.0)
                {
                    if (Whole < 10)
                    {
                        if (Minutes < 10)
                        {
                            if (Seconds < 10)
                            {
                                DecLabel.Text = "  +" + Convert.ToString(Whole) + degree_symbol + " 0" + Convert.ToString(Minutes) + minute_symbol + " 0" + Convert.ToString(Seconds) + second_symbol;
                            }
                            else
                            {
                                DecLabel.Text = "  +" + Convert.ToString(Whole) + degree_symbol + " 0" + Convert.ToString(Minutes) + minute_symbol + " " + Convert.ToString(Seconds) + second_symbol;
                            }
                        }
                        else
                        {
                            if (Seconds < 10)
                            {
                                DecLabel.Text = "  +" + Convert.ToString(Whole) + degree_symbol + " " + Convert.ToString(Minutes) + minute_symbol + " 0" + Convert.ToString(Seconds) + second_symbol;
                            }
                            else
                            {
                                DecLabel.Text = "  +" + Convert.ToString(Whole) + degree_symbol + " " + Convert.ToString(Minutes) + minute_symbol + " " + Convert.ToString(Seconds) + second_symbol;
                            }
                        }
                    }
                    else
                    {
                        if (Minutes < 10)
                        {
                            if (Seconds < 10)
                            {
                                DecLabel.Text = "+" + Convert.ToString(Whole) + degree_symbol + " 0" + Convert.ToString(Minutes) + minute_symbol + " 0" + Convert.ToString(Seconds) + second_symbol;
                            }
                            else
                            {
                                DecLabel.Text = "+" + Convert.ToString(Whole) + degree_symbol + " 0" + Convert.ToString(Minutes) + minute_symbol + " " + Convert.ToString(Seconds) + second_symbol;
                            }
                        }
                        else
                        {
                            if (Seconds < 10)
                            {
                                DecLabel.Text = "+" + Convert.ToString(Whole) + degree_symbol + " " + Convert.ToString(Minutes) + minute_symbol + " 0" + Convert.ToString(Seconds) + second_symbol;
                            }
                            else
                            {
                                DecLabel.Text = "+" + Convert.ToString(Whole) + degree_symbol + " " + Convert.ToString(Minutes) + minute_symbol + " " + Convert.ToString(Seconds) + second_symbol;
                            }
                        }
                    }
                }
                else
                {
                    // As at the lower precisions, a negative Dec whose whole degree is 0 needs the
                    // "-" written by hand.
                    if (Whole == 0)
                    {
                        if (Minutes < 10)
                        {
                            if (Seconds < 10)
                            {
                                DecLabel.Text = "  -" + Convert.ToString(Whole) + degree_symbol + " 0" + Convert.ToString(Minutes) + minute_symbol + " 0" + Convert.ToString(Seconds) + second_symbol;
                            }
                            else
                            {
                                DecLabel.Text = "  -" + Convert.ToString(Whole) + degree_symbol + " 0" + Convert.ToString(Minutes) + minute_symbol + " " + Convert.ToString(Seconds) + second_symbol;
                            }
                        }
                        else
                        {
                            if (Seconds < 10)
                            {
                                DecLabel.Text = "  -" + Convert.ToString(Whole) + degree_symbol + " " + Convert.ToString(Minutes) + minute_symbol + " 0" + Convert.ToString(Seconds) + second_symbol;
                            }
                            else
                            {
                                DecLabel.Text = "  -" + Convert.ToString(Whole) + degree_symbol + " " + Convert.ToString(Minutes) + minute_symbol + " " + Convert.ToString(Seconds) + second_symbol;
                            }
                        }
                    }
                    else if (Whole > -10)
                    {
                        if (Minutes < 10)
                        {
                            if (Seconds < 10)
                            {
                                DecLabel.Text = "  " + Convert.ToString(Whole) + degree_symbol + " 0" + Convert.ToString(Minutes) + minute_symbol + " 0" + Convert.ToString(Seconds) + second_symbol;
                            }
                            else
                            {
                                DecLabel.Text = "  " + Convert.ToString(Whole) + degree_symbol + " 0" + Convert.ToString(Minutes) + minute_symbol + " " + Convert.ToString(Seconds) + second_symbol;
                            }
                        }
                        else
                        {
                            if (Seconds < 10)
                            {
                                DecLabel.Text = "  " + Convert.ToString(Whole) + degree_symbol + " " + Convert.ToString(Minutes) + minute_symbol + " 0" + Convert.ToString(Seconds) + second_symbol;
                            }
                            else
                            {
                                DecLabel.Text = "  " + Convert.ToString(Whole) + degree_symbol + " " + Convert.ToString(Minutes) + minute_symbol + " " + Convert.ToString(Seconds) + second_symbol;
                            }
                        }
                    }
                    else
                    {
                        if (Minutes < 10)
                        {
                            if (Seconds < 10)
                            {
                                DecLabel.Text = Convert.ToString(Whole) + degree_symbol + " 0" + Convert.ToString(Minutes) + minute_symbol + " 0" + Convert.ToString(Seconds) + second_symbol;
                            }
                            else
                            {
                                DecLabel.Text = Convert.ToString(Whole) + degree_symbol + " 0" + Convert.ToString(Minutes) + minute_symbol + " " + Convert.ToString(Seconds) + second_symbol;
                            }
                        }
                        else
                        {
                            if (Seconds < 10)
                            {
                                DecLabel.Text = Convert.ToString(Whole) + degree_symbol + " " + Convert.ToString(Minutes) + minute_symbol + " 0" + Convert.ToString(Seconds) + second_symbol;
                            }
                            else
                            {
                                DecLabel.Text = Convert.ToString(Whole) + degree_symbol + " " + Convert.ToString(Minutes) + minute_symbol + " " + Convert.ToString(Seconds) + second_symbol;
                            }
                        }
                    }
                }
                if (DiskOrientation1.Checked == true || DiskOrientation2.Checked == true)
                {
                    DecCaption.Left = 124;
                    DecLabel.Left = 108 - DecLabel.Text.Length / 2;
                    Size DecLabel_size = TextRenderer.MeasureText(DecLabel.Text, this.Font);
                    DecLabel.Width = DecLabel_size.Width + 3;
                }
                else
                {
                    DecCaption.Left = 114;
                    DecLabel.Left = 108 - DecLabel.Text.Length / 2 - 10;
                    Size DecLabel_size = TextRenderer.MeasureText(DecLabel.Text, this.Font);
                    DecLabel.Width = DecLabel_size.Width + 3;
                }
            }
            // Altitude, azimuth and position angle share one precision setting. Each is rounded
            // half up to 0, 1 or 2 decimals depending on that setting.
            if (PrecisionAltAziStatus == 1)
            {
                // Rounding happens before the sign test, so a value such as -0.4 rounds to 0 and
                // is shown without a minus sign.
                DecimalMinutes = Math.Floor(HelioParams.Alt + 0.5);
                // The padding scheme keeps the string length fixed: one space for 10 and above,
                // three for 0–9, none for -10 and below, and two for -9 to -1. A minus sign takes
                // the place of one padding character.
                if (DecimalMinutes >= 0.0)
                {
                    if (DecimalMinutes >= 10.0)
                    {
                        AltLabel.Text = " " + string.Format(CultureInfo.InvariantCulture, "{0:0}", DecimalMinutes) + degree_symbol;
                    }
                    else
                    {
                        AltLabel.Text = "   " + string.Format(CultureInfo.InvariantCulture, "{0:0}", DecimalMinutes) + degree_symbol;
                    }
                }
                else
                {
                    if (DecimalMinutes <= -10.0)
                    {
                        AltLabel.Text = string.Format(CultureInfo.InvariantCulture, "{0:0}", DecimalMinutes) + degree_symbol;
                    }
                    else
                    {
                        AltLabel.Text = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0}", DecimalMinutes) + degree_symbol;
                    }
                }
                // With half-up rounding, an azimuth of 359.6 rounds to 360.
                DecimalMinutes = Math.Floor(HelioParams.Azi + 0.5);
                // 360° and 0° are the same direction, so the rounded value wraps to 0 and the
                // label never reads 360.
                if (DecimalMinutes == 360.0) { DecimalMinutes = 0.0; }
                // Two spaces replace each missing leading digit. That gives none at 100 and above,
                // two at 10–99, and four below 10.
                if (DecimalMinutes >= 100.0)
                {
                    AziLabel.Text = string.Format(CultureInfo.InvariantCulture, "{0:0}", DecimalMinutes) + degree_symbol;
                }
                else if (DecimalMinutes >= 10.0)
                {
                    AziLabel.Text = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0}", DecimalMinutes) + degree_symbol;
                }
                else
                {
                    AziLabel.Text = "    " + string.Format(CultureInfo.InvariantCulture, "{0:0}", DecimalMinutes) + degree_symbol;
                }
                // The position angle uses the same sign-aware padding as altitude.
                DecimalMinutes = Math.Floor(HelioParams.PA + 0.5);
                if (DecimalMinutes >= 0.0)
                {
                    if (DecimalMinutes >= 10.0)
                    {
                        PALabel.Text = " " + string.Format(CultureInfo.InvariantCulture, "{0:0}", DecimalMinutes) + degree_symbol;
                    }
                    else
                    {
                        PALabel.Text = "   " + string.Format(CultureInfo.InvariantCulture, "{0:0}", DecimalMinutes) + degree_symbol;
                    }
                }
                else
                {
                    if (DecimalMinutes <= -10.0)
                    {
                        PALabel.Text = string.Format(CultureInfo.InvariantCulture, "{0:0}", DecimalMinutes) + degree_symbol;
                    }
                    else
                    {
                        PALabel.Text = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0}", DecimalMinutes) + degree_symbol;
                    }
                }

                // Widths are measured from the numeric text. The dash placeholder written at the
                // end of the method does not change these widths.
                Size AltLabel_size = TextRenderer.MeasureText(AltLabel.Text, this.Font);
                AltLabel.Width = AltLabel_size.Width + 3;
                Size AziLabel_size = TextRenderer.MeasureText(AziLabel.Text, this.Font);
                AziLabel.Width = AziLabel_size.Width + 3;
                Size PALabel_size = TextRenderer.MeasureText(PALabel.Text, this.Font);
                PALabel.Width = PALabel_size.Width + 3;

                // Orientations 1 and 2 hide the position angle. The other orientations show it,
                // and shift altitude and azimuth left to make room.
                if (DiskOrientation1.Checked == true || DiskOrientation2.Checked == true)
                {
                    AltCaption.Left = 216;
                    AziCaption.Left = 268;
                    AltLabel.Left = 214 - AltLabel.Text.Length / 2;
                    AziLabel.Left = 266 - AziLabel.Text.Length / 2;
                    // PACaption's text was set at the top of the method even though it may be
                    // hidden here. It keeps its text for when it becomes visible.
                    PACaption.Visible = false;
                    PALabel.Visible = false;
                }
                else
                {
                    AltCaption.Left = 181;
                    AziCaption.Left = 228;
                    // The extra -25 - 10 on the label equals the caption shift from 216 to 181, so
                    // the label stays aligned under its caption.
                    AltLabel.Left = 214 - AltLabel.Text.Length / 2 - 25 - 10;
                    // The extra -35 - 5 on the label equals the caption shift from 268 to 228.
                    AziLabel.Left = 266 - AziLabel.Text.Length / 2 - 35 - 5;
                    PACaption.Visible = true;
                    PALabel.Visible = true;
                    // The position angle is placed relative to the azimuth controls already moved
                    // above, so those two lines must run first.
                    PACaption.Left = AziCaption.Left + 47 + 5;
                    PALabel.Left = AziLabel.Left + 47;
                }
            }
            else if (PrecisionAltAziStatus == 2)
            {
                // Rounds to tenths, half up, toward positive infinity. For example, -3.25 gives
                // -32.5 + 0.5, which floors to -32 and shows as -3.2.
                DecimalMinutes = Math.Floor(HelioParams.Alt * 10.0 + 0.5) / 10.0;
                if (DecimalMinutes >= 0.0)
                {
                    if (DecimalMinutes >= 10.0)
                    {
                        AltLabel.Text = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", DecimalMinutes) + degree_symbol;
                    }
                    else
                    {
                        AltLabel.Text = "   " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", DecimalMinutes) + degree_symbol;
                    }
                }
                else
                {
                    if (DecimalMinutes <= -10.0)
                    {
                        AltLabel.Text = string.Format(CultureInfo.InvariantCulture, "{0:0.0}", DecimalMinutes) + degree_symbol;
                    }
                    else
                    {
                        AltLabel.Text = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", DecimalMinutes) + degree_symbol;
                    }
                }
                // The 360 test still works after rounding to tenths, because 3600 / 10.0 is
                // exactly 360.0. For example, 359.96 wraps to 0.0.
                DecimalMinutes = Math.Floor(HelioParams.Azi * 10.0 + 0.5) / 10.0;
                if (DecimalMinutes == 360.0) { DecimalMinutes = 0.0; }
                if (DecimalMinutes >= 100.0)
                {
                    AziLabel.Text = string.Format(CultureInfo.InvariantCulture, "{0:0.0}", DecimalMinutes) + degree_symbol;
                }
                else if (DecimalMinutes >= 10.0)
                {
                    AziLabel.Text = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", DecimalMinutes) + degree_symbol;
                }
                else
                {
                    AziLabel.Text = "    " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", DecimalMinutes) + degree_symbol;
                }
                DecimalMinutes = Math.Floor(HelioParams.PA * 10.0 + 0.5) / 10.0;
                if (DecimalMinutes >= 0.0)
                {
                    if (DecimalMinutes >= 10.0)
                    {
                        PALabel.Text = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", DecimalMinutes) + degree_symbol;
                    }
                    else
                    {
                        PALabel.Text = "   " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", DecimalMinutes) + degree_symbol;
                    }
                }
                else
                {
                    if (DecimalMinutes <= -10.0)
                    {
                        PALabel.Text = string.Format(CultureInfo.InvariantCulture, "{0:0.0}", DecimalMinutes) + degree_symbol;
                    }
                    else
                    {
                        PALabel.Text = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0.0}", DecimalMinutes) + degree_symbol;
                    }
                }

                Size AltLabel_size = TextRenderer.MeasureText(AltLabel.Text, this.Font);
                AltLabel.Width = AltLabel_size.Width + 3;
                Size AziLabel_size = TextRenderer.MeasureText(AziLabel.Text, this.Font);
                AziLabel.Width = AziLabel_size.Width + 3;
                Size PALabel_size = TextRenderer.MeasureText(PALabel.Text, this.Font);
                PALabel.Width = PALabel_size.Width + 3;

                if (DiskOrientation1.Checked == true || DiskOrientation2.Checked == true)
                {
                    AltCaption.Left = 216;
                    AziCaption.Left = 268;
                    // The base offsets are 3 px smaller than at whole degrees, to allow for the
                    // longer decimal text.
                    AltLabel.Left = 211 - AltLabel.Text.Length / 2;
                    AziLabel.Left = 263 - AziLabel.Text.Length / 2;
                    PACaption.Visible = false;
                    PALabel.Visible = false;
                }
                else
                {
                    AltCaption.Left = 181;
                    AziCaption.Left = 228;
                    AltLabel.Left = 211 - AltLabel.Text.Length / 2 - 25 - 10;
                    AziLabel.Left = 263 - AziLabel.Text.Length / 2 - 35 - 5;
                    PACaption.Visible = true;
                    PALabel.Visible = true;
                    PACaption.Left = AziCaption.Left + 47 + 5;
                    PALabel.Left = AziLabel.Left + 47;
                }
            }
            else
            {
                // Rounds to hundredths, for example 12.345 gives 1234.5 + 0.5, which floors to
                // 1235 and becomes 12.35. The base offsets below drop by another 3 px.
                DecimalMinutes = Math.Floor(HelioParams.Alt * 100.0 + 0.5) / 100.0;
                if (DecimalMinutes >= 0.0)
                {
                    if (DecimalMinutes >= 10.0)
                    {
                        AltLabel.Text = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", DecimalMinutes) + degree_symbol;
                    }
                    else
                    {
                        AltLabel.Text = "   " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", DecimalMinutes) + degree_symbol;
                    }
                }
                else
                {
                    if (DecimalMinutes <= -10.0)
                    {
                        AltLabel.Text = string.Format(CultureInfo.InvariantCulture, "{0:0.00}", DecimalMinutes) + degree_symbol;
                    }
                    else
                    {
                        AltLabel.Text = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", DecimalMinutes) + degree_symbol;
                    }
                }
                DecimalMinutes = Math.Floor(HelioParams.Azi * 100.0 + 0.5) / 100.0;
                if (DecimalMinutes == 360.0) { DecimalMinutes = 0.0; }
                if (DecimalMinutes >= 100.0)
                {
                    AziLabel.Text = string.Format(CultureInfo.InvariantCulture, "{0:0.00}", DecimalMinutes) + degree_symbol;
                }
                else if (DecimalMinutes >= 10.0)
                {
                    AziLabel.Text = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", DecimalMinutes) + degree_symbol;
                }
                else
                {
                    AziLabel.Text = "    " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", DecimalMinutes) + degree_symbol;
                }
                DecimalMinutes = Math.Floor(HelioParams.PA * 100.0 + 0.5) / 100.0;
                if (DecimalMinutes >= 0.0)
                {
                    if (DecimalMinutes >= 10.0)
                    {
                        PALabel.Text = " " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", DecimalMinutes) + degree_symbol;
                    }
                    else
                    {
                        PALabel.Text = "   " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", DecimalMinutes) + degree_symbol;
                    }
                }
                else
                {
                    if (DecimalMinutes <= -10.0)
                    {
                        PALabel.Text = string.Format(CultureInfo.InvariantCulture, "{0:0.00}", DecimalMinutes) + degree_symbol;
                    }
                    else
                    {
                        PALabel.Text = "  " + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", DecimalMinutes) + degree_symbol;
                    }
                }

                Size AltLabel_size = TextRenderer.MeasureText(AltLabel.Text, this.Font);
                AltLabel.Width = AltLabel_size.Width + 3;
                Size AziLabel_size = TextRenderer.MeasureText(AziLabel.Text, this.Font);
                AziLabel.Width = AziLabel_size.Width + 3;
                Size PALabel_size = TextRenderer.MeasureText(PALabel.Text, this.Font);
                PALabel.Width = PALabel_size.Width + 3;

                if (DiskOrientation1.Checked == true || DiskOrientation2.Checked == true)
                {
                    AltCaption.Left = 216;
                    AziCaption.Left = 268;
                    AltLabel.Left = 208 - AltLabel.Text.Length / 2;
                    AziLabel.Left = 260 - AziLabel.Text.Length / 2;
                    PACaption.Visible = false;
                    PALabel.Visible = false;
                }
                else
                {
                    AltCaption.Left = 181;
                    AziCaption.Left = 228;
                    AltLabel.Left = 208 - AltLabel.Text.Length / 2 - 25 - 10;
                    AziLabel.Left = 260 - AziLabel.Text.Length / 2 - 35 - 5;
                    PACaption.Visible = true;
                    PALabel.Visible = true;
                    PACaption.Left = AziCaption.Left + 47 + 5;
                    PALabel.Left = AziLabel.Left + 47;
                }
            }
            // An empty latitude box means there is no observer position. This check runs last, so
            // it overrides the altitude, azimuth and position-angle text written above.
            if (ObserverLatBox.Text=="")
            {
                // Only the text is replaced. The widths and positions computed from the numeric
                // strings stay as they are.
                AltLabel.Text = "     -";
                AziLabel.Text = "     -";
                PALabel.Text = "     -";
            }
        }//DisplaySolarPos
    }
}
