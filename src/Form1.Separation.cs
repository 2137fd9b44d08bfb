/*
 * Menu handlers of the main form that keep each group of colour items and each pair of
 * separation-mode items mutually exclusive, and write the choice into the shared SRS and Distance
 * state. The region colour items check the same colour in menus 2 and 3 and set both SRS colours
 * together, then rerun datePicker_ValueChanged and LoadSRS2_click. The Distance colour items only
 * store the colour and redraw nothing. The spot-in-middle toggle redraws the current separation at
 * once. It picks the arc or longitude-arc routine from GreatCircle1, and the variant from whether
 * pictureBox1 is visible.
 */
namespace HelioViewer
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Checks Black in both the menu-3 and menu-2 lists and sets SRS.Colour2 and SRS.Colour1
        /// alike, so either list shows the same region colour. The four sibling handlers below
        /// follow the same pattern for their colour, and each clears the other four marks in both
        /// lists.
        /// </summary>
        private void blackToolStripMenuItem3_Click(object sender, System.EventArgs e)
        {
            blackToolStripMenuItem3.Checked = true;
            redToolStripMenuItem3.Checked = false;
            greenToolStripMenuItem3.Checked = false;
            blueToolStripMenuItem3.Checked = false;
            whiteToolStripMenuItem3.Checked = false;
            SRS.Colour2 = "Black";
            blackToolStripMenuItem2.Checked = true;
            redToolStripMenuItem2.Checked = false;
            greenToolStripMenuItem2.Checked = false;
            blueToolStripMenuItem2.Checked = false;
            whiteToolStripMenuItem2.Checked = false;
            SRS.Colour1 = "Black";

            // Runs the date-change handler, which the Arc handlers call to reprint, and then
            // LoadSRS2_click; both run only after the two colour fields hold the new value.
            datePicker_ValueChanged(sender, e);
            LoadSRS2_click(sender, e);
        }

        private void redToolStripMenuItem3_Click(object sender, System.EventArgs e)
        {
            blackToolStripMenuItem3.Checked = false;
            redToolStripMenuItem3.Checked = true;
            greenToolStripMenuItem3.Checked = false;
            blueToolStripMenuItem3.Checked = false;
            whiteToolStripMenuItem3.Checked = false;
            SRS.Colour2 = "Red";
            blackToolStripMenuItem2.Checked = false;
            redToolStripMenuItem2.Checked = true;
            greenToolStripMenuItem2.Checked = false;
            blueToolStripMenuItem2.Checked = false;
            whiteToolStripMenuItem2.Checked = false;
            SRS.Colour1 = "Red";
            datePicker_ValueChanged(sender, e);
            LoadSRS2_click(sender, e);
        }

        private void greenToolStripMenuItem3_Click(object sender, System.EventArgs e)
        {
            blackToolStripMenuItem3.Checked = false;
            redToolStripMenuItem3.Checked = false;
            greenToolStripMenuItem3.Checked = true;
            blueToolStripMenuItem3.Checked = false;
            whiteToolStripMenuItem3.Checked = false;
            SRS.Colour2 = "Green";
            blackToolStripMenuItem2.Checked = false;
            redToolStripMenuItem2.Checked = false;
            greenToolStripMenuItem2.Checked = true;
            blueToolStripMenuItem2.Checked = false;
            whiteToolStripMenuItem2.Checked = false;
            SRS.Colour1 = "Green";
            datePicker_ValueChanged(sender, e);
            LoadSRS2_click(sender, e);
        }

        private void blueToolStripMenuItem3_Click(object sender, System.EventArgs e)
        {
            blackToolStripMenuItem3.Checked = false;
            redToolStripMenuItem3.Checked = false;
            greenToolStripMenuItem3.Checked = false;
            blueToolStripMenuItem3.Checked = true;
            whiteToolStripMenuItem3.Checked = false;
            SRS.Colour2 = "Blue";
            blackToolStripMenuItem2.Checked = false;
            redToolStripMenuItem2.Checked = false;
            greenToolStripMenuItem2.Checked = false;
            blueToolStripMenuItem2.Checked = true;
            whiteToolStripMenuItem2.Checked = false;
            SRS.Colour1 = "Blue";
            datePicker_ValueChanged(sender, e);
            LoadSRS2_click(sender, e);
        }

        private void whiteToolStripMenuItem3_Click(object sender, System.EventArgs e)
        {
            blackToolStripMenuItem3.Checked = false;
            redToolStripMenuItem3.Checked = false;
            greenToolStripMenuItem3.Checked = false;
            blueToolStripMenuItem3.Checked = false;
            whiteToolStripMenuItem3.Checked = true;
            SRS.Colour2 = "White";
            blackToolStripMenuItem2.Checked = false;
            redToolStripMenuItem2.Checked = false;
            greenToolStripMenuItem2.Checked = false;
            blueToolStripMenuItem2.Checked = false;
            whiteToolStripMenuItem2.Checked = true;
            SRS.Colour1 = "White";
            datePicker_ValueChanged(sender, e);
            LoadSRS2_click(sender, e);
        }

        /// <summary>
        /// Arc1 and Arc2 are exclusive: checking one clears the other. Only unchecking calls the
        /// reprint; checking changes the marks and draws nothing here.
        /// </summary>
        private void Arc1Click(object sender, System.EventArgs e)
        {
            if (Arc1.Checked)//if currently checked...
            {
                Arc1.Checked = false;//change to unchecked
                //reprint
                datePicker_ValueChanged(sender, e);
            }
            else
            {
                Arc1.Checked = true;//if currently unchecked, change to checked
                Arc2.Checked = false;
            }
        }

        /// <summary>
        /// Mirror of Arc1Click with the roles swapped; here too only unchecking reprints.
        /// </summary>
        private void Arc2Click(object sender, System.EventArgs e)
        {
            if (Arc2.Checked)//if currently checked...
            {
                Arc2.Checked = false;//change to unchecked
                //reprint
                datePicker_ValueChanged(sender, e);
            }
            else
            {
                Arc2.Checked = true;//if currently unchecked, change to checked
                Arc1.Checked = false;
            }
        }

        /// <summary>
        /// Menu 4 drives Distance.Colour1. Each of its five items checks itself and clears the
        /// other four, and unlike the region colour items nothing is redrawn here.
        /// </summary>
        private void blackToolStripMenuItem4_Click(object sender, System.EventArgs e)
        {
            blackToolStripMenuItem4.Checked = true;
            redToolStripMenuItem4.Checked = false;
            greenToolStripMenuItem4.Checked = false;
            blueToolStripMenuItem4.Checked = false;
            whiteToolStripMenuItem4.Checked = false;
            Distance.Colour1 = "Black";
        }

        private void redToolStripMenuItem4_Click(object sender, System.EventArgs e)
        {
            blackToolStripMenuItem4.Checked = false;
            redToolStripMenuItem4.Checked = true;
            greenToolStripMenuItem4.Checked = false;
            blueToolStripMenuItem4.Checked = false;
            whiteToolStripMenuItem4.Checked = false;
            Distance.Colour1 = "Red";
        }

        private void greenToolStripMenuItem4_Click(object sender, System.EventArgs e)
        {
            blackToolStripMenuItem4.Checked = false;
            redToolStripMenuItem4.Checked = false;
            greenToolStripMenuItem4.Checked = true;
            blueToolStripMenuItem4.Checked = false;
            whiteToolStripMenuItem4.Checked = false;
            Distance.Colour1 = "Green";
        }

        private void blueToolStripMenuItem4_Click(object sender, System.EventArgs e)
        {
            blackToolStripMenuItem4.Checked = false;
            redToolStripMenuItem4.Checked = false;
            greenToolStripMenuItem4.Checked = false;
            blueToolStripMenuItem4.Checked = true;
            whiteToolStripMenuItem4.Checked = false;
            Distance.Colour1 = "Blue";
        }

        private void whiteToolStripMenuItem4_Click(object sender, System.EventArgs e)
        {
            blackToolStripMenuItem4.Checked = false;
            redToolStripMenuItem4.Checked = false;
            greenToolStripMenuItem4.Checked = false;
            blueToolStripMenuItem4.Checked = false;
            whiteToolStripMenuItem4.Checked = true;
            Distance.Colour1 = "White";
        }

        /// <summary>
        /// Menu 5 drives Distance.Colour2 the same way, independently of the menu-4 choice, so the
        /// two separation colours can differ.
        /// </summary>
        private void blackToolStripMenuItem5_Click(object sender, System.EventArgs e)
        {
            blackToolStripMenuItem5.Checked = true;
            redToolStripMenuItem5.Checked = false;
            greenToolStripMenuItem5.Checked = false;
            blueToolStripMenuItem5.Checked = false;
            whiteToolStripMenuItem5.Checked = false;
            Distance.Colour2 = "Black";
        }

        private void redToolStripMenuItem5_Click(object sender, System.EventArgs e)
        {
            blackToolStripMenuItem5.Checked = false;
            redToolStripMenuItem5.Checked = true;
            greenToolStripMenuItem5.Checked = false;
            blueToolStripMenuItem5.Checked = false;
            whiteToolStripMenuItem5.Checked = false;
            Distance.Colour2 = "Red";
        }

        private void greenToolStripMenuItem5_Click(object sender, System.EventArgs e)
        {
            blackToolStripMenuItem5.Checked = false;
            redToolStripMenuItem5.Checked = false;
            greenToolStripMenuItem5.Checked = true;
            blueToolStripMenuItem5.Checked = false;
            whiteToolStripMenuItem5.Checked = false;
            Distance.Colour2 = "Green";
        }

        private void blueToolStripMenuItem5_Click(object sender, System.EventArgs e)
        {
            blackToolStripMenuItem5.Checked = false;
            redToolStripMenuItem5.Checked = false;
            greenToolStripMenuItem5.Checked = false;
            blueToolStripMenuItem5.Checked = true;
            whiteToolStripMenuItem5.Checked = false;
            Distance.Colour2 = "Blue";
        }

        private void whiteToolStripMenuItem5_Click(object sender, System.EventArgs e)
        {
            blackToolStripMenuItem5.Checked = false;
            redToolStripMenuItem5.Checked = false;
            greenToolStripMenuItem5.Checked = false;
            blueToolStripMenuItem5.Checked = false;
            whiteToolStripMenuItem5.Checked = true;
            Distance.Colour2 = "White";
        }

        /// <summary>
        /// GreatCircle1 and LongitudeArc1 always end in opposite states after either handler: a
        /// checked item hands the check to the other, and an unchecked one takes it. For example,
        /// with GreatCircle1 checked a click leaves LongitudeArc1 checked and GreatCircle1 cleared.
        /// Neither handler redraws.
        /// </summary>
        private void GreatCircle1_Click(object sender, System.EventArgs e)
        {
            if (GreatCircle1.Checked)//if currently checked...
            {
                LongitudeArc1.Checked = true; //check Longitude Arc section
                GreatCircle1.Checked = false;
            }
            else //if currently unchecked
            {
                LongitudeArc1.Checked = false; //uncheck Longitude Arc section
                GreatCircle1.Checked = true;
            }
        }

        /// <summary>
        /// Same exclusive toggle as GreatCircle1_Click, seen from the longitude-arc item; together
        /// the pair decides which routine SpotInMiddle1_Click_1 redraws with.
        /// </summary>
        private void LongitudeArc1_Click(object sender, System.EventArgs e)
        {
            if (LongitudeArc1.Checked)//if currently checked...
            {
                LongitudeArc1.Checked = false;//uncheck Longitude arc section
                GreatCircle1.Checked = true;
            }
            else //if currently unchecked
            {
                LongitudeArc1.Checked = true; //check Longitude Arc section
                GreatCircle1.Checked = false;//change to unchecked
            }
        }
        /// <summary>
        /// Flips SpotInMiddle1 and Distance.SpotMiddle together so the menu mark and the flag in
        /// Distance always agree, then redraws immediately in both branches.
        /// </summary>
        private void SpotInMiddle1_Click_1(object sender, System.EventArgs e)
        {
            if (SpotInMiddle1.Checked)
            {
                SpotInMiddle1.Checked = false;
                Distance.SpotMiddle = false;
                // GreatCircle1 checked picks the arc routines, otherwise the longitude-arc ones.
                // pictureBox1 visible picks DisplayArc or DisplayLongArc, hidden picks the
                // variants ending in 1. JobTests shows pictureBox1 hidden while an opened image is
                // shown in pictureBox2.
                if (GreatCircle1.Checked)
                {
                    if (pictureBox1.Visible)
                    {
                        DisplayArc();
                    }
                    else
                    {
                        DisplayArc1();//redraw Arc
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
            else
            {
                SpotInMiddle1.Checked = true;
                Distance.SpotMiddle = true;
                // Same dispatch as the branch above; only the stored SpotMiddle value differs, so
                // any change to the routine choice has to be made in both branches.
                if (GreatCircle1.Checked)
                {
                    if (pictureBox1.Visible)
                    {
                        DisplayArc();
                    }
                    else
                    {
                        DisplayArc1();//redraw Arc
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
    }
}
