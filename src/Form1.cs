/*
 * Holds the state of the main window: observer position, date and time records, solar data arrays,
 * drawing and precision options, loaded bitmaps and the designer-declared controls. Apart from the
 * constructor, the code that acts is small. ChangeSize and CenterScreen are public wrappers that
 * let code holding the form set its size or center it. Form1_SizeChanged keeps panel1, and
 * pictureBox1 inside it, filling the space to the right of groupBox6 and most of the window
 * height. The three Resize handlers are empty, so SizeChanged is the only size event in this class
 * that changes the layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace HelioViewer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Static, so one value is shared by every Form1 instance and can be read or written
        /// through the type name without a form. It starts false.
        /// </summary>
        public static bool WelcomeChecked = false;
        /// <summary>
        /// Instance counter field that starts at 0. Nothing here changes it after the initializer.
        /// </summary>
        int HelioDataNum = 0;
        /// <summary>
        /// The observer's latitude and longitude in degrees, longitude east positive; both read 0
        /// until the settings or the observer boxes set them.
        /// </summary>
        ObserverType Observer;
        /// <summary>
        /// Struct or class instances declared without initializers. If these are reference types
        /// they start null; if they are structs they start with every member zeroed.
        /// </summary>
        inputstructure dInput;
        SRSstructure SRS;
        LogFilestructure LogFile;

        /// <summary>
        /// Two separate date-time records. Keep them apart, because they are declared as distinct
        /// fields and writing to one does not touch the other.
        /// </summary>
        datetimestructure ObservData;
        datetimestructure SRSDate;

        /// <summary>
        /// HelioFileYear starts at 0 and fileName starts empty. HelioFileName and filePath have no
        /// initializer, so they start null. Code that concatenates or measures them must allow for
        /// that difference.
        /// </summary>
        int HelioFileYear = 0;
        String HelioFileName;
        String fileName = "";
        string filePath;
        
        /// <summary>
        /// Five-element character array whose entries all start as '\0'. Any index outside 0 to 4
        /// throws IndexOutOfRangeException.
        /// </summary>
        char[] DateFormat = new char[5];
        /// <summary>
        /// Static like WelcomeChecked and shared across instances. Form1_SizeChanged reads
        /// this.Width and this.Height directly rather than these fields, so changing them does not
        /// move the panel.
        /// </summary>
        public static int Form1Width = 0;
        public static int Form1Height = 0;
        /// <summary>
        /// Two parallel six-element integer arrays, zeroed at creation. Valid indexes run from 0 to
        /// 5.
        /// </summary>
        int[] SDateTimePos = new int[6];
        int[] LDateTimePos = new int[6];
        /// <summary>
        /// Array references with no initializer, so they are null until an array is assigned.
        /// Reading Length or an element before then throws NullReferenceException.
        /// </summary>
        HelioDataType[] HelioData;
        HelioDataType[] SRSData;
        HelioParamType HelioParams;
        SunspotCoordType SunspotCoord;
        RotationType Rotation;
        DistanceType Distance;

        /// <summary>
        /// Both doubles start at 0.0.
        /// </summary>
        double DiskDiameter = 0.0;
        double InchTomm = 0.0;

        /// <summary>
        /// Boolean option flags that all start false, so every option they guard begins switched
        /// off.
        /// </summary>
        bool AdjustDate = false;
        bool AdjustDateStartYear = false;
        bool AdjustDateEndYear = false;
        bool AdjustTime = false;
        bool pointsChecked = false;
        bool circleChecked = false;
        bool sunspotChecked = false;
        bool NESWPoints = false;

        /// <summary>
        /// The float casts of 0.0 are constant conversions and give the same value as 0f. XPPos and
        /// YPPos are the integer counterparts and also start at 0.
        /// </summary>
        float XSunspotPos = (float)0.0;
        float YSunspotPos = (float)0.0;
        int XPPos = 0;
        int YPPos = 0;

        /// <summary>
        /// Integer flags that start at 0.
        /// </summary>
        int Flip = 0;
        int Mirror = 0;

        /// <summary>
        /// Drawing toggles for the grid overlays. All start false, so none of them is on by
        /// default.
        /// </summary>
        bool CentralMeridian = false;
        bool Equator = false;
        bool LatLines = false;
        bool LongLines = false;

        /// <summary>
        /// new Rectangle() is the empty rectangle at (0,0) with zero size. RectF preallocates fifty
        /// zero-sized RectangleF values, since the element type is a struct. Writing index 50 or
        /// higher throws IndexOutOfRangeException, so countRect, which starts at 0, must stay below
        /// 50 whenever it is used to index RectF.
        /// </summary>
        Rectangle Rect = new Rectangle();
        RectangleF[] RectF = new RectangleF[50];
        int countRect = 0;

        /// <summary>
        /// Six integers for the year, month, day, hour, minute and second. All start at 0, which is
        /// not a valid month or day.
        /// </summary>
        private int YearOld = 0;
        private int MonthOld = 0;
        private int DayOld = 0;
        private int HourOld = 0;
        private int MinOld = 0;
        private int SecOld = 0;

        /// <summary>
        /// LogFileOpen starts false. The integer status fields below it all start at 0.
        /// </summary>
        bool LogFileOpen = false;
        int LatLongSpacingStatus = 0;
        int PrecisionRAStatus = 0;
        int PrecisionDecStatus = 0;
        int PrecisionAltAziStatus = 0;
        int PrecisionBLPStatus = 0;
        int PrecisionDiaStatus = 0;
        int PrecisionLLStatus = 0;
        int PrecisionAreaStatus = 0;
        int LogFileMessageBoxStatus = 0;


        /// <summary>
        /// No initializer, so sourcePath is null until set.
        /// </summary>
        String sourcePath;
        /// <summary>
        /// Point is a struct, so this is (0,0).
        /// </summary>
        Point RectStartPoint = new Point();

        /// <summary>
        /// SRSOpen and pjmdrawing start false. dpiX and dpiY are float fields with no initializer,
        /// so they start at 0.
        /// </summary>
        private bool SRSOpen = false;
        private bool pjmdrawing = false;
        float dpiX, dpiY;
        /// <summary>
        /// ImageResize starts at 0 and AreaType2 starts false.
        /// </summary>
        int ImageResize = 0;
        private bool AreaType2 = false;

        /// <summary>
        /// Bitmap holds unmanaged GDI+ resources. A bitmap replaced in this field without being
        /// disposed keeps those resources until finalization.
        /// </summary>
        Bitmap Image;
        /// <summary>
        /// The Heliofunctions field has no initializer, so it is null until an instance is
        /// assigned.
        /// </summary>
        functions Heliofunctions;

        /// <summary>
        /// Window size limits with no initializer, so all four are 0 until set.
        /// </summary>
        int maxWindowWidth;
        int maxWindowHeight;
        int minWindowWidth;
        int minWindowHeight;
        int imageFileType = 0;

        /// <summary>
        /// Three separate Bitmap slots that start null. Like Image, each one owns GDI+ resources
        /// while it holds an object.
        /// </summary>
        Bitmap image0Bitmap;
        Bitmap image1Bitmap;
        Bitmap image2Bitmap;

        /// <summary>
        /// Conventional Windows Forms container for components that need disposal. It starts null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Every control reference below starts null. Form1_SizeChanged dereferences panel1,
        /// pictureBox1 and groupBox6, so those three must be assigned before any size change
        /// reaches that handler.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DateTimePicker timePicker;
        private System.Windows.Forms.DateTimePicker datePicker;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox PALabel;
        private System.Windows.Forms.TextBox AziLabel;
        private System.Windows.Forms.TextBox AltLabel;
        private System.Windows.Forms.TextBox DecLabel;
        private System.Windows.Forms.TextBox RALabel;
        private System.Windows.Forms.TextBox PACaption;
        private System.Windows.Forms.TextBox AziCaption;
        private System.Windows.Forms.TextBox AltCaption;
        private System.Windows.Forms.TextBox DecCaption;
        private System.Windows.Forms.TextBox RACaption;
        private System.Windows.Forms.TextBox PCaption;
        private System.Windows.Forms.TextBox DiamLabel;
        private System.Windows.Forms.TextBox CRCaption;
        private System.Windows.Forms.TextBox CRLabel;
        private System.Windows.Forms.TextBox PLabel;
        private System.Windows.Forms.TextBox L0Label;
        private System.Windows.Forms.TextBox B0Label;
        private System.Windows.Forms.TextBox DiamCaption;
        private System.Windows.Forms.TextBox L0Caption;
        private System.Windows.Forms.TextBox B0Caption;
        private System.Windows.Forms.Label Sizelabel;
        private System.Windows.Forms.Label Sizelabel1;
        private System.Windows.Forms.TextBox SizeBox;
        private System.Windows.Forms.TextBox YCoordBox;
        private System.Windows.Forms.Label Ylabel;
        private System.Windows.Forms.Label Xlabel;
        private System.Windows.Forms.TextBox XCoordBox;
        private System.Windows.Forms.Label CRlabel1;
        private System.Windows.Forms.Label Arealabel1;
        private System.Windows.Forms.Label Longlabel1;
        private System.Windows.Forms.Label Latlabel1;
        private System.Windows.Forms.Label DiskDiamLabel;
        private System.Windows.Forms.Label DiamLabel2;
        private System.Windows.Forms.TextBox ObserverLongBox;
        private System.Windows.Forms.TextBox ObserverLatBox;
        private System.Windows.Forms.Label LongLabel;
        private System.Windows.Forms.Label LatLabel;
        /// <summary>
        /// pictureBox1 is resized to match panel1 in Form1_SizeChanged. pictureBox2 has no layout
        /// code here.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newLogfileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openLogfileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addToLogfileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem diskOrientationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem flipToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mirrorToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem DiskOrientation1;
        private System.Windows.Forms.ToolStripMenuItem DiskOrientation3;
        private System.Windows.Forms.ToolStripMenuItem DiskOrientation2;
        private System.Windows.Forms.ToolStripMenuItem diskDiameterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem N100mm;
        private System.Windows.Forms.ToolStripMenuItem N125mm;
        private System.Windows.Forms.ToolStripMenuItem N150mm;
        private System.Windows.Forms.ToolStripMenuItem Othermm;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem N4in;
        private System.Windows.Forms.ToolStripMenuItem N5in;
        private System.Windows.Forms.ToolStripMenuItem N6in;
        private System.Windows.Forms.ToolStripMenuItem Otherin;
        private System.Windows.Forms.ToolStripMenuItem latLongLineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CentralMeridian1;
        private System.Windows.Forms.ToolStripMenuItem Equator1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem LatLines1;
        private System.Windows.Forms.ToolStripMenuItem LongLines1;
        private System.Windows.Forms.ToolStripMenuItem rotationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem carringtonToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem differentialToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem displayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DateShort;
        private System.Windows.Forms.ToolStripMenuItem DateLong;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem IncreaseDateWindow1;
        private System.Windows.Forms.ToolStripMenuItem DecreaseDateWindow1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem IncreaseTimeWindow1;
        private System.Windows.Forms.ToolStripMenuItem DecreaseTimeWindow1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem rightAscensionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem declinationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem altAziToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem boLoPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem diameterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem areaToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem logfileMessageBox;
        private System.Windows.Forms.ToolStripMenuItem SunspotGridSize;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PrecisionRA1;
        private System.Windows.Forms.ToolStripMenuItem PrecisionRA2;
        private System.Windows.Forms.ToolStripMenuItem PrecisionRA3;
        private System.Windows.Forms.ToolStripMenuItem PrecisionDec1;
        private System.Windows.Forms.ToolStripMenuItem PrecisionDec2;
        private System.Windows.Forms.ToolStripMenuItem PrecisionDec3;
        private System.Windows.Forms.ToolStripMenuItem PrecisionAltAzi1;
        private System.Windows.Forms.ToolStripMenuItem PrecisionAltAzi2;
        private System.Windows.Forms.ToolStripMenuItem PrecisionAltAzi3;
        private System.Windows.Forms.ToolStripMenuItem PrecisionBLP1;
        private System.Windows.Forms.ToolStripMenuItem PrecisionBLP2;
        private System.Windows.Forms.ToolStripMenuItem PrecisionDia1;
        private System.Windows.Forms.ToolStripMenuItem PrecisionArea1;
        private System.Windows.Forms.ToolStripMenuItem PrecisionArea2;
        private System.Windows.Forms.ToolStripMenuItem by1MmToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inBy125InToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem welcomeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PrecisionDia2;
        private System.Windows.Forms.Label UTCaption;
        private System.Windows.Forms.TextBox DiamBox;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TextBox CRBox1;
        private System.Windows.Forms.TextBox LongBox1;
        private System.Windows.Forms.TextBox LatBox1;
        private System.Windows.Forms.ToolStripMenuItem openImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveImageAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem solarRegionSummaryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem LoadSRS1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem LoadSRS2;
        private System.Windows.Forms.ToolStripMenuItem seperationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Arc1;
        private System.Windows.Forms.ToolStripMenuItem Arc2;
        private System.Windows.Forms.ToolStripMenuItem SolarRegionSummary1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.ToolStripMenuItem Sunspot1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem14;
        private System.Windows.Forms.TextBox SepBox4;
        private System.Windows.Forms.TextBox SepBox3;
        private System.Windows.Forms.TextBox SepBox2;
        private System.Windows.Forms.TextBox SepBox1;
        private System.Windows.Forms.Label Seplabel3;
        private System.Windows.Forms.Label Seplabel2;
        private System.Windows.Forms.Label Seplabel1;
        /// <summary>
        /// panel1 is the only control whose size this file computes. pictureBox1 copies its width
        /// and height afterwards.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem pointsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem circleToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem15;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ToolStripMenuItem NESWPoints1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem16;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog3;
        private System.Windows.Forms.ToolStripMenuItem labelToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem22;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem blackToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem redToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem greenToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem blueToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem whiteToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem labelToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem23;
        private System.Windows.Forms.ToolStripMenuItem blackToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem greenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem blueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem whiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
        private System.Windows.Forms.ToolStripMenuItem blackToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem redToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem greenToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem blueToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem whiteToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem SRSFileNameLabel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem25;
        private System.Windows.Forms.ToolStripMenuItem blackToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem redToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem greenToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem blueToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem whiteToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem SRSFileNameLabel2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem18;
        private System.Windows.Forms.ToolStripMenuItem colourToolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem blackToolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem redToolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem greenToolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem blueToolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem whiteToolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem LongitudeArc1;
        private System.Windows.Forms.ToolStripMenuItem GreatCircle1;
        private System.Windows.Forms.ToolStripMenuItem SpotInMiddle1;
        private System.Windows.Forms.ToolStripMenuItem colourToolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem blackToolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem redToolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem greenToolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem blueToolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem whiteToolStripMenuItem4;
        private System.Windows.Forms.RichTextBox AreaBox1;
        private System.Windows.Forms.ToolStripMenuItem latLongGridSpacingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem LatLongSpacing20;
        private System.Windows.Forms.ToolStripMenuItem LatLongSpacing10;
        private System.Windows.Forms.ToolStripMenuItem LatLongSpacing5;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem19;
        private System.Windows.Forms.ToolStripMenuItem latLongToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PrecisionLL1;
        private System.Windows.Forms.ToolStripMenuItem PrecisionLL2;
        private System.Windows.Forms.ToolStripMenuItem AreaType;
        private System.Windows.Forms.ToolStripMenuItem correctedAreaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem projCorrAreaToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Label Arealabel3;
        private System.Windows.Forms.Label Arealabel2;
        private System.Windows.Forms.RichTextBox AreaBox3;
        private System.Windows.Forms.RichTextBox AreaBox2;
        private System.Windows.Forms.ToolStripMenuItem ImageSize;
        private System.Windows.Forms.ToolStripMenuItem originalx1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reduce2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reduce4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem reduce3ToolStripMenuItem;



        /// <summary>
        /// Builds the form by running InitializeComponent. Only after that call may handlers that
        /// touch controls, such as Form1_SizeChanged, run against non-null fields.
        /// </summary>
        public Form1()
        {
            // Must come first in the constructor, because any field use placed before it would
            // meet null controls.
            InitializeComponent();
        }

        /// <summary>
        /// Setting Size replaces width and height together. When the new size differs, Windows
        /// Forms raises SizeChanged. If Form1_SizeChanged is attached to that event, panel1 and
        /// pictureBox1 are re-laid out in the same call. For example, ChangeSize(800, 600) leads to
        /// a panel height of 600 - 85 = 515.
        /// </summary>
        public void ChangeSize(int width, int height)
        {
            this.Size = new System.Drawing.Size(width, height);
        }

        /// <summary>
        /// CenterToScreen is protected on Form. This public wrapper lets code outside the class
        /// center the window on its current screen.
        /// </summary>
        public void CenterScreen() {
            this.CenterToScreen();
        }

        /// <summary>
        /// Empty handler. It does nothing on Resize, so all layout work happens in
        /// Form1_SizeChanged.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Empty handler. Dragging the border changes nothing until SizeChanged fires.
        /// </summary>
        private void Form1_ResizeBegin(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Empty handler. It does no final layout pass when a drag ends.
        /// </summary>
        private void Form1_ResizeEnd(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Recomputes the image area from the current window size so that the picture fills the
        /// space right of groupBox6. Width is the window width minus groupBox6's right edge, minus
        /// 15, minus a further 20. Height is the window height minus 85. For example, with Width
        /// 1000, groupBox6.Left 10 and groupBox6.Width 300, the panel width is 1000 - (10 + 300 +
        /// 15) - 20 = 655. With Height 700, the panel height is 700 - 85 = 615.
        /// </summary>
        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            int h1, w1;

            h1 = this.Height;
            w1 = this.Width;

            // groupBox6.Left + groupBox6.Width is that group box's right edge. The panel width is
            // therefore measured from there to the window edge, less the fixed 15 and 20 offsets.
            // If groupBox6 moves or changes width, the panel follows on the next size change.
            panel1.Width = this.Width - (groupBox6.Left + groupBox6.Width + 15) - 20;
            panel1.Height = this.Height - 85;
            // Must run after panel1 is updated, because it copies panel1's new width and height.
            // pictureBox1 then has the same size as panel1.
            pictureBox1.Width = panel1.Width;
            pictureBox1.Height = panel1.Height;
        }
        
    }
    
}
