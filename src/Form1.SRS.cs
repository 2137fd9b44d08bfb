/*
 * Draws overlays on the processed solar-disk image, and loads and plots Solar Region Summary data
 * for the Form1 viewer. The two menu handlers toggle pointsChecked and circleChecked. Each
 * rebuilds image2Bitmap from a new clone of image1Bitmap and redraws whichever overlays are still
 * on, so earlier drawing on image2Bitmap does not survive a toggle. LoadSRS1_Click reads a chosen
 * file into the shared SRS arrays and SRSDate, picking one of three layouts by file name, then
 * calls DisplaySRS and, if enabled, the arc routines. DisplaySRS projects each group onto
 * whichever picture box is visible and labels it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace HelioViewer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Toggles the edge-point overlay. Every path ends with pictureBox2 shown and pictureBox1
        /// hidden, whichever state it leaves.
        /// </summary>
        private void pointsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            if(pointsChecked)
            {
	            pointsChecked = false;
	            pointsToolStripMenuItem.Checked = false;

	            if(circleChecked) //If circle checked refresh Image
	            {
		            Color colour = Color.FromArgb(0, 0, 255);
		            // Starting from a new clone of image1Bitmap drops the red points, so only the
		            // circle is drawn back.
		            image2Bitmap =  (Bitmap) image1Bitmap.Clone();
                    Graphics T = Graphics.FromImage(image2Bitmap);
		            Pen BluePen = new Pen(Color.Blue);

		            // The circle is 720 straight segments of half a degree each: segment i runs
		            // from i/2 to (i+1)/2 degrees, so i = 719 joins 359.5 to 360 and closes the
		            // ring. Sine drives x and cosine drives y, so 0 degrees lands at (X0, Y0 + R),
		            // below the centre, because bitmap y grows downward.
		            for(int i = 0; i < 720 ; i++)
		            {
		                double Alpha = (double)(i) / 2;
		                float x = (float)(dInput.X0 + dInput.R * Math.Sin(Alpha * Math.PI / 180.0));
		                float y = (float)(dInput.Y0 + dInput.R * Math.Cos(Alpha * Math.PI / 180.0));
		
		                Alpha = (double)(i + 1) / 2;
		                float x2 = (float)(dInput.X0 + dInput.R * Math.Sin(Alpha * Math.PI / 180.0));
		                float y2 = (float)(dInput.Y0 + dInput.R * Math.Cos(Alpha * Math.PI / 180.0));
        
		                T.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;  
		                T.DrawLine(BluePen, x, y, x2, y2);
		            }
		            T.Dispose();
		            BluePen.Dispose();
		            pictureBox2.Image = image2Bitmap;
	            }
	            else
	            {
	                // With neither overlay left, pictureBox2 shows image1Bitmap itself.
	                // image2Bitmap is reset to an unmarked copy before the grid routine and the
	                // optional sunspot routine run.
	                pictureBox2.Image = image1Bitmap;
	                image2Bitmap = (Bitmap)image1Bitmap.Clone();
		            DisplayImage1LatLong(); 
                    if(Sunspot1.Checked)
                        DisplaySunspot1(); 
	            }
            }
            else
            {
	            pointsChecked = true;
	            pointsToolStripMenuItem.Checked = true;
	            // Turning points on also starts from a new clone, so the circle, if still checked,
	            // has to be redrawn below.
	            image2Bitmap =  (Bitmap) image1Bitmap.Clone();
				// Each of the 360 edge entries whose Check value is 2 gets a red plus with arms of
				// 2 pixels. SetPixel throws if any arm falls outside the bitmap, so marked edge
				// points must lie at least 2 pixels inside its borders.
				for(int i = 0; i <= 359 ; i++)
	            {
					Color colour = Color.FromArgb(255, 0, 0);
					if(dInput.Check[i] == 2)
					{
						image2Bitmap.SetPixel(dInput.Xedge[i], dInput.Yedge[i]-2, colour);
						image2Bitmap.SetPixel(dInput.Xedge[i], dInput.Yedge[i]-1, colour);
						image2Bitmap.SetPixel(dInput.Xedge[i], dInput.Yedge[i], colour);
						image2Bitmap.SetPixel(dInput.Xedge[i], dInput.Yedge[i]+1, colour);
						image2Bitmap.SetPixel(dInput.Xedge[i], dInput.Yedge[i]+2, colour);
						image2Bitmap.SetPixel(dInput.Xedge[i]-2, dInput.Yedge[i], colour);
						image2Bitmap.SetPixel(dInput.Xedge[i]-1, dInput.Yedge[i], colour);
						image2Bitmap.SetPixel(dInput.Xedge[i]+1, dInput.Yedge[i], colour);
						image2Bitmap.SetPixel(dInput.Xedge[i]+2, dInput.Yedge[i], colour);
						image2Bitmap.SetPixel(dInput.Xedge[i], dInput.Yedge[i]-2, colour);
					}
		        }
				// The circle is drawn after the points here, so blue covers red where they
				// overlap.
				if(circleChecked)
				{
					Graphics T = Graphics.FromImage(image2Bitmap);
					Pen BluePen = new Pen(Color.Blue);
		
					for(int i = 0; i < 720 ; i++)
					{
						double Alpha = (double)(i) / 2;
						float x = (float)(dInput.X0 + dInput.R * Math.Sin(Alpha * Math.PI / 180.0));
						float y = (float)(dInput.Y0 + dInput.R * Math.Cos(Alpha * Math.PI / 180.0));
		
						Alpha = (double)(i + 1) / 2;
						float x2 = (float)(dInput.X0 + dInput.R * Math.Sin(Alpha * Math.PI / 180.0));
						float y2 = (float)(dInput.Y0 + dInput.R * Math.Cos(Alpha * Math.PI / 180.0));
        
						T.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;  
						T.DrawLine(BluePen, x, y, x2, y2);
					}
		        }
				pictureBox2.Image = image2Bitmap;
	        }
	        // Reached on every branch, so the processed view is always the one left showing.
	        Cursor = Cursors.Default;
            pictureBox2.Visible = true;
            pictureBox1.Visible = false;
        }

        /// <summary>
        /// Toggles the circle overlay in the same way as the points handler. When both overlays end
        /// up on, this handler draws the circle first and the points over it, the reverse of the
        /// points handler's order.
        /// </summary>
        private void circleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            if(circleChecked)
            {
                circleChecked = false;
                circleToolStripMenuItem.Checked = false;

                // Turning the circle off with points still on rebuilds from a clean clone and
                // draws the red plus marks back.
                if(pointsChecked)
                    {
                    image2Bitmap = (Bitmap)image1Bitmap.Clone();
                    for (int i = 0; i <= 359; i++)
                    {
                        Color colour = Color.FromArgb(255, 0, 0);
                        if (dInput.Check[i] == 2)
                        {
                            image2Bitmap.SetPixel(dInput.Xedge[i], dInput.Yedge[i] - 2, colour);
                            image2Bitmap.SetPixel(dInput.Xedge[i], dInput.Yedge[i] - 1, colour);
                            image2Bitmap.SetPixel(dInput.Xedge[i], dInput.Yedge[i], colour);
                            image2Bitmap.SetPixel(dInput.Xedge[i], dInput.Yedge[i] + 1, colour);
                            image2Bitmap.SetPixel(dInput.Xedge[i], dInput.Yedge[i] + 2, colour);
                            image2Bitmap.SetPixel(dInput.Xedge[i] - 2, dInput.Yedge[i], colour);
                            image2Bitmap.SetPixel(dInput.Xedge[i] - 1, dInput.Yedge[i], colour);
                            image2Bitmap.SetPixel(dInput.Xedge[i] + 1, dInput.Yedge[i], colour);
                            image2Bitmap.SetPixel(dInput.Xedge[i] + 2, dInput.Yedge[i], colour);
                            image2Bitmap.SetPixel(dInput.Xedge[i], dInput.Yedge[i] - 2, colour);
                        }
                    }
                    pictureBox2.Image = image2Bitmap;
                }
                else
                 {
                    // With no overlay left, this branch matches the points handler: show
                    // image1Bitmap, reset image2Bitmap, then redraw the grid and, if checked, the
                    // sunspots.
                    pictureBox2.Image = image1Bitmap;
                    image2Bitmap = (Bitmap)image1Bitmap.Clone();
                    DisplayImage1LatLong();
                     if (Sunspot1.Checked)
                         DisplaySunspot1(); 
                }
            }
            else
            {
                circleChecked = true;
                circleToolStripMenuItem.Checked = true;
                Color colour = Color.FromArgb(0, 0, 255);
                // The blue ring is drawn first on the fresh clone. The points loop below then
                // writes onto the same bitmap, with the same 2-pixel border requirement.
                image2Bitmap = (Bitmap)image1Bitmap.Clone();
                Graphics T = Graphics.FromImage(image2Bitmap);
                Pen BluePen = new Pen(Color.Blue);

                for(int i = 0; i < 720 ; i++)
	            {
                    double Alpha = (double)(i) / 2;
                    float x = (float)(dInput.X0 + dInput.R * Math.Sin(Alpha * Math.PI / 180.0));
                    float y = (float)(dInput.Y0 + dInput.R * Math.Cos(Alpha * Math.PI / 180.0));

                    Alpha = (double)(i + 1) / 2;
                    float x2 = (float)(dInput.X0 + dInput.R * Math.Sin(Alpha * Math.PI / 180.0));
                    float y2 = (float)(dInput.Y0 + dInput.R * Math.Cos(Alpha * Math.PI / 180.0));
        
                    T.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;  
                    T.DrawLine(BluePen, x, y, x2, y2);
                }
                T.Dispose();
                BluePen.Dispose();
                if(pointsChecked)
                {
		            for(int i = 0; i <= 359 ; i++)
		            {
			            colour = Color.FromArgb(255, 0, 0);
			            if(dInput.Check[i] == 2)
			            {
				            image2Bitmap.SetPixel(dInput.Xedge[i], dInput.Yedge[i]-2, colour);
				            image2Bitmap.SetPixel(dInput.Xedge[i], dInput.Yedge[i]-1, colour);
				            image2Bitmap.SetPixel(dInput.Xedge[i], dInput.Yedge[i], colour);
				            image2Bitmap.SetPixel(dInput.Xedge[i], dInput.Yedge[i]+1, colour);
				            image2Bitmap.SetPixel(dInput.Xedge[i], dInput.Yedge[i]+2, colour);
				            image2Bitmap.SetPixel(dInput.Xedge[i]-2, dInput.Yedge[i], colour);
				            image2Bitmap.SetPixel(dInput.Xedge[i]-1, dInput.Yedge[i], colour);
				            image2Bitmap.SetPixel(dInput.Xedge[i]+1, dInput.Yedge[i], colour);
				            image2Bitmap.SetPixel(dInput.Xedge[i]+2, dInput.Yedge[i], colour);
				            image2Bitmap.SetPixel(dInput.Xedge[i], dInput.Yedge[i]-2, colour);
			            }
		            }
                }
		        pictureBox2.Image = image2Bitmap;
	        }
	        Cursor = Cursors.Default;
            pictureBox2.Visible = true;
            pictureBox1.Visible = false;
        }

        private void LoadSRS1_Click(object sender, EventArgs e)
        {
            // LoadSRS1 and LoadSRS2 are kept as mutually exclusive checks.
            LoadSRS1.Checked = true;
            LoadSRS2.Checked = false;

            // The dialog reopens in the remembered folder only when one is set and still exists.
            if(SRS.Path != "" && Directory.Exists(SRS.Path))
            {
                Directory.SetCurrentDirectory(SRS.Path);
                openFileDialog3.InitialDirectory = SRS.Path;
            }
            openFileDialog3.Title = "Solar Region Summary";
            openFileDialog3.Filter = "Text Files|*.txt|All Files|*";
            openFileDialog3.CheckFileExists = true;
            
            int Year, Month, Day;
            string[] Splitname;
            string readText;
            
            if(openFileDialog3.ShowDialog() == DialogResult.OK)
            {
                Splitname = openFileDialog3.FileName.Split('\\', '/');
                // The path keeps its trailing separator, e.g. "C:\d\20030101SRS.txt" gives path
                // "C:\d\" and name "20030101SRS.txt".
                SRS.Path = openFileDialog3.FileName.Substring(0, openFileDialog3.FileName.Length - Splitname[Splitname.Length -1].Length);
                SRS.FileName = Splitname[Splitname.Length -1];
                SRSOpen = true;
                // The file name must begin with eight digits read as yyyymmdd; Convert.ToInt16
                // throws FormatException otherwise, before any layout is chosen. For example
                // "20030101SRS.txt" gives 2003, 1, 1.
                Year = Convert.ToInt16(SRS.FileName.Substring(0, 4));
                Month = Convert.ToInt16(SRS.FileName.Substring(4, 2));
                Day = Convert.ToInt16(SRS.FileName.Substring(6, 2));
                SRSDate.Year = Year;
                SRSDate.Month = Month;
                SRSDate.Day = Day;
                // Hour 24 with zero minutes and seconds is kept only for the 15-character layout.
                // The other two layouts overwrite hour, minute and second from the name.
                SRSDate.Hour = 24;
                SRSDate.Min = 0;
                SRSDate.Sec = 0;
                // The layout is picked by name. Exactly 15 characters means the fixed-column text
                // summary. Otherwise a name containing ".grp" means digit-only rows, and anything
                // else means a whitespace-separated table.
                if(SRS.FileName.Length == 15)
                {
                    // Setup to read the current file 
                    using (StreamReader Reader = new StreamReader(openFileDialog3.FileName, false))
                    {
                        // Initialize to the inputted file name
                        readText = Reader.ReadLine();
                        // Read until see :Product: move to next line
                        while (!(readText[0] == ':' && readText[1] == 'P' && readText[2] == 'r' && readText[3] == 'o' && readText[4] == 'd'
                            && readText[5] == 'u' && readText[6] == 'c' && readText[7] == 't'))
                        {
                            readText = Reader.ReadLine();
                            // A line of eight characters or fewer is replaced by the next one
                            // before the eight-character prefix test runs again.
                            if (readText.Length <= 8)
                                readText = Reader.ReadLine();
                        };
                        // Read the file until see Nmbr; move to next line
                        while ((readText[0] != 'N' || readText[1] != 'm' || readText[2] != 'b' || readText[3] != 'r')
                            && (readText[0] != 'N' || readText[1] != 'M' || readText[2] != 'B' || readText[3] != 'R'))
                        {
                            readText = (Reader.ReadLine());
                        };
                        String eventDate = readText.Substring(0, 4); 
                        // Read in line with flare data
                        readText = Reader.ReadLine();
                        // Check for no events
                        if (readText.Substring(0, 4) == "None" || readText.Substring(0, 4) == "NONE" || readText.Substring(0, 4) == "none")
                        {
                            SRS.NGroups = 0;
                        }
                        else
                        {
                            SRS.NGroups = 0;
                            // Load until see IA.
                            while ((readText[0] != 'I' || readText[1] != 'A' || readText[2] != '.' || readText[3] != ' ') && SRS.NGroups < 30)
                            {
                                SRS.NGroups = SRS.NGroups + 1;
                                // Region numbers before 2002 stay four digits, and after 2002 get
                                // a leading "1", e.g. "0296" becomes "10296". In 2002 the "1" is
                                // added only below 9000, so "9990" stays and "0010" becomes
                                // "10010".
                                if (SRSDate.Year < 2002)
                                    SRS.Number[SRS.NGroups - 1] = readText.Substring(0, 4);
                                else if (SRSDate.Year > 2002)
                                    SRS.Number[SRS.NGroups - 1] = "1" + readText.Substring(0, 4);
                                else
                                { 
                                    SRS.Number[SRS.NGroups - 1] = readText.Substring(0, 4);
                                    if (Convert.ToInt16(SRS.Number[SRS.NGroups - 1]) < 9000)
                                        SRS.Number[SRS.NGroups - 1] = "1" + readText.Substring(0, 4);
                                }
                                // Column 5 holds the hemisphere: 'N' gives positive latitude, any
                                // other character negative. Columns 6-7 hold the degrees.
                                if (readText[5] == 'N')       
                                    SRS.Lat[SRS.NGroups - 1] = Convert.ToInt16(readText.Substring(6, 2));
                                else
                                    SRS.Lat[SRS.NGroups - 1] = -1 * Convert.ToInt16(readText.Substring(6, 2));

                                // Long comes from columns 14-16. L0 removes the offset in columns
                                // 9-10: subtracted after 'W', added otherwise, then wrapped into
                                // [0, 360). Example: Long 100 with W20 gives 80; Long 350 with E20
                                // gives 370, wrapped to 10.
                                SRS.Long[SRS.NGroups - 1] = Convert.ToInt16(readText.Substring(14, 3));
                                if (readText[8] == 'W')
                                    SRS.L0[SRS.NGroups - 1] = SRS.Long[SRS.NGroups - 1] - Convert.ToInt16(readText.Substring(9, 2));
                                else
                                    SRS.L0[SRS.NGroups - 1] = SRS.Long[SRS.NGroups - 1] + Convert.ToInt16(readText.Substring(9, 2));
                                if (SRS.L0[SRS.NGroups - 1] >= 360.0)
                                    SRS.L0[SRS.NGroups - 1] = SRS.L0[SRS.NGroups - 1] - 360.0;
                                if (SRS.L0[SRS.NGroups - 1] < 0)
                                    SRS.L0[SRS.NGroups - 1] = SRS.L0[SRS.NGroups - 1] + 360.0;
        
                                // Area comes from columns 19-22 and Type from 24-26, so each
                                // region row needs at least 27 characters or Substring throws.
                                SRS.Area[SRS.NGroups - 1] = Convert.ToInt16(readText.Substring(19, 4));
                                SRS.Type[SRS.NGroups - 1] = readText.Substring(24, 3);
        	                    // Read in the next flare line
                                readText = Reader.ReadLine();
                            }
                        }
                    }
                }
                else 
                {
                    if (SRS.FileName.Contains(".grp"))
                    {
        	            // Characters 9-14 of the name are read as hhmmss; for example "123045"
        	            // there gives 12:30:45.
        	            SRSDate.Hour = Convert.ToInt16(SRS.FileName.Substring(9, 2));
		                SRSDate.Min = Convert.ToInt16(SRS.FileName.Substring(11, 2));
		                SRSDate.Sec = Convert.ToInt16(SRS.FileName.Substring(13, 2));

                        int NumLines;
                        using (StreamReader Reader = new StreamReader(openFileDialog3.FileName, false)) 
                        {
                            // The first pass only counts lines, so the second pass can loop a
                            // fixed number of times.
                            NumLines = 0;
                            while (Reader.ReadLine() != null) 
                            { 
                                NumLines++; 
                            }
                        }
                        int LineNumber = -1;
                        using (StreamReader Reader = new StreamReader(openFileDialog3.FileName, false))
                        {
                            double L0 = 0;
			                for (int i = 0; i < NumLines; i++)
			                {
				                readText = Reader.ReadLine();

                                // The second line's token at index 11 becomes the L0 shared by
                                // every group. Splitting on single spaces keeps empty tokens, so
                                // runs of spaces count toward that index.
                                if(i==1)
                                {
                                    string[] tempsplit = readText.Split(' ');
                                    string p0 = tempsplit[11];
                                    L0 = Convert.ToDouble(tempsplit[11]);
                                }

				                // A line counts as a data row only if it is not blank and every
				                // character is a digit, '.', '-' or a space.
				                bool IsaCharacter = readText.Trim() != "";
				                for (int j = 0; j < readText.Length; j++)
				                {
				                	char Character = readText[j];
                                    switch (Character)
                                    {
						                case '0': break;
						                case '1': break;
                                        case '2': break;
						                case '3': break;
						                case '4': break;
						                case '5': break;
						                case '6': break;
						                case '7': break;
                                        case '8': break;
                                        case '9': break;
						                case '.': break;
						                case '-': break;
                                        case ' ': break;
						                default: IsaCharacter = false; break;
					                }
				                }
				                // Header lines containing letters are skipped. LineNumber starts
				                // at -1, so the first data row lands in slot 0.
				                if (IsaCharacter == true)
				                {
		                            string[] Split = readText.Split(' ');
               
		                            LineNumber = LineNumber + 1;
				                    // Fixed columns: number 1-2, latitude 5-10, longitude 21-26,
				                    // area 36-41. The area is cast toward zero, so "  12.7" gives
				                    // 12. A data row needs at least 42 characters.
				                    SRS.Number[LineNumber] = readText.Substring(1, 2);
                                    string Lat = readText.Substring(5, 6);
                                    string Long = readText.Substring(21, 6);
				                    SRS.Lat[LineNumber] = Convert.ToDouble(readText.Substring(5, 6));
				                    SRS.L0[LineNumber] = L0;
				                    SRS.Long[LineNumber] = Convert.ToDouble(readText.Substring(21, 6));

                                    SRS.Area[LineNumber] = (int)Convert.ToDouble(readText.Substring(36, 6));

				                    // "xxx" marks a row with no type; DisplaySRS skips the type
				                    // label for it.
				                    SRS.Type[LineNumber] = "xxx";
                                }
                            }
                        }
                        // LineNumber holds the last filled index, so the count is one more; no
                        // data rows leaves zero groups.
                        if(LineNumber != -1)
                            SRS.NGroups = LineNumber + 1;
                        else
                            SRS.NGroups = 0;
                    }
                    else
                    {
                        SRSDate.Hour = Convert.ToInt16(SRS.FileName.Substring(9, 2));
                        SRSDate.Min = Convert.ToInt16(SRS.FileName.Substring(11, 2));
                        SRSDate.Sec = Convert.ToInt16(SRS.FileName.Substring(13, 2));
       

                        int NumLines;
                        using (StreamReader Reader = new StreamReader(openFileDialog3.FileName, false))
                        {
                            NumLines = 0;
                            while (Reader.ReadLine() != null)
                            {
                                NumLines++;
                            }
                        }
                        // The first line is a header. An empty file gives -1, which skips the
                        // block below; DisplaySRS draws only when NGroups is above zero.
                        SRS.NGroups = NumLines - 1;
		                if(SRS.NGroups >= 0)
		                {
			                // Setup to read the current file 
			                using (StreamReader Reader = new StreamReader(openFileDialog3.FileName, false))
			                {
				                // Skip the header line
				                readText = Reader.ReadLine();
				                for(int i = 0; i < SRS.NGroups ; i++)
				                {
					                readText = Reader.ReadLine();
                                    // Tokens are split on runs of spaces, so each row needs at
                                    // least 15 tokens. Index 14 is the number, 6 and 7 latitude
                                    // and longitude, 3 L0, 9 area and 13 type.
                                    string[] parsed = readText.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                    int parsedlength = parsed.Length;
                                    SRS.Number[i] = parsed[14];
                                    SRS.Lat[i] = Convert.ToDouble(parsed[6]);
                                    SRS.Long[i] = Convert.ToDouble(parsed[7]);
                                    SRS.L0[i] = Convert.ToDouble(parsed[3]);
                                    // Area is parsed with Convert.ToInt16, so a token that is not
                                    // an integer, such as one with a decimal point, throws
                                    // FormatException.
                                    SRS.Area[i] = Convert.ToInt16(parsed[9]);
                                    SRS.Type[i] = Convert.ToString(parsed[13]);
                                }
                            }
                        }
                    }
                }
                // The SRS overlay is switched on before drawing, because DisplaySRS draws nothing
                // while SolarRegionSummary1 is unchecked.
                SolarRegionSummary1.Checked = true;
                datePicker_ValueChanged(sender, e);
                // The grid and sunspots are redrawn only when the processed view is showing,
                // before the SRS markers are added.
                if(pictureBox2.Visible == true)
                {
                    DisplayImage1LatLong();
                    if (Sunspot1.Checked)
                        DisplaySunspot1(); 
                }

                DisplaySRS();
                // GreatCircle1 picks the great-circle arc over the longitude arc. The visible
                // picture box picks which variant of each is called.
                if (Arc1.Checked || Arc2.Checked)
                {
                    if (GreatCircle1.Checked)
                    {
                        if (pictureBox1.Visible == true)
                            DisplayArc();
                        else
                            DisplayArc1();
                    }
                    else
                    {
                        if (pictureBox1.Visible == true)
                            DisplayLongArc();
                        else
                            DisplayLongArc1();
                    }
                }
            }
         
        }    // End of private void LoadSRS1_Click

        /// <summary>
        /// Plots every SRS group on the visible picture box as a plus mark with labels. Group
        /// longitudes are shifted by the L0 difference between the current image and SRSDate.
        /// </summary>
        private void DisplaySRS()
        {
            double CarringtonDiameter;
            int YearIndex = 0;

            // The font grows one point per 60 units of DiskDiameter above 160, rounded. For
            // example 250 gives 8 + round(1.5) = 10, and 400 gives 12.
            int FontSize = 8;
            if (DiskDiameter >= 160)
                FontSize = FontSize + (int)Math.Round((DiskDiameter - 160.0) / 60.0);
         
	        double Horizon = 0; double Theta = 0; double GreatCircleDist = 0;
            double P0 = 0;
        
	        // P0 rotates all positions about the disk centre. It stays 0 when no orientation
	        // option is checked.
	        if(DiskOrientation1.Checked)
	                P0 = HelioParams.P;
	        else if(DiskOrientation2.Checked)
		        P0 = 0;
	        else if(DiskOrientation3.Checked)
		        P0 = -HelioParams.PA + HelioParams.P;

	        // pictureBox1 takes priority. The pictureBox2 branch runs only when pictureBox1 is
	        // hidden, and nothing is drawn with no groups or with the overlay unchecked.
	        if(SRS.NGroups > 0 && SolarRegionSummary1.Checked == true && pictureBox1.Visible == true)
	        {
		        CarringtonDiameter = (HelioParams.DiamMin + (HelioParams.DiamSec / 60)) / 60;
		        // Mode is computed over the groups' L0 values. temp is the L0 at SRSDate from the
		        // loaded ephemeris minus that mode.
		        double Mode = Heliofunctions.Mode(SRS.L0, SRS.NGroups);
		
		        SRSData = Heliofunctions.LoadHelioData(SRSDate.Year, ref YearIndex);
		
		        HelioParamType HelioParams2 = Heliofunctions.SearchHelioData(SRSDate, Observer, SRSData, SRSDate.Year);

		        double temp = HelioParams2.L0 - Mode; 
		
		        Graphics g = Graphics.FromImage(Image);
		        for(int i = 0; i <=  SRS.NGroups - 1; i++)
		        {
			        // Algebraically temp2 = (current L0 - L0 at SRSDate) + (Mode - Long[i]). For
			        // example, current 100, SRSDate 110, Mode 110 and Long 120 give temp = 0 and
			        // temp2 = -20.
			        double temp2 = HelioParams.L0 - SRS.Long[i] - temp;
			
			        Heliofunctions.LatLongtoRTheta(SRS.Lat[i], temp2, CarringtonDiameter, HelioParams.B0, ref Horizon, ref GreatCircleDist, ref Theta);
                    // Groups for which LatLongtoRTheta sets Horizon to 999 are neither marked nor
                    // labelled.
                    if (Horizon == 999)
				        continue;

			        // A GreatCircleDist of 1 maps to 0.4 of the image size from its centre, and Y
			        // is subtracted because bitmap y grows downward. Example: 500x500, distance
			        // 0.5, angle 90 and Mirror 1 give X = 250 + 0.5 * 500 * 0.4 = 350, Y = 250.
			        int X = (int)Math.Floor((Image.Width * 0.5 + Mirror * GreatCircleDist * Math.Sin((Theta + P0) * Math.PI / 180.0) * Image.Width * 0.4));
			        int Y = (int)Math.Floor((Image.Height * 0.5 - Flip * GreatCircleDist * Math.Cos((Theta + P0) * Math.PI / 180.0) * Image.Height * 0.4));

                    // Mark Active Region location with plus sign
			        Color SetColour = Color.FromName(SRS.Colour1);
			        // The plus mark has 2-pixel arms, so a projected position within 2 pixels of
			        // the image edge makes SetPixel throw.
			        Image.SetPixel(X, Y-2, SetColour);
			        Image.SetPixel(X, Y-1, SetColour);
			        Image.SetPixel(X, Y, SetColour);
			        Image.SetPixel(X, Y+1, SetColour);
			        Image.SetPixel(X, Y+2, SetColour);
			        Image.SetPixel(X-2, Y, SetColour);
			        Image.SetPixel(X-1, Y, SetColour);
			        Image.SetPixel(X+1, Y, SetColour);
			        Image.SetPixel(X+2, Y, SetColour);
			        Image.SetPixel(X, Y-2, SetColour);

			        StringFormat format = new StringFormat();
			        format.Alignment = StringAlignment.Center;
	                format.LineAlignment = StringAlignment.Center;

			        SolidBrush s1Brush = new SolidBrush(Color.FromName(SRS.Colour1));

			        // The measured text height sets the label spacing: the number is centred 2/3
			        // of a line above the mark, the type 2.5/3 below it and the area 5/3 below it.
			        Size size = TextRenderer.MeasureText(SRS.Number[i], new Font("Microsoft Sans Serif", FontSize));

			        // ".grp" rows get no region-number label.
			        if(!SRS.FileName.Contains(".grp"))
				        g.DrawString(SRS.Number[i], new Font("Microsoft Sans Serif", FontSize), s1Brush, X, Y - (int)(size.Height * 2.0/3), format);
			
			        if(SRS.Type[i] != "xxx")
				        g.DrawString(Convert.ToString(SRS.Type[i]), new Font("Microsoft Sans Serif", FontSize), s1Brush, X, Y + (int)(size.Height * 2.5/3), format);

			        // Area is never drawn for the 15-character text layout.
			        if(SRS.FileName.Length != 15)
			        {
				        if(!SRS.FileName.Contains(".grp"))
				        {
					        // An area of 9999 is not drawn.
					        if(SRS.Area[i] != 9999)
						        g.DrawString(Convert.ToString(SRS.Area[i]), new Font("Microsoft Sans Serif", FontSize), s1Brush, X, Y + (int)(size.Height * 5.0/3), format);
				        }
				        else
				        {
					        // For ".grp" files, halving the height puts the area at 5/6 of a line
					        // below the mark, which is the type's slot. That slot is empty because
					        // those rows carry type "xxx".
					        size.Height = size.Height / 2;
					        if(SRS.Area[i] != 9999)
						        g.DrawString(Convert.ToString(SRS.Area[i]), new Font("Microsoft Sans Serif", FontSize), s1Brush, X, Y + (int)(size.Height * 5.0/3), format);
				        }
			        }
			        format.Dispose();
			        s1Brush.Dispose();
		        }

		        // The file name is drawn at the bottom-left corner, with its top one text height
		        // above the image bottom.
		        if(SRSFileNameLabel.Checked)
		        {
			        StringFormat nameFormat = new StringFormat();
			        nameFormat.Alignment = StringAlignment.Near;
		        	nameFormat.LineAlignment = StringAlignment.Near;

			        Size size = TextRenderer.MeasureText(Convert.ToString(SRS.FileName), new Font("Microsoft Sans Serif", FontSize));

			        int X = 0;
			        int Y = Image.Height - (int)(size.Height * 3.0 / 3);

			        SolidBrush s1Brush = new SolidBrush(Color.FromName(SRS.Colour1));
			        g.DrawString(Convert.ToString(SRS.FileName), new Font("Microsoft Sans Serif", FontSize), s1Brush, X, Y, nameFormat);
		        }
		        g.Dispose();
		        pictureBox1.Image = Image;
	        }
	        else if(SRS.NGroups > 0 && SolarRegionSummary1.Checked == true && pictureBox2.Visible == true)
	        {
		        // Same steps as the pictureBox1 branch, but drawn on image2Bitmap. It uses
		        // dInput's centre and radius, Colour2 and SRSFileNameLabel2.
		        CarringtonDiameter = (HelioParams.DiamMin + (HelioParams.DiamSec / 60)) / 60;

		        double Mode = Heliofunctions.Mode(SRS.L0, SRS.NGroups);
		
		        SRSData = Heliofunctions.LoadHelioData(SRSDate.Year, ref YearIndex);
		
		        HelioParamType HelioParams2 = Heliofunctions.SearchHelioData(SRSDate, Observer, SRSData, SRSDate.Year);
		        double temp = HelioParams2.L0 - Mode;
		
		        Graphics g = Graphics.FromImage(image2Bitmap);
		        for(int i = 0; i <=  SRS.NGroups -1 ; i++)
		        {
					double temp2 = HelioParams.L0  - SRS.Long[i] - temp;
					
			        Heliofunctions.LatLongtoRTheta(SRS.Lat[i], temp2, CarringtonDiameter, HelioParams.B0, ref Horizon, ref GreatCircleDist, ref Theta);
                    if (Horizon == 999)
				        continue;
				

			        // Positions are scaled by dInput.R instead of a fraction of the image size.
			        // Example: X0 = 300, R = 200, distance 0.5, angle 90 and Mirror 1 give X =
			        // 400.
			        int X = (int)Math.Floor(dInput.X0 + Mirror * GreatCircleDist * Math.Sin((Theta + P0) * Math.PI / 180.0) * dInput.R);
			        int Y = (int)Math.Floor(dInput.Y0 - Flip * GreatCircleDist * Math.Cos((Theta + P0) * Math.PI / 180.0) * dInput.R);

			        Color SetColour = Color.FromName(SRS.Colour2);
			        // The same 2-pixel border requirement applies to image2Bitmap as to Image.
			        image2Bitmap.SetPixel(X, Y-2, SetColour);
			        image2Bitmap.SetPixel(X, Y-1, SetColour);
			        image2Bitmap.SetPixel(X, Y, SetColour);
			        image2Bitmap.SetPixel(X, Y+1, SetColour);
			        image2Bitmap.SetPixel(X, Y+2, SetColour);
			        image2Bitmap.SetPixel(X-2, Y, SetColour);
			        image2Bitmap.SetPixel(X-1, Y, SetColour);
			        image2Bitmap.SetPixel(X+1, Y, SetColour);
			        image2Bitmap.SetPixel(X+2, Y, SetColour);
			        image2Bitmap.SetPixel(X, Y-2, SetColour);

			        StringFormat format = new StringFormat();
			        format.Alignment = StringAlignment.Center;
	                format.LineAlignment = StringAlignment.Center;

			        SolidBrush s1Brush = new SolidBrush(Color.FromName(SRS.Colour2));

			        Size size = TextRenderer.MeasureText(Convert.ToString(SRS.Number[i]), new Font("Microsoft Sans Serif", FontSize));

			        if(!SRS.FileName.Contains(".grp"))
				        g.DrawString(SRS.Number[i], new Font("Microsoft Sans Serif", FontSize), s1Brush, X, Y - (int)(size.Height * 2.0/3), format);

			        if(SRS.Type[i] != "xxx")
				        g.DrawString(Convert.ToString(SRS.Type[i]), new Font("Microsoft Sans Serif", FontSize), s1Brush, X, Y + (int)(size.Height * 2.5/3), format);
			
			        if(SRS.FileName.Length != 15)
			        {
				        if(!SRS.FileName.Contains(".grp"))
				        {
					        if(SRS.Area[i] != 9999)
						        g.DrawString(Convert.ToString(SRS.Area[i]), new Font("Microsoft Sans Serif", FontSize), s1Brush, X, Y + (int)(size.Height * 5.0/3), format);
				        }
				        else
				        {
					        // The same half-height step places the ".grp" area in the empty type
					        // slot.
					        size.Height = size.Height / 2;
					        if(SRS.Area[i] != 9999)
						        g.DrawString(Convert.ToString(SRS.Area[i]), new Font("Microsoft Sans Serif", FontSize), s1Brush, X, Y + (int)(size.Height * 5.0/3), format);
				        }
			        }
			        format.Dispose();
			        s1Brush.Dispose();
		        }

		        if(SRSFileNameLabel2.Checked)
		        {
			        StringFormat nameFormat = new StringFormat();
			        nameFormat.Alignment = StringAlignment.Near;
		        	nameFormat.LineAlignment = StringAlignment.Near;

			        Size size = TextRenderer.MeasureText(Convert.ToString(SRS.FileName), new Font("Microsoft Sans Serif", FontSize));

                    int X = 0;
			        int Y = image2Bitmap.Height - (int)(size.Height * 3.0/3);

			        SolidBrush s1Brush = new SolidBrush(Color.FromName(SRS.Colour2));
			        g.DrawString(Convert.ToString(SRS.FileName), new Font("Microsoft Sans Serif", FontSize), s1Brush, X, Y, nameFormat);
		        }

		        g.Dispose();
		        // image2Bitmap is handed back to pictureBox2 after all markers and labels are
		        // drawn on it.
		        pictureBox2.Image = image2Bitmap;
            }
      }
	// End of private void DisplaySRS
    } // End Class
} // End Name Space
