using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace HelioViewer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds all controls and menus; layout stays suspended until everything is added.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.UTCaption = new System.Windows.Forms.Label();
            this.timePicker = new System.Windows.Forms.DateTimePicker();
            this.datePicker = new System.Windows.Forms.DateTimePicker();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.PALabel = new System.Windows.Forms.TextBox();
            this.AziLabel = new System.Windows.Forms.TextBox();
            this.AltLabel = new System.Windows.Forms.TextBox();
            this.DecLabel = new System.Windows.Forms.TextBox();
            this.RALabel = new System.Windows.Forms.TextBox();
            this.PACaption = new System.Windows.Forms.TextBox();
            this.AziCaption = new System.Windows.Forms.TextBox();
            this.AltCaption = new System.Windows.Forms.TextBox();
            this.DecCaption = new System.Windows.Forms.TextBox();
            this.RACaption = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.PCaption = new System.Windows.Forms.TextBox();
            this.DiamLabel = new System.Windows.Forms.TextBox();
            this.CRCaption = new System.Windows.Forms.TextBox();
            this.CRLabel = new System.Windows.Forms.TextBox();
            this.PLabel = new System.Windows.Forms.TextBox();
            this.L0Label = new System.Windows.Forms.TextBox();
            this.B0Label = new System.Windows.Forms.TextBox();
            this.DiamCaption = new System.Windows.Forms.TextBox();
            this.L0Caption = new System.Windows.Forms.TextBox();
            this.B0Caption = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.Sizelabel = new System.Windows.Forms.Label();
            this.Sizelabel1 = new System.Windows.Forms.Label();
            this.SizeBox = new System.Windows.Forms.TextBox();
            this.YCoordBox = new System.Windows.Forms.TextBox();
            this.Ylabel = new System.Windows.Forms.Label();
            this.Xlabel = new System.Windows.Forms.Label();
            this.XCoordBox = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.AreaBox3 = new System.Windows.Forms.RichTextBox();
            this.AreaBox2 = new System.Windows.Forms.RichTextBox();
            this.Arealabel3 = new System.Windows.Forms.Label();
            this.Arealabel2 = new System.Windows.Forms.Label();
            this.AreaBox1 = new System.Windows.Forms.RichTextBox();
            this.CRBox1 = new System.Windows.Forms.TextBox();
            this.LongBox1 = new System.Windows.Forms.TextBox();
            this.LatBox1 = new System.Windows.Forms.TextBox();
            this.CRlabel1 = new System.Windows.Forms.Label();
            this.Arealabel1 = new System.Windows.Forms.Label();
            this.Longlabel1 = new System.Windows.Forms.Label();
            this.Latlabel1 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.DiamBox = new System.Windows.Forms.TextBox();
            this.DiskDiamLabel = new System.Windows.Forms.Label();
            this.DiamLabel2 = new System.Windows.Forms.Label();
            this.ObserverLongBox = new System.Windows.Forms.TextBox();
            this.ObserverLatBox = new System.Windows.Forms.TextBox();
            this.LongLabel = new System.Windows.Forms.Label();
            this.LatLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveImageAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.newLogfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openLogfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToLogfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diskOrientationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mirrorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.DiskOrientation1 = new System.Windows.Forms.ToolStripMenuItem();
            this.DiskOrientation3 = new System.Windows.Forms.ToolStripMenuItem();
            this.DiskOrientation2 = new System.Windows.Forms.ToolStripMenuItem();
            this.diskDiameterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.N100mm = new System.Windows.Forms.ToolStripMenuItem();
            this.N125mm = new System.Windows.Forms.ToolStripMenuItem();
            this.N150mm = new System.Windows.Forms.ToolStripMenuItem();
            this.Othermm = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.N4in = new System.Windows.Forms.ToolStripMenuItem();
            this.N5in = new System.Windows.Forms.ToolStripMenuItem();
            this.N6in = new System.Windows.Forms.ToolStripMenuItem();
            this.Otherin = new System.Windows.Forms.ToolStripMenuItem();
            this.latLongLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NESWPoints1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripSeparator();
            this.CentralMeridian1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Equator1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.LatLines1 = new System.Windows.Forms.ToolStripMenuItem();
            this.LongLines1 = new System.Windows.Forms.ToolStripMenuItem();
            this.rotationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.carringtonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
            this.blackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.greenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.whiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripSeparator();
            this.differentialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.blackToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.redToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.greenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.blueToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.whiteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.labelToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.solarRegionSummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LoadSRS1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.blackToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.redToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.greenToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.blueToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.whiteToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.SRSFileNameLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.LoadSRS2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
            this.blackToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.redToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.greenToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.blueToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.whiteToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.SRSFileNameLabel2 = new System.Windows.Forms.ToolStripMenuItem();
            this.seperationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Arc1 = new System.Windows.Forms.ToolStripMenuItem();
            this.LongitudeArc1 = new System.Windows.Forms.ToolStripMenuItem();
            this.GreatCircle1 = new System.Windows.Forms.ToolStripMenuItem();
            this.SpotInMiddle1 = new System.Windows.Forms.ToolStripMenuItem();
            this.colourToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.blackToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.redToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.greenToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.blueToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.whiteToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripSeparator();
            this.Arc2 = new System.Windows.Forms.ToolStripMenuItem();
            this.colourToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.blackToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.redToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.greenToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.blueToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.whiteToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.displayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Sunspot1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
            this.SolarRegionSummary1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.pointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.circleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
            this.DateShort = new System.Windows.Forms.ToolStripMenuItem();
            this.DateLong = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.IncreaseDateWindow1 = new System.Windows.Forms.ToolStripMenuItem();
            this.DecreaseDateWindow1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.IncreaseTimeWindow1 = new System.Windows.Forms.ToolStripMenuItem();
            this.DecreaseTimeWindow1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.ImageSize = new System.Windows.Forms.ToolStripMenuItem();
            this.originalx1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reduce2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reduce3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reduce4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.latLongGridSpacingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LatLongSpacing20 = new System.Windows.Forms.ToolStripMenuItem();
            this.LatLongSpacing10 = new System.Windows.Forms.ToolStripMenuItem();
            this.LatLongSpacing5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripSeparator();
            this.AreaType = new System.Windows.Forms.ToolStripMenuItem();
            this.correctedAreaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projCorrAreaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.rightAscensionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PrecisionRA1 = new System.Windows.Forms.ToolStripMenuItem();
            this.PrecisionRA2 = new System.Windows.Forms.ToolStripMenuItem();
            this.PrecisionRA3 = new System.Windows.Forms.ToolStripMenuItem();
            this.declinationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PrecisionDec1 = new System.Windows.Forms.ToolStripMenuItem();
            this.PrecisionDec2 = new System.Windows.Forms.ToolStripMenuItem();
            this.PrecisionDec3 = new System.Windows.Forms.ToolStripMenuItem();
            this.altAziToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PrecisionAltAzi1 = new System.Windows.Forms.ToolStripMenuItem();
            this.PrecisionAltAzi2 = new System.Windows.Forms.ToolStripMenuItem();
            this.PrecisionAltAzi3 = new System.Windows.Forms.ToolStripMenuItem();
            this.boLoPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PrecisionBLP1 = new System.Windows.Forms.ToolStripMenuItem();
            this.PrecisionBLP2 = new System.Windows.Forms.ToolStripMenuItem();
            this.diameterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PrecisionDia1 = new System.Windows.Forms.ToolStripMenuItem();
            this.PrecisionDia2 = new System.Windows.Forms.ToolStripMenuItem();
            this.latLongToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PrecisionLL1 = new System.Windows.Forms.ToolStripMenuItem();
            this.PrecisionLL2 = new System.Windows.Forms.ToolStripMenuItem();
            this.areaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PrecisionArea1 = new System.Windows.Forms.ToolStripMenuItem();
            this.PrecisionArea2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.logfileMessageBox = new System.Windows.Forms.ToolStripMenuItem();
            this.SunspotGridSize = new System.Windows.Forms.ToolStripMenuItem();
            this.by1MmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inBy125InToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.welcomeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.SepBox4 = new System.Windows.Forms.TextBox();
            this.SepBox3 = new System.Windows.Forms.TextBox();
            this.SepBox2 = new System.Windows.Forms.TextBox();
            this.SepBox1 = new System.Windows.Forms.TextBox();
            this.Seplabel3 = new System.Windows.Forms.Label();
            this.Seplabel2 = new System.Windows.Forms.Label();
            this.Seplabel1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog3 = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.UTCaption);
            this.groupBox1.Controls.Add(this.timePicker);
            this.groupBox1.Controls.Add(this.datePicker);
            this.groupBox1.Location = new System.Drawing.Point(29, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(440, 81);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // UTCaption
            // 
            this.UTCaption.AutoSize = true;
            this.UTCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UTCaption.Location = new System.Drawing.Point(368, 27);
            this.UTCaption.Name = "UTCaption";
            this.UTCaption.Size = new System.Drawing.Size(35, 24);
            this.UTCaption.TabIndex = 0;
            this.UTCaption.Text = "UT";
            // 
            // timePicker
            // 
            this.timePicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timePicker.Location = new System.Drawing.Point(214, 25);
            this.timePicker.Name = "timePicker";
            this.timePicker.ShowUpDown = true;
            this.timePicker.Size = new System.Drawing.Size(147, 29);
            this.timePicker.TabIndex = 1;
            this.timePicker.ValueChanged += new System.EventHandler(this.timePicker_ValueChanged);
            // 
            // datePicker
            // 
            this.datePicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.datePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePicker.Location = new System.Drawing.Point(31, 26);
            this.datePicker.Name = "datePicker";
            this.datePicker.ShowUpDown = true;
            this.datePicker.Size = new System.Drawing.Size(167, 29);
            this.datePicker.TabIndex = 0;
            this.datePicker.ValueChanged += new System.EventHandler(this.datePicker_ValueChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.PALabel);
            this.groupBox2.Controls.Add(this.AziLabel);
            this.groupBox2.Controls.Add(this.AltLabel);
            this.groupBox2.Controls.Add(this.DecLabel);
            this.groupBox2.Controls.Add(this.RALabel);
            this.groupBox2.Controls.Add(this.PACaption);
            this.groupBox2.Controls.Add(this.AziCaption);
            this.groupBox2.Controls.Add(this.AltCaption);
            this.groupBox2.Controls.Add(this.DecCaption);
            this.groupBox2.Controls.Add(this.RACaption);
            this.groupBox2.Location = new System.Drawing.Point(34, 122);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(435, 97);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "groupBox2";
            // 
            // PALabel
            // 
            this.PALabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PALabel.Location = new System.Drawing.Point(268, 48);
            this.PALabel.Name = "PALabel";
            this.PALabel.Size = new System.Drawing.Size(39, 22);
            this.PALabel.TabIndex = 9;
            this.PALabel.TabStop = false;
            // 
            // AziLabel
            // 
            this.AziLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AziLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AziLabel.Location = new System.Drawing.Point(193, 48);
            this.AziLabel.Name = "AziLabel";
            this.AziLabel.Size = new System.Drawing.Size(69, 22);
            this.AziLabel.TabIndex = 8;
            this.AziLabel.TabStop = false;
            // 
            // AltLabel
            // 
            this.AltLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AltLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AltLabel.Location = new System.Drawing.Point(124, 48);
            this.AltLabel.Name = "AltLabel";
            this.AltLabel.Size = new System.Drawing.Size(69, 22);
            this.AltLabel.TabIndex = 7;
            this.AltLabel.TabStop = false;
            // 
            // DecLabel
            // 
            this.DecLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DecLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DecLabel.Location = new System.Drawing.Point(65, 52);
            this.DecLabel.Name = "DecLabel";
            this.DecLabel.Size = new System.Drawing.Size(69, 22);
            this.DecLabel.TabIndex = 6;
            this.DecLabel.TabStop = false;
            // 
            // RALabel
            // 
            this.RALabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RALabel.Location = new System.Drawing.Point(4, 48);
            this.RALabel.Name = "RALabel";
            this.RALabel.Size = new System.Drawing.Size(74, 22);
            this.RALabel.TabIndex = 5;
            this.RALabel.TabStop = false;
            // 
            // PACaption
            // 
            this.PACaption.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PACaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PACaption.Location = new System.Drawing.Point(251, 24);
            this.PACaption.Name = "PACaption";
            this.PACaption.Size = new System.Drawing.Size(39, 22);
            this.PACaption.TabIndex = 4;
            this.PACaption.TabStop = false;
            // 
            // AziCaption
            // 
            this.AziCaption.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AziCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AziCaption.Location = new System.Drawing.Point(176, 20);
            this.AziCaption.Name = "AziCaption";
            this.AziCaption.Size = new System.Drawing.Size(36, 22);
            this.AziCaption.TabIndex = 3;
            this.AziCaption.TabStop = false;
            this.AziCaption.Text = "Azi";
            // 
            // AltCaption
            // 
            this.AltCaption.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AltCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AltCaption.Location = new System.Drawing.Point(124, 20);
            this.AltCaption.Name = "AltCaption";
            this.AltCaption.Size = new System.Drawing.Size(69, 22);
            this.AltCaption.TabIndex = 2;
            this.AltCaption.TabStop = false;
            this.AltCaption.Text = "Alt";
            // 
            // DecCaption
            // 
            this.DecCaption.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DecCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DecCaption.Location = new System.Drawing.Point(65, 20);
            this.DecCaption.Name = "DecCaption";
            this.DecCaption.Size = new System.Drawing.Size(69, 22);
            this.DecCaption.TabIndex = 1;
            this.DecCaption.TabStop = false;
            this.DecCaption.Text = "Dec";
            // 
            // RACaption
            // 
            this.RACaption.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RACaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RACaption.Location = new System.Drawing.Point(30, 20);
            this.RACaption.Name = "RACaption";
            this.RACaption.Size = new System.Drawing.Size(69, 22);
            this.RACaption.TabIndex = 0;
            this.RACaption.TabStop = false;
            this.RACaption.Text = "RA";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.PCaption);
            this.groupBox3.Controls.Add(this.DiamLabel);
            this.groupBox3.Controls.Add(this.CRCaption);
            this.groupBox3.Controls.Add(this.CRLabel);
            this.groupBox3.Controls.Add(this.PLabel);
            this.groupBox3.Controls.Add(this.L0Label);
            this.groupBox3.Controls.Add(this.B0Label);
            this.groupBox3.Controls.Add(this.DiamCaption);
            this.groupBox3.Controls.Add(this.L0Caption);
            this.groupBox3.Controls.Add(this.B0Caption);
            this.groupBox3.Location = new System.Drawing.Point(34, 225);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(435, 94);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "groupBox3";
            // 
            // PCaption
            // 
            this.PCaption.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PCaption.Location = new System.Drawing.Point(176, 25);
            this.PCaption.Name = "PCaption";
            this.PCaption.Size = new System.Drawing.Size(36, 22);
            this.PCaption.TabIndex = 9;
            this.PCaption.TabStop = false;
            this.PCaption.Text = "P";
            // 
            // DiamLabel
            // 
            this.DiamLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DiamLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DiamLabel.Location = new System.Drawing.Point(258, 60);
            this.DiamLabel.Name = "DiamLabel";
            this.DiamLabel.Size = new System.Drawing.Size(69, 22);
            this.DiamLabel.TabIndex = 8;
            this.DiamLabel.TabStop = false;
            // 
            // CRCaption
            // 
            this.CRCaption.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CRCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CRCaption.Location = new System.Drawing.Point(347, 25);
            this.CRCaption.Name = "CRCaption";
            this.CRCaption.Size = new System.Drawing.Size(36, 22);
            this.CRCaption.TabIndex = 7;
            this.CRCaption.TabStop = false;
            this.CRCaption.Text = "CR";
            // 
            // CRLabel
            // 
            this.CRLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CRLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CRLabel.Location = new System.Drawing.Point(333, 60);
            this.CRLabel.Name = "CRLabel";
            this.CRLabel.Size = new System.Drawing.Size(69, 22);
            this.CRLabel.TabIndex = 6;
            this.CRLabel.TabStop = false;
            // 
            // PLabel
            // 
            this.PLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PLabel.Location = new System.Drawing.Point(176, 60);
            this.PLabel.Name = "PLabel";
            this.PLabel.Size = new System.Drawing.Size(69, 22);
            this.PLabel.TabIndex = 5;
            this.PLabel.TabStop = false;
            // 
            // L0Label
            // 
            this.L0Label.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.L0Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L0Label.Location = new System.Drawing.Point(101, 60);
            this.L0Label.Name = "L0Label";
            this.L0Label.Size = new System.Drawing.Size(69, 22);
            this.L0Label.TabIndex = 4;
            this.L0Label.TabStop = false;
            // 
            // B0Label
            // 
            this.B0Label.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.B0Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B0Label.Location = new System.Drawing.Point(26, 60);
            this.B0Label.Name = "B0Label";
            this.B0Label.Size = new System.Drawing.Size(69, 22);
            this.B0Label.TabIndex = 3;
            this.B0Label.TabStop = false;
            // 
            // DiamCaption
            // 
            this.DiamCaption.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DiamCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DiamCaption.Location = new System.Drawing.Point(251, 25);
            this.DiamCaption.Name = "DiamCaption";
            this.DiamCaption.Size = new System.Drawing.Size(105, 22);
            this.DiamCaption.TabIndex = 2;
            this.DiamCaption.TabStop = false;
            this.DiamCaption.Text = "Diam.";
            // 
            // L0Caption
            // 
            this.L0Caption.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.L0Caption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L0Caption.Location = new System.Drawing.Point(101, 26);
            this.L0Caption.Name = "L0Caption";
            this.L0Caption.Size = new System.Drawing.Size(69, 22);
            this.L0Caption.TabIndex = 1;
            this.L0Caption.TabStop = false;
            this.L0Caption.Text = "Lo";
            // 
            // B0Caption
            // 
            this.B0Caption.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.B0Caption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B0Caption.Location = new System.Drawing.Point(26, 26);
            this.B0Caption.Name = "B0Caption";
            this.B0Caption.Size = new System.Drawing.Size(69, 22);
            this.B0Caption.TabIndex = 0;
            this.B0Caption.TabStop = false;
            this.B0Caption.Text = "Bo";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.Sizelabel);
            this.groupBox4.Controls.Add(this.Sizelabel1);
            this.groupBox4.Controls.Add(this.SizeBox);
            this.groupBox4.Controls.Add(this.YCoordBox);
            this.groupBox4.Controls.Add(this.Ylabel);
            this.groupBox4.Controls.Add(this.Xlabel);
            this.groupBox4.Controls.Add(this.XCoordBox);
            this.groupBox4.Location = new System.Drawing.Point(34, 325);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(435, 90);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "groupBox4";
            // 
            // Sizelabel
            // 
            this.Sizelabel.AutoSize = true;
            this.Sizelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Sizelabel.Location = new System.Drawing.Point(375, 51);
            this.Sizelabel.Name = "Sizelabel";
            this.Sizelabel.Size = new System.Drawing.Size(50, 24);
            this.Sizelabel.TabIndex = 6;
            this.Sizelabel.Text = "label";
            // 
            // Sizelabel1
            // 
            this.Sizelabel1.AutoSize = true;
            this.Sizelabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Sizelabel1.Location = new System.Drawing.Point(300, 22);
            this.Sizelabel1.Name = "Sizelabel1";
            this.Sizelabel1.Size = new System.Drawing.Size(120, 24);
            this.Sizelabel1.TabIndex = 5;
            this.Sizelabel1.Text = "Sunspot Size";
            // 
            // SizeBox
            // 
            this.SizeBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SizeBox.Location = new System.Drawing.Point(303, 45);
            this.SizeBox.Name = "SizeBox";
            this.SizeBox.Size = new System.Drawing.Size(66, 29);
            this.SizeBox.TabIndex = 4;
            this.SizeBox.TextChanged += new System.EventHandler(this.SizeBox_TextChanged);
            // 
            // YCoordBox
            // 
            this.YCoordBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.YCoordBox.Location = new System.Drawing.Point(218, 45);
            this.YCoordBox.Name = "YCoordBox";
            this.YCoordBox.Size = new System.Drawing.Size(66, 29);
            this.YCoordBox.TabIndex = 3;
            this.YCoordBox.TextChanged += new System.EventHandler(this.YCoordBox_TextChanged);
            // 
            // Ylabel
            // 
            this.Ylabel.AutoSize = true;
            this.Ylabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Ylabel.Location = new System.Drawing.Point(156, 45);
            this.Ylabel.Name = "Ylabel";
            this.Ylabel.Size = new System.Drawing.Size(63, 24);
            this.Ylabel.TabIndex = 2;
            this.Ylabel.Text = "y(mm)";
            // 
            // Xlabel
            // 
            this.Xlabel.AutoSize = true;
            this.Xlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Xlabel.Location = new System.Drawing.Point(22, 45);
            this.Xlabel.Name = "Xlabel";
            this.Xlabel.Size = new System.Drawing.Size(64, 24);
            this.Xlabel.TabIndex = 1;
            this.Xlabel.Text = "x(mm)";
            // 
            // XCoordBox
            // 
            this.XCoordBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.XCoordBox.Location = new System.Drawing.Point(84, 45);
            this.XCoordBox.Name = "XCoordBox";
            this.XCoordBox.Size = new System.Drawing.Size(66, 29);
            this.XCoordBox.TabIndex = 2;
            this.XCoordBox.TextChanged += new System.EventHandler(this.XCoordBox_TextChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.AreaBox3);
            this.groupBox5.Controls.Add(this.AreaBox2);
            this.groupBox5.Controls.Add(this.Arealabel3);
            this.groupBox5.Controls.Add(this.Arealabel2);
            this.groupBox5.Controls.Add(this.AreaBox1);
            this.groupBox5.Controls.Add(this.CRBox1);
            this.groupBox5.Controls.Add(this.LongBox1);
            this.groupBox5.Controls.Add(this.LatBox1);
            this.groupBox5.Controls.Add(this.CRlabel1);
            this.groupBox5.Controls.Add(this.Arealabel1);
            this.groupBox5.Controls.Add(this.Longlabel1);
            this.groupBox5.Controls.Add(this.Latlabel1);
            this.groupBox5.Location = new System.Drawing.Point(36, 421);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(433, 120);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "groupBox5";
            // 
            // AreaBox3
            // 
            this.AreaBox3.BackColor = System.Drawing.SystemColors.Control;
            this.AreaBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AreaBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AreaBox3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.AreaBox3.Location = new System.Drawing.Point(194, 48);
            this.AreaBox3.Name = "AreaBox3";
            this.AreaBox3.ReadOnly = true;
            this.AreaBox3.Size = new System.Drawing.Size(45, 25);
            this.AreaBox3.TabIndex = 14;
            this.AreaBox3.TabStop = false;
            this.AreaBox3.Text = "";
            // 
            // AreaBox2
            // 
            this.AreaBox2.BackColor = System.Drawing.SystemColors.Control;
            this.AreaBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AreaBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AreaBox2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.AreaBox2.Location = new System.Drawing.Point(215, 63);
            this.AreaBox2.Name = "AreaBox2";
            this.AreaBox2.ReadOnly = true;
            this.AreaBox2.Size = new System.Drawing.Size(45, 25);
            this.AreaBox2.TabIndex = 13;
            this.AreaBox2.TabStop = false;
            this.AreaBox2.Text = "";
            // 
            // Arealabel3
            // 
            this.Arealabel3.AutoSize = true;
            this.Arealabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Arealabel3.Location = new System.Drawing.Point(322, 22);
            this.Arealabel3.Name = "Arealabel3";
            this.Arealabel3.Size = new System.Drawing.Size(60, 24);
            this.Arealabel3.TabIndex = 12;
            this.Arealabel3.Text = "Area3";
            // 
            // Arealabel2
            // 
            this.Arealabel2.AutoSize = true;
            this.Arealabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Arealabel2.Location = new System.Drawing.Point(256, 22);
            this.Arealabel2.Name = "Arealabel2";
            this.Arealabel2.Size = new System.Drawing.Size(60, 24);
            this.Arealabel2.TabIndex = 11;
            this.Arealabel2.Text = "Area2";
            // 
            // AreaBox1
            // 
            this.AreaBox1.BackColor = System.Drawing.SystemColors.Control;
            this.AreaBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AreaBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AreaBox1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.AreaBox1.Location = new System.Drawing.Point(191, 41);
            this.AreaBox1.Name = "AreaBox1";
            this.AreaBox1.ReadOnly = true;
            this.AreaBox1.Size = new System.Drawing.Size(45, 25);
            this.AreaBox1.TabIndex = 10;
            this.AreaBox1.TabStop = false;
            this.AreaBox1.Text = "";
            // 
            // CRBox1
            // 
            this.CRBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CRBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CRBox1.Location = new System.Drawing.Point(255, 41);
            this.CRBox1.Name = "CRBox1";
            this.CRBox1.ReadOnly = true;
            this.CRBox1.Size = new System.Drawing.Size(30, 22);
            this.CRBox1.TabIndex = 7;
            this.CRBox1.TabStop = false;
            // 
            // LongBox1
            // 
            this.LongBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LongBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LongBox1.Location = new System.Drawing.Point(105, 49);
            this.LongBox1.Name = "LongBox1";
            this.LongBox1.ReadOnly = true;
            this.LongBox1.Size = new System.Drawing.Size(63, 22);
            this.LongBox1.TabIndex = 5;
            this.LongBox1.TabStop = false;
            // 
            // LatBox1
            // 
            this.LatBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LatBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LatBox1.Location = new System.Drawing.Point(24, 49);
            this.LatBox1.Name = "LatBox1";
            this.LatBox1.ReadOnly = true;
            this.LatBox1.Size = new System.Drawing.Size(52, 22);
            this.LatBox1.TabIndex = 4;
            this.LatBox1.TabStop = false;
            // 
            // CRlabel1
            // 
            this.CRlabel1.AutoSize = true;
            this.CRlabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CRlabel1.Location = new System.Drawing.Point(382, 22);
            this.CRlabel1.Name = "CRlabel1";
            this.CRlabel1.Size = new System.Drawing.Size(36, 24);
            this.CRlabel1.TabIndex = 3;
            this.CRlabel1.Text = "CR";
            // 
            // Arealabel1
            // 
            this.Arealabel1.AutoSize = true;
            this.Arealabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Arealabel1.Location = new System.Drawing.Point(200, 22);
            this.Arealabel1.Name = "Arealabel1";
            this.Arealabel1.Size = new System.Drawing.Size(60, 24);
            this.Arealabel1.TabIndex = 2;
            this.Arealabel1.Text = "Area1";
            // 
            // Longlabel1
            // 
            this.Longlabel1.AutoSize = true;
            this.Longlabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Longlabel1.Location = new System.Drawing.Point(101, 22);
            this.Longlabel1.Name = "Longlabel1";
            this.Longlabel1.Size = new System.Drawing.Size(94, 24);
            this.Longlabel1.TabIndex = 1;
            this.Longlabel1.Text = "Longitude";
            // 
            // Latlabel1
            // 
            this.Latlabel1.AutoSize = true;
            this.Latlabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Latlabel1.Location = new System.Drawing.Point(20, 22);
            this.Latlabel1.Name = "Latlabel1";
            this.Latlabel1.Size = new System.Drawing.Size(75, 24);
            this.Latlabel1.TabIndex = 0;
            this.Latlabel1.Text = "Latitude";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.DiamBox);
            this.groupBox6.Controls.Add(this.DiskDiamLabel);
            this.groupBox6.Controls.Add(this.DiamLabel2);
            this.groupBox6.Controls.Add(this.ObserverLongBox);
            this.groupBox6.Controls.Add(this.ObserverLatBox);
            this.groupBox6.Controls.Add(this.LongLabel);
            this.groupBox6.Controls.Add(this.LatLabel);
            this.groupBox6.Location = new System.Drawing.Point(517, 89);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(409, 66);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "groupBox6";
            // 
            // DiamBox
            // 
            this.DiamBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DiamBox.Location = new System.Drawing.Point(325, 40);
            this.DiamBox.Name = "DiamBox";
            this.DiamBox.Size = new System.Drawing.Size(63, 29);
            this.DiamBox.TabIndex = 6;
            this.DiamBox.TabStop = false;
            this.DiamBox.TextChanged += new System.EventHandler(this.DiamBox_TextChanged);
            // 
            // DiskDiamLabel
            // 
            this.DiskDiamLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DiskDiamLabel.Location = new System.Drawing.Point(296, 13);
            this.DiskDiamLabel.Name = "DiskDiamLabel";
            this.DiskDiamLabel.Size = new System.Drawing.Size(92, 24);
            this.DiskDiamLabel.TabIndex = 5;
            // 
            // DiamLabel2
            // 
            this.DiamLabel2.AutoSize = true;
            this.DiamLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DiamLabel2.Location = new System.Drawing.Point(264, 28);
            this.DiamLabel2.Name = "DiamLabel2";
            this.DiamLabel2.Size = new System.Drawing.Size(98, 24);
            this.DiamLabel2.TabIndex = 4;
            this.DiamLabel2.Text = "Disk Diam.";
            // 
            // ObserverLongBox
            // 
            this.ObserverLongBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ObserverLongBox.Location = new System.Drawing.Point(195, 25);
            this.ObserverLongBox.Name = "ObserverLongBox";
            this.ObserverLongBox.Size = new System.Drawing.Size(63, 29);
            this.ObserverLongBox.TabIndex = 3;
            this.ObserverLongBox.TabStop = false;
            this.ObserverLongBox.TextChanged += new System.EventHandler(this.ObserverLongBox_TextChanged);
            // 
            // ObserverLatBox
            // 
            this.ObserverLatBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ObserverLatBox.Location = new System.Drawing.Point(61, 31);
            this.ObserverLatBox.Name = "ObserverLatBox";
            this.ObserverLatBox.Size = new System.Drawing.Size(63, 29);
            this.ObserverLatBox.TabIndex = 2;
            this.ObserverLatBox.TabStop = false;
            this.ObserverLatBox.TextChanged += new System.EventHandler(this.ObserverLatBox_TextChanged);
            // 
            // LongLabel
            // 
            this.LongLabel.AutoSize = true;
            this.LongLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LongLabel.Location = new System.Drawing.Point(140, 31);
            this.LongLabel.Name = "LongLabel";
            this.LongLabel.Size = new System.Drawing.Size(58, 24);
            this.LongLabel.TabIndex = 1;
            this.LongLabel.Text = "Long.";
            // 
            // LatLabel
            // 
            this.LatLabel.AutoSize = true;
            this.LatLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LatLabel.Location = new System.Drawing.Point(19, 31);
            this.LatLabel.Name = "LatLabel";
            this.LatLabel.Size = new System.Drawing.Size(39, 24);
            this.LatLabel.TabIndex = 0;
            this.LatLabel.Text = "Lat.";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(38, 48);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(229, 200);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.diskOrientationToolStripMenuItem,
            this.diskDiameterToolStripMenuItem,
            this.latLongLineToolStripMenuItem,
            this.rotationToolStripMenuItem,
            this.solarRegionSummaryToolStripMenuItem,
            this.seperationToolStripMenuItem,
            this.displayToolStripMenuItem,
            this.SunspotGridSize,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1172, 33);
            this.menuStrip1.TabIndex = 7;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openImageToolStripMenuItem,
            this.closeImageToolStripMenuItem,
            this.toolStripMenuItem1,
            this.saveImageToolStripMenuItem,
            this.saveImageAsToolStripMenuItem,
            this.toolStripMenuItem10,
            this.newLogfileToolStripMenuItem,
            this.openLogfileToolStripMenuItem,
            this.addToLogfileToolStripMenuItem,
            this.toolStripMenuItem11,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(50, 29);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openImageToolStripMenuItem
            // 
            this.openImageToolStripMenuItem.Name = "openImageToolStripMenuItem";
            this.openImageToolStripMenuItem.Size = new System.Drawing.Size(225, 30);
            this.openImageToolStripMenuItem.Text = "Open Image...";
            this.openImageToolStripMenuItem.Click += new System.EventHandler(this.openImageToolStripMenuItem_Click);
            // 
            // closeImageToolStripMenuItem
            // 
            this.closeImageToolStripMenuItem.Name = "closeImageToolStripMenuItem";
            this.closeImageToolStripMenuItem.Size = new System.Drawing.Size(225, 30);
            this.closeImageToolStripMenuItem.Text = "Close Image";
            this.closeImageToolStripMenuItem.Click += new System.EventHandler(this.closeImageToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(222, 6);
            // 
            // saveImageToolStripMenuItem
            // 
            this.saveImageToolStripMenuItem.Name = "saveImageToolStripMenuItem";
            this.saveImageToolStripMenuItem.Size = new System.Drawing.Size(225, 30);
            this.saveImageToolStripMenuItem.Text = "Save Image...";
            this.saveImageToolStripMenuItem.Visible = false;
            this.saveImageToolStripMenuItem.Click += new System.EventHandler(this.saveImageToolStripMenuItem_Click);
            // 
            // saveImageAsToolStripMenuItem
            // 
            this.saveImageAsToolStripMenuItem.Name = "saveImageAsToolStripMenuItem";
            this.saveImageAsToolStripMenuItem.Size = new System.Drawing.Size(225, 30);
            this.saveImageAsToolStripMenuItem.Text = "Save Image As...";
            this.saveImageAsToolStripMenuItem.Click += new System.EventHandler(this.saveImageAsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(222, 6);
            // 
            // newLogfileToolStripMenuItem
            // 
            this.newLogfileToolStripMenuItem.Name = "newLogfileToolStripMenuItem";
            this.newLogfileToolStripMenuItem.Size = new System.Drawing.Size(225, 30);
            this.newLogfileToolStripMenuItem.Text = "New Logfile...";
            this.newLogfileToolStripMenuItem.Click += new System.EventHandler(this.newLogfileToolStripMenuItem_Click);
            // 
            // openLogfileToolStripMenuItem
            // 
            this.openLogfileToolStripMenuItem.Name = "openLogfileToolStripMenuItem";
            this.openLogfileToolStripMenuItem.Size = new System.Drawing.Size(225, 30);
            this.openLogfileToolStripMenuItem.Text = "Open Logfile...";
            this.openLogfileToolStripMenuItem.Click += new System.EventHandler(this.openLogfileToolStripMenuItem_Click);
            // 
            // addToLogfileToolStripMenuItem
            // 
            this.addToLogfileToolStripMenuItem.Name = "addToLogfileToolStripMenuItem";
            this.addToLogfileToolStripMenuItem.Size = new System.Drawing.Size(225, 30);
            this.addToLogfileToolStripMenuItem.Text = "Add to Logfile...";
            this.addToLogfileToolStripMenuItem.Click += new System.EventHandler(this.addToLogfileToolStripMenuItem_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(222, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(225, 30);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // diskOrientationToolStripMenuItem
            // 
            this.diskOrientationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.flipToolStripMenuItem,
            this.mirrorToolStripMenuItem,
            this.toolStripMenuItem2,
            this.DiskOrientation1,
            this.DiskOrientation3,
            this.DiskOrientation2});
            this.diskOrientationToolStripMenuItem.Name = "diskOrientationToolStripMenuItem";
            this.diskOrientationToolStripMenuItem.Size = new System.Drawing.Size(152, 29);
            this.diskOrientationToolStripMenuItem.Text = "Disk Orientation";
            // 
            // flipToolStripMenuItem
            // 
            this.flipToolStripMenuItem.Name = "flipToolStripMenuItem";
            this.flipToolStripMenuItem.Size = new System.Drawing.Size(200, 30);
            this.flipToolStripMenuItem.Text = "Flip";
            this.flipToolStripMenuItem.Click += new System.EventHandler(this.flipToolStripMenuItem_Click);
            // 
            // mirrorToolStripMenuItem
            // 
            this.mirrorToolStripMenuItem.Name = "mirrorToolStripMenuItem";
            this.mirrorToolStripMenuItem.Size = new System.Drawing.Size(200, 30);
            this.mirrorToolStripMenuItem.Text = "Mirror";
            this.mirrorToolStripMenuItem.Click += new System.EventHandler(this.mirrorToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(197, 6);
            // 
            // DiskOrientation1
            // 
            this.DiskOrientation1.Name = "DiskOrientation1";
            this.DiskOrientation1.Size = new System.Drawing.Size(200, 30);
            this.DiskOrientation1.Text = "Equatorial";
            this.DiskOrientation1.Click += new System.EventHandler(this.DiskOrientation1_Click);
            // 
            // DiskOrientation3
            // 
            this.DiskOrientation3.Name = "DiskOrientation3";
            this.DiskOrientation3.Size = new System.Drawing.Size(200, 30);
            this.DiskOrientation3.Text = "AltAzimuth";
            this.DiskOrientation3.Click += new System.EventHandler(this.DiskOrientation3_Click);
            // 
            // DiskOrientation2
            // 
            this.DiskOrientation2.Name = "DiskOrientation2";
            this.DiskOrientation2.Size = new System.Drawing.Size(200, 30);
            this.DiskOrientation2.Text = "Rotation Axis";
            this.DiskOrientation2.Click += new System.EventHandler(this.DiskOrientation2_Click);
            // 
            // diskDiameterToolStripMenuItem
            // 
            this.diskDiameterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.N100mm,
            this.N125mm,
            this.N150mm,
            this.Othermm,
            this.toolStripMenuItem3,
            this.N4in,
            this.N5in,
            this.N6in,
            this.Otherin});
            this.diskDiameterToolStripMenuItem.Name = "diskDiameterToolStripMenuItem";
            this.diskDiameterToolStripMenuItem.Size = new System.Drawing.Size(135, 29);
            this.diskDiameterToolStripMenuItem.Text = "Disk Diameter";
            // 
            // N100mm
            // 
            this.N100mm.Name = "N100mm";
            this.N100mm.Size = new System.Drawing.Size(188, 30);
            this.N100mm.Text = "100 mm";
            this.N100mm.Click += new System.EventHandler(this.N100mm_Click);
            // 
            // N125mm
            // 
            this.N125mm.Name = "N125mm";
            this.N125mm.Size = new System.Drawing.Size(188, 30);
            this.N125mm.Text = "125 mm";
            this.N125mm.Click += new System.EventHandler(this.N125mm_Click);
            // 
            // N150mm
            // 
            this.N150mm.Name = "N150mm";
            this.N150mm.Size = new System.Drawing.Size(188, 30);
            this.N150mm.Text = "150 mm";
            this.N150mm.Click += new System.EventHandler(this.N150mm_Click);
            // 
            // Othermm
            // 
            this.Othermm.Name = "Othermm";
            this.Othermm.Size = new System.Drawing.Size(188, 30);
            this.Othermm.Text = "Other (mm)";
            this.Othermm.Click += new System.EventHandler(this.Othermm_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(185, 6);
            // 
            // N4in
            // 
            this.N4in.Name = "N4in";
            this.N4in.Size = new System.Drawing.Size(188, 30);
            this.N4in.Text = "4 in";
            this.N4in.Click += new System.EventHandler(this.N4in_Click);
            // 
            // N5in
            // 
            this.N5in.Name = "N5in";
            this.N5in.Size = new System.Drawing.Size(188, 30);
            this.N5in.Text = "5 in";
            this.N5in.Click += new System.EventHandler(this.N5in_Click);
            // 
            // N6in
            // 
            this.N6in.Name = "N6in";
            this.N6in.Size = new System.Drawing.Size(188, 30);
            this.N6in.Text = "6 in";
            this.N6in.Click += new System.EventHandler(this.N6in_Click);
            // 
            // Otherin
            // 
            this.Otherin.Name = "Otherin";
            this.Otherin.Size = new System.Drawing.Size(188, 30);
            this.Otherin.Text = "Other (in)";
            this.Otherin.Click += new System.EventHandler(this.Otherin_Click);
            // 
            // latLongLineToolStripMenuItem
            // 
            this.latLongLineToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NESWPoints1,
            this.toolStripMenuItem16,
            this.CentralMeridian1,
            this.Equator1,
            this.toolStripMenuItem4,
            this.LatLines1,
            this.LongLines1});
            this.latLongLineToolStripMenuItem.Name = "latLongLineToolStripMenuItem";
            this.latLongLineToolStripMenuItem.Size = new System.Drawing.Size(138, 29);
            this.latLongLineToolStripMenuItem.Text = "Lat/Long Lines";
            // 
            // NESWPoints1
            // 
            this.NESWPoints1.Name = "NESWPoints1";
            this.NESWPoints1.Size = new System.Drawing.Size(225, 30);
            this.NESWPoints1.Text = "N E S W Points";
            this.NESWPoints1.Click += new System.EventHandler(this.NESWPointsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(222, 6);
            // 
            // CentralMeridian1
            // 
            this.CentralMeridian1.Name = "CentralMeridian1";
            this.CentralMeridian1.Size = new System.Drawing.Size(225, 30);
            this.CentralMeridian1.Text = "Central Meridian";
            this.CentralMeridian1.Click += new System.EventHandler(this.CentralMeridian1_Click);
            // 
            // Equator1
            // 
            this.Equator1.Name = "Equator1";
            this.Equator1.Size = new System.Drawing.Size(225, 30);
            this.Equator1.Text = "Equator";
            this.Equator1.Click += new System.EventHandler(this.Equator1_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(222, 6);
            // 
            // LatLines1
            // 
            this.LatLines1.Name = "LatLines1";
            this.LatLines1.Size = new System.Drawing.Size(225, 30);
            this.LatLines1.Text = "Latitude Lines";
            this.LatLines1.Click += new System.EventHandler(this.LatLines1_Click);
            // 
            // LongLines1
            // 
            this.LongLines1.Name = "LongLines1";
            this.LongLines1.Size = new System.Drawing.Size(225, 30);
            this.LongLines1.Text = "Longitude Lines";
            this.LongLines1.Click += new System.EventHandler(this.LongLines1_Click);
            // 
            // rotationToolStripMenuItem
            // 
            this.rotationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.carringtonToolStripMenuItem,
            this.toolStripMenuItem23,
            this.labelToolStripMenuItem1,
            this.toolStripMenuItem22,
            this.differentialToolStripMenuItem,
            this.toolStripMenuItem9,
            this.labelToolStripMenuItem2});
            this.rotationToolStripMenuItem.Name = "rotationToolStripMenuItem";
            this.rotationToolStripMenuItem.Size = new System.Drawing.Size(91, 29);
            this.rotationToolStripMenuItem.Text = "Rotation";
            // 
            // carringtonToolStripMenuItem
            // 
            this.carringtonToolStripMenuItem.Name = "carringtonToolStripMenuItem";
            this.carringtonToolStripMenuItem.Size = new System.Drawing.Size(182, 30);
            this.carringtonToolStripMenuItem.Text = "Carrington";
            this.carringtonToolStripMenuItem.Click += new System.EventHandler(this.carringtonToolStripMenuItem_Click);
            // 
            // toolStripMenuItem23
            // 
            this.toolStripMenuItem23.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.blackToolStripMenuItem,
            this.redToolStripMenuItem,
            this.greenToolStripMenuItem,
            this.blueToolStripMenuItem,
            this.whiteToolStripMenuItem});
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            this.toolStripMenuItem23.Size = new System.Drawing.Size(182, 30);
            this.toolStripMenuItem23.Text = "  Colour";
            // 
            // blackToolStripMenuItem
            // 
            this.blackToolStripMenuItem.Name = "blackToolStripMenuItem";
            this.blackToolStripMenuItem.Size = new System.Drawing.Size(142, 30);
            this.blackToolStripMenuItem.Text = "Black";
            this.blackToolStripMenuItem.Click += new System.EventHandler(this.blackToolStripMenuItem_Click);
            // 
            // redToolStripMenuItem
            // 
            this.redToolStripMenuItem.Name = "redToolStripMenuItem";
            this.redToolStripMenuItem.Size = new System.Drawing.Size(142, 30);
            this.redToolStripMenuItem.Text = "Red";
            this.redToolStripMenuItem.Click += new System.EventHandler(this.redToolStripMenuItem_Click);
            // 
            // greenToolStripMenuItem
            // 
            this.greenToolStripMenuItem.Name = "greenToolStripMenuItem";
            this.greenToolStripMenuItem.Size = new System.Drawing.Size(142, 30);
            this.greenToolStripMenuItem.Text = "Green";
            this.greenToolStripMenuItem.Click += new System.EventHandler(this.greenToolStripMenuItem_Click);
            // 
            // blueToolStripMenuItem
            // 
            this.blueToolStripMenuItem.Name = "blueToolStripMenuItem";
            this.blueToolStripMenuItem.Size = new System.Drawing.Size(142, 30);
            this.blueToolStripMenuItem.Text = "Blue";
            this.blueToolStripMenuItem.Click += new System.EventHandler(this.blueToolStripMenuItem_Click);
            // 
            // whiteToolStripMenuItem
            // 
            this.whiteToolStripMenuItem.Name = "whiteToolStripMenuItem";
            this.whiteToolStripMenuItem.Size = new System.Drawing.Size(142, 30);
            this.whiteToolStripMenuItem.Text = "White";
            this.whiteToolStripMenuItem.Click += new System.EventHandler(this.whiteToolStripMenuItem_Click);
            // 
            // labelToolStripMenuItem1
            // 
            this.labelToolStripMenuItem1.Name = "labelToolStripMenuItem1";
            this.labelToolStripMenuItem1.Size = new System.Drawing.Size(182, 30);
            this.labelToolStripMenuItem1.Text = "  Label";
            this.labelToolStripMenuItem1.Click += new System.EventHandler(this.labelToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem22
            // 
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            this.toolStripMenuItem22.Size = new System.Drawing.Size(179, 6);
            // 
            // differentialToolStripMenuItem
            // 
            this.differentialToolStripMenuItem.Name = "differentialToolStripMenuItem";
            this.differentialToolStripMenuItem.Size = new System.Drawing.Size(182, 30);
            this.differentialToolStripMenuItem.Text = "Differential";
            this.differentialToolStripMenuItem.Click += new System.EventHandler(this.differentialToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.blackToolStripMenuItem1,
            this.redToolStripMenuItem1,
            this.greenToolStripMenuItem1,
            this.blueToolStripMenuItem1,
            this.whiteToolStripMenuItem1});
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(182, 30);
            this.toolStripMenuItem9.Text = "  Colour";
            // 
            // blackToolStripMenuItem1
            // 
            this.blackToolStripMenuItem1.Name = "blackToolStripMenuItem1";
            this.blackToolStripMenuItem1.Size = new System.Drawing.Size(142, 30);
            this.blackToolStripMenuItem1.Text = "Black";
            this.blackToolStripMenuItem1.Click += new System.EventHandler(this.blackToolStripMenuItem1_Click);
            // 
            // redToolStripMenuItem1
            // 
            this.redToolStripMenuItem1.Name = "redToolStripMenuItem1";
            this.redToolStripMenuItem1.Size = new System.Drawing.Size(142, 30);
            this.redToolStripMenuItem1.Text = "Red";
            this.redToolStripMenuItem1.Click += new System.EventHandler(this.redToolStripMenuItem1_Click);
            // 
            // greenToolStripMenuItem1
            // 
            this.greenToolStripMenuItem1.Name = "greenToolStripMenuItem1";
            this.greenToolStripMenuItem1.Size = new System.Drawing.Size(142, 30);
            this.greenToolStripMenuItem1.Text = "Green";
            this.greenToolStripMenuItem1.Click += new System.EventHandler(this.greenToolStripMenuItem1_Click);
            // 
            // blueToolStripMenuItem1
            // 
            this.blueToolStripMenuItem1.Name = "blueToolStripMenuItem1";
            this.blueToolStripMenuItem1.Size = new System.Drawing.Size(142, 30);
            this.blueToolStripMenuItem1.Text = "Blue";
            this.blueToolStripMenuItem1.Click += new System.EventHandler(this.blueToolStripMenuItem1_Click);
            // 
            // whiteToolStripMenuItem1
            // 
            this.whiteToolStripMenuItem1.Name = "whiteToolStripMenuItem1";
            this.whiteToolStripMenuItem1.Size = new System.Drawing.Size(142, 30);
            this.whiteToolStripMenuItem1.Text = "White";
            this.whiteToolStripMenuItem1.Click += new System.EventHandler(this.whiteToolStripMenuItem1_Click);
            // 
            // labelToolStripMenuItem2
            // 
            this.labelToolStripMenuItem2.Name = "labelToolStripMenuItem2";
            this.labelToolStripMenuItem2.Size = new System.Drawing.Size(182, 30);
            this.labelToolStripMenuItem2.Text = "  Label";
            this.labelToolStripMenuItem2.Click += new System.EventHandler(this.labelToolStripMenuItem2_Click);
            // 
            // solarRegionSummaryToolStripMenuItem
            // 
            this.solarRegionSummaryToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LoadSRS1,
            this.toolStripMenuItem17,
            this.SRSFileNameLabel,
            this.toolStripMenuItem12,
            this.LoadSRS2,
            this.toolStripMenuItem25,
            this.SRSFileNameLabel2});
            this.solarRegionSummaryToolStripMenuItem.Name = "solarRegionSummaryToolStripMenuItem";
            this.solarRegionSummaryToolStripMenuItem.Size = new System.Drawing.Size(205, 29);
            this.solarRegionSummaryToolStripMenuItem.Text = "Solar Region Summary";
            // 
            // LoadSRS1
            // 
            this.LoadSRS1.Name = "LoadSRS1";
            this.LoadSRS1.Size = new System.Drawing.Size(235, 30);
            this.LoadSRS1.Text = "Load SRS...";
            this.LoadSRS1.Click += new System.EventHandler(this.LoadSRS1_Click);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.blackToolStripMenuItem2,
            this.redToolStripMenuItem2,
            this.greenToolStripMenuItem2,
            this.blueToolStripMenuItem2,
            this.whiteToolStripMenuItem2});
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(235, 30);
            this.toolStripMenuItem17.Text = "   Colour";
            // 
            // blackToolStripMenuItem2
            // 
            this.blackToolStripMenuItem2.Name = "blackToolStripMenuItem2";
            this.blackToolStripMenuItem2.Size = new System.Drawing.Size(142, 30);
            this.blackToolStripMenuItem2.Text = "Black";
            this.blackToolStripMenuItem2.Click += new System.EventHandler(this.blackToolStripMenuItem2_Click);
            // 
            // redToolStripMenuItem2
            // 
            this.redToolStripMenuItem2.Name = "redToolStripMenuItem2";
            this.redToolStripMenuItem2.Size = new System.Drawing.Size(142, 30);
            this.redToolStripMenuItem2.Text = "Red";
            this.redToolStripMenuItem2.Click += new System.EventHandler(this.redToolStripMenuItem2_Click);
            // 
            // greenToolStripMenuItem2
            // 
            this.greenToolStripMenuItem2.Name = "greenToolStripMenuItem2";
            this.greenToolStripMenuItem2.Size = new System.Drawing.Size(142, 30);
            this.greenToolStripMenuItem2.Text = "Green";
            this.greenToolStripMenuItem2.Click += new System.EventHandler(this.greenToolStripMenuItem2_Click);
            // 
            // blueToolStripMenuItem2
            // 
            this.blueToolStripMenuItem2.Name = "blueToolStripMenuItem2";
            this.blueToolStripMenuItem2.Size = new System.Drawing.Size(142, 30);
            this.blueToolStripMenuItem2.Text = "Blue";
            this.blueToolStripMenuItem2.Click += new System.EventHandler(this.blueToolStripMenuItem2_Click);
            // 
            // whiteToolStripMenuItem2
            // 
            this.whiteToolStripMenuItem2.Name = "whiteToolStripMenuItem2";
            this.whiteToolStripMenuItem2.Size = new System.Drawing.Size(142, 30);
            this.whiteToolStripMenuItem2.Text = "White";
            this.whiteToolStripMenuItem2.Click += new System.EventHandler(this.whiteToolStripMenuItem2_Click);
            // 
            // SRSFileNameLabel
            // 
            this.SRSFileNameLabel.Name = "SRSFileNameLabel";
            this.SRSFileNameLabel.Size = new System.Drawing.Size(235, 30);
            this.SRSFileNameLabel.Text = "   File Name Label";
            this.SRSFileNameLabel.Click += new System.EventHandler(this.SRSFileNameLabel_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(232, 6);
            // 
            // LoadSRS2
            // 
            this.LoadSRS2.Name = "LoadSRS2";
            this.LoadSRS2.Size = new System.Drawing.Size(235, 30);
            this.LoadSRS2.Text = "Link with Date...";
            this.LoadSRS2.Click += new System.EventHandler(this.LoadSRS2_click);
            // 
            // toolStripMenuItem25
            // 
            this.toolStripMenuItem25.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.blackToolStripMenuItem3,
            this.redToolStripMenuItem3,
            this.greenToolStripMenuItem3,
            this.blueToolStripMenuItem3,
            this.whiteToolStripMenuItem3});
            this.toolStripMenuItem25.Name = "toolStripMenuItem25";
            this.toolStripMenuItem25.Size = new System.Drawing.Size(235, 30);
            this.toolStripMenuItem25.Text = "   Colour";
            // 
            // blackToolStripMenuItem3
            // 
            this.blackToolStripMenuItem3.Name = "blackToolStripMenuItem3";
            this.blackToolStripMenuItem3.Size = new System.Drawing.Size(142, 30);
            this.blackToolStripMenuItem3.Text = "Black";
            this.blackToolStripMenuItem3.Click += new System.EventHandler(this.blackToolStripMenuItem3_Click);
            // 
            // redToolStripMenuItem3
            // 
            this.redToolStripMenuItem3.Name = "redToolStripMenuItem3";
            this.redToolStripMenuItem3.Size = new System.Drawing.Size(142, 30);
            this.redToolStripMenuItem3.Text = "Red";
            this.redToolStripMenuItem3.Click += new System.EventHandler(this.redToolStripMenuItem3_Click);
            // 
            // greenToolStripMenuItem3
            // 
            this.greenToolStripMenuItem3.Name = "greenToolStripMenuItem3";
            this.greenToolStripMenuItem3.Size = new System.Drawing.Size(142, 30);
            this.greenToolStripMenuItem3.Text = "Green";
            this.greenToolStripMenuItem3.Click += new System.EventHandler(this.greenToolStripMenuItem3_Click);
            // 
            // blueToolStripMenuItem3
            // 
            this.blueToolStripMenuItem3.Name = "blueToolStripMenuItem3";
            this.blueToolStripMenuItem3.Size = new System.Drawing.Size(142, 30);
            this.blueToolStripMenuItem3.Text = "Blue";
            this.blueToolStripMenuItem3.Click += new System.EventHandler(this.blueToolStripMenuItem3_Click);
            // 
            // whiteToolStripMenuItem3
            // 
            this.whiteToolStripMenuItem3.Name = "whiteToolStripMenuItem3";
            this.whiteToolStripMenuItem3.Size = new System.Drawing.Size(142, 30);
            this.whiteToolStripMenuItem3.Text = "White";
            this.whiteToolStripMenuItem3.Click += new System.EventHandler(this.whiteToolStripMenuItem3_Click);
            // 
            // SRSFileNameLabel2
            // 
            this.SRSFileNameLabel2.Name = "SRSFileNameLabel2";
            this.SRSFileNameLabel2.Size = new System.Drawing.Size(235, 30);
            this.SRSFileNameLabel2.Text = "   File Name Label";
            this.SRSFileNameLabel2.Click += new System.EventHandler(this.SRSFileNameLabel2_Click);
            // 
            // seperationToolStripMenuItem
            // 
            this.seperationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Arc1,
            this.LongitudeArc1,
            this.GreatCircle1,
            this.SpotInMiddle1,
            this.colourToolStripMenuItem4,
            this.toolStripMenuItem18,
            this.Arc2,
            this.colourToolStripMenuItem5});
            this.seperationToolStripMenuItem.Name = "seperationToolStripMenuItem";
            this.seperationToolStripMenuItem.Size = new System.Drawing.Size(109, 29);
            this.seperationToolStripMenuItem.Text = "Separation";
            // 
            // Arc1
            // 
            this.Arc1.Name = "Arc1";
            this.Arc1.Size = new System.Drawing.Size(282, 30);
            this.Arc1.Text = "Separation within disk";
            this.Arc1.Click += new System.EventHandler(this.Arc1Click);
            // 
            // LongitudeArc1
            // 
            this.LongitudeArc1.Name = "LongitudeArc1";
            this.LongitudeArc1.Size = new System.Drawing.Size(282, 30);
            this.LongitudeArc1.Text = "  Longitude Arc";
            this.LongitudeArc1.Click += new System.EventHandler(this.LongitudeArc1_Click);
            // 
            // GreatCircle1
            // 
            this.GreatCircle1.Name = "GreatCircle1";
            this.GreatCircle1.Size = new System.Drawing.Size(282, 30);
            this.GreatCircle1.Text = "  Great Circle";
            this.GreatCircle1.Click += new System.EventHandler(this.GreatCircle1_Click);
            // 
            // SpotInMiddle1
            // 
            this.SpotInMiddle1.Name = "SpotInMiddle1";
            this.SpotInMiddle1.Size = new System.Drawing.Size(282, 30);
            this.SpotInMiddle1.Text = "  Spot in Middle";
            this.SpotInMiddle1.Click += new System.EventHandler(this.SpotInMiddle1_Click_1);
            // 
            // colourToolStripMenuItem4
            // 
            this.colourToolStripMenuItem4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.blackToolStripMenuItem4,
            this.redToolStripMenuItem4,
            this.greenToolStripMenuItem4,
            this.blueToolStripMenuItem4,
            this.whiteToolStripMenuItem4});
            this.colourToolStripMenuItem4.Name = "colourToolStripMenuItem4";
            this.colourToolStripMenuItem4.Size = new System.Drawing.Size(282, 30);
            this.colourToolStripMenuItem4.Text = "  Colour";
            // 
            // blackToolStripMenuItem4
            // 
            this.blackToolStripMenuItem4.Name = "blackToolStripMenuItem4";
            this.blackToolStripMenuItem4.Size = new System.Drawing.Size(142, 30);
            this.blackToolStripMenuItem4.Text = "Black";
            this.blackToolStripMenuItem4.Click += new System.EventHandler(this.blackToolStripMenuItem4_Click);
            // 
            // redToolStripMenuItem4
            // 
            this.redToolStripMenuItem4.Name = "redToolStripMenuItem4";
            this.redToolStripMenuItem4.Size = new System.Drawing.Size(142, 30);
            this.redToolStripMenuItem4.Text = "Red";
            this.redToolStripMenuItem4.Click += new System.EventHandler(this.redToolStripMenuItem4_Click);
            // 
            // greenToolStripMenuItem4
            // 
            this.greenToolStripMenuItem4.Name = "greenToolStripMenuItem4";
            this.greenToolStripMenuItem4.Size = new System.Drawing.Size(142, 30);
            this.greenToolStripMenuItem4.Text = "Green";
            this.greenToolStripMenuItem4.Click += new System.EventHandler(this.greenToolStripMenuItem4_Click);
            // 
            // blueToolStripMenuItem4
            // 
            this.blueToolStripMenuItem4.Name = "blueToolStripMenuItem4";
            this.blueToolStripMenuItem4.Size = new System.Drawing.Size(142, 30);
            this.blueToolStripMenuItem4.Text = "Blue";
            this.blueToolStripMenuItem4.Click += new System.EventHandler(this.blueToolStripMenuItem4_Click);
            // 
            // whiteToolStripMenuItem4
            // 
            this.whiteToolStripMenuItem4.Name = "whiteToolStripMenuItem4";
            this.whiteToolStripMenuItem4.Size = new System.Drawing.Size(142, 30);
            this.whiteToolStripMenuItem4.Text = "White";
            this.whiteToolStripMenuItem4.Click += new System.EventHandler(this.whiteToolStripMenuItem4_Click);
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Size = new System.Drawing.Size(279, 6);
            // 
            // Arc2
            // 
            this.Arc2.Name = "Arc2";
            this.Arc2.Size = new System.Drawing.Size(282, 30);
            this.Arc2.Text = "Separation outside disk";
            this.Arc2.Click += new System.EventHandler(this.Arc2Click);
            // 
            // colourToolStripMenuItem5
            // 
            this.colourToolStripMenuItem5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.blackToolStripMenuItem5,
            this.redToolStripMenuItem5,
            this.greenToolStripMenuItem5,
            this.blueToolStripMenuItem5,
            this.whiteToolStripMenuItem5});
            this.colourToolStripMenuItem5.Name = "colourToolStripMenuItem5";
            this.colourToolStripMenuItem5.Size = new System.Drawing.Size(282, 30);
            this.colourToolStripMenuItem5.Text = "  Colour";
            // 
            // blackToolStripMenuItem5
            // 
            this.blackToolStripMenuItem5.Name = "blackToolStripMenuItem5";
            this.blackToolStripMenuItem5.Size = new System.Drawing.Size(142, 30);
            this.blackToolStripMenuItem5.Text = "Black";
            this.blackToolStripMenuItem5.Click += new System.EventHandler(this.blackToolStripMenuItem5_Click);
            // 
            // redToolStripMenuItem5
            // 
            this.redToolStripMenuItem5.Name = "redToolStripMenuItem5";
            this.redToolStripMenuItem5.Size = new System.Drawing.Size(142, 30);
            this.redToolStripMenuItem5.Text = "Red";
            this.redToolStripMenuItem5.Click += new System.EventHandler(this.redToolStripMenuItem5_Click);
            // 
            // greenToolStripMenuItem5
            // 
            this.greenToolStripMenuItem5.Name = "greenToolStripMenuItem5";
            this.greenToolStripMenuItem5.Size = new System.Drawing.Size(142, 30);
            this.greenToolStripMenuItem5.Text = "Green";
            this.greenToolStripMenuItem5.Click += new System.EventHandler(this.greenToolStripMenuItem5_Click);
            // 
            // blueToolStripMenuItem5
            // 
            this.blueToolStripMenuItem5.Name = "blueToolStripMenuItem5";
            this.blueToolStripMenuItem5.Size = new System.Drawing.Size(142, 30);
            this.blueToolStripMenuItem5.Text = "Blue";
            this.blueToolStripMenuItem5.Click += new System.EventHandler(this.blueToolStripMenuItem5_Click);
            // 
            // whiteToolStripMenuItem5
            // 
            this.whiteToolStripMenuItem5.Name = "whiteToolStripMenuItem5";
            this.whiteToolStripMenuItem5.Size = new System.Drawing.Size(142, 30);
            this.whiteToolStripMenuItem5.Text = "White";
            this.whiteToolStripMenuItem5.Click += new System.EventHandler(this.whiteToolStripMenuItem5_Click);
            // 
            // displayToolStripMenuItem
            // 
            this.displayToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Sunspot1,
            this.toolStripMenuItem14,
            this.SolarRegionSummary1,
            this.toolStripMenuItem13,
            this.pointsToolStripMenuItem,
            this.circleToolStripMenuItem,
            this.toolStripMenuItem15,
            this.DateShort,
            this.DateLong,
            this.toolStripMenuItem5,
            this.IncreaseDateWindow1,
            this.DecreaseDateWindow1,
            this.toolStripMenuItem6,
            this.IncreaseTimeWindow1,
            this.DecreaseTimeWindow1,
            this.toolStripMenuItem7,
            this.ImageSize,
            this.toolStripSeparator2,
            this.latLongGridSpacingToolStripMenuItem,
            this.toolStripMenuItem19,
            this.AreaType,
            this.toolStripSeparator1,
            this.rightAscensionToolStripMenuItem,
            this.declinationToolStripMenuItem,
            this.altAziToolStripMenuItem,
            this.boLoPToolStripMenuItem,
            this.diameterToolStripMenuItem,
            this.latLongToolStripMenuItem,
            this.areaToolStripMenuItem,
            this.toolStripMenuItem8,
            this.logfileMessageBox});
            this.displayToolStripMenuItem.Name = "displayToolStripMenuItem";
            this.displayToolStripMenuItem.Size = new System.Drawing.Size(82, 29);
            this.displayToolStripMenuItem.Text = "Display";
            // 
            // Sunspot1
            // 
            this.Sunspot1.Name = "Sunspot1";
            this.Sunspot1.Size = new System.Drawing.Size(281, 30);
            this.Sunspot1.Text = "Sunspot";
            this.Sunspot1.Click += new System.EventHandler(this.Sunspot1Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(278, 6);
            // 
            // SolarRegionSummary1
            // 
            this.SolarRegionSummary1.Name = "SolarRegionSummary1";
            this.SolarRegionSummary1.Size = new System.Drawing.Size(281, 30);
            this.SolarRegionSummary1.Text = "Solar Region Summary";
            this.SolarRegionSummary1.Click += new System.EventHandler(this.SolarRegionSummary1_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(278, 6);
            // 
            // pointsToolStripMenuItem
            // 
            this.pointsToolStripMenuItem.Name = "pointsToolStripMenuItem";
            this.pointsToolStripMenuItem.Size = new System.Drawing.Size(281, 30);
            this.pointsToolStripMenuItem.Text = "Points";
            this.pointsToolStripMenuItem.Click += new System.EventHandler(this.pointsToolStripMenuItem_Click);
            // 
            // circleToolStripMenuItem
            // 
            this.circleToolStripMenuItem.Name = "circleToolStripMenuItem";
            this.circleToolStripMenuItem.Size = new System.Drawing.Size(281, 30);
            this.circleToolStripMenuItem.Text = "Circle";
            this.circleToolStripMenuItem.Click += new System.EventHandler(this.circleToolStripMenuItem_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(278, 6);
            // 
            // DateShort
            // 
            this.DateShort.Name = "DateShort";
            this.DateShort.Size = new System.Drawing.Size(281, 30);
            this.DateShort.Text = "Short Date Format";
            this.DateShort.Click += new System.EventHandler(this.shortDate_Click);
            // 
            // DateLong
            // 
            this.DateLong.Name = "DateLong";
            this.DateLong.Size = new System.Drawing.Size(281, 30);
            this.DateLong.Text = "Long Date Format";
            this.DateLong.Click += new System.EventHandler(this.longDate_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(278, 6);
            // 
            // IncreaseDateWindow1
            // 
            this.IncreaseDateWindow1.Name = "IncreaseDateWindow1";
            this.IncreaseDateWindow1.Size = new System.Drawing.Size(281, 30);
            this.IncreaseDateWindow1.Text = "Increase Date Window";
            this.IncreaseDateWindow1.Click += new System.EventHandler(this.IncreaseDateWindow1_Click);
            // 
            // DecreaseDateWindow1
            // 
            this.DecreaseDateWindow1.Name = "DecreaseDateWindow1";
            this.DecreaseDateWindow1.Size = new System.Drawing.Size(281, 30);
            this.DecreaseDateWindow1.Text = "Decrease Date Window";
            this.DecreaseDateWindow1.Click += new System.EventHandler(this.DecreaseDateWindow1_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(278, 6);
            // 
            // IncreaseTimeWindow1
            // 
            this.IncreaseTimeWindow1.Name = "IncreaseTimeWindow1";
            this.IncreaseTimeWindow1.Size = new System.Drawing.Size(281, 30);
            this.IncreaseTimeWindow1.Text = "Increase Time Window";
            this.IncreaseTimeWindow1.Click += new System.EventHandler(this.IncreaseTimeWindow1_Click);
            // 
            // DecreaseTimeWindow1
            // 
            this.DecreaseTimeWindow1.Name = "DecreaseTimeWindow1";
            this.DecreaseTimeWindow1.Size = new System.Drawing.Size(281, 30);
            this.DecreaseTimeWindow1.Text = "Decrease Time Window";
            this.DecreaseTimeWindow1.Click += new System.EventHandler(this.DecreaseTimeWindow1_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(278, 6);
            // 
            // ImageSize
            // 
            this.ImageSize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.originalx1ToolStripMenuItem,
            this.reduce2ToolStripMenuItem,
            this.reduce3ToolStripMenuItem,
            this.reduce4ToolStripMenuItem});
            this.ImageSize.Name = "ImageSize";
            this.ImageSize.Size = new System.Drawing.Size(281, 30);
            this.ImageSize.Text = "Image Size";
            // 
            // originalx1ToolStripMenuItem
            // 
            this.originalx1ToolStripMenuItem.Name = "originalx1ToolStripMenuItem";
            this.originalx1ToolStripMenuItem.Size = new System.Drawing.Size(181, 30);
            this.originalx1ToolStripMenuItem.Text = "Original x1";
            this.originalx1ToolStripMenuItem.Click += new System.EventHandler(this.originalx1ToolStripMenuItem_Click);
            // 
            // reduce2ToolStripMenuItem
            // 
            this.reduce2ToolStripMenuItem.Name = "reduce2ToolStripMenuItem";
            this.reduce2ToolStripMenuItem.Size = new System.Drawing.Size(181, 30);
            this.reduce2ToolStripMenuItem.Text = "Reduce /2";
            this.reduce2ToolStripMenuItem.Click += new System.EventHandler(this.reduce2ToolStripMenuItem_Click);
            // 
            // reduce3ToolStripMenuItem
            // 
            this.reduce3ToolStripMenuItem.Name = "reduce3ToolStripMenuItem";
            this.reduce3ToolStripMenuItem.Size = new System.Drawing.Size(181, 30);
            this.reduce3ToolStripMenuItem.Text = "Reduce /3";
            this.reduce3ToolStripMenuItem.Click += new System.EventHandler(this.reduce3ToolStripMenuItem_Click);
            // 
            // reduce4ToolStripMenuItem
            // 
            this.reduce4ToolStripMenuItem.Name = "reduce4ToolStripMenuItem";
            this.reduce4ToolStripMenuItem.Size = new System.Drawing.Size(181, 30);
            this.reduce4ToolStripMenuItem.Text = "Reduce /4";
            this.reduce4ToolStripMenuItem.Click += new System.EventHandler(this.reduce4ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(278, 6);
            // 
            // latLongGridSpacingToolStripMenuItem
            // 
            this.latLongGridSpacingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LatLongSpacing20,
            this.LatLongSpacing10,
            this.LatLongSpacing5});
            this.latLongGridSpacingToolStripMenuItem.Name = "latLongGridSpacingToolStripMenuItem";
            this.latLongGridSpacingToolStripMenuItem.Size = new System.Drawing.Size(281, 30);
            this.latLongGridSpacingToolStripMenuItem.Text = "Lat/Long Grid Spacing";
            // 
            // LatLongSpacing20
            // 
            this.LatLongSpacing20.Name = "LatLongSpacing20";
            this.LatLongSpacing20.Size = new System.Drawing.Size(152, 30);
            this.LatLongSpacing20.Text = "20 deg";
            this.LatLongSpacing20.Click += new System.EventHandler(this.LatLongSpacing20_Click);
            // 
            // LatLongSpacing10
            // 
            this.LatLongSpacing10.Name = "LatLongSpacing10";
            this.LatLongSpacing10.Size = new System.Drawing.Size(152, 30);
            this.LatLongSpacing10.Text = "10 deg";
            this.LatLongSpacing10.Click += new System.EventHandler(this.LatLongSpacing10_Click);
            // 
            // LatLongSpacing5
            // 
            this.LatLongSpacing5.Name = "LatLongSpacing5";
            this.LatLongSpacing5.Size = new System.Drawing.Size(152, 30);
            this.LatLongSpacing5.Text = "5 deg";
            this.LatLongSpacing5.Click += new System.EventHandler(this.LatLongSpacing5_Click);
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Size = new System.Drawing.Size(278, 6);
            // 
            // AreaType
            // 
            this.AreaType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.correctedAreaToolStripMenuItem,
            this.projCorrAreaToolStripMenuItem});
            this.AreaType.Name = "AreaType";
            this.AreaType.Size = new System.Drawing.Size(281, 30);
            this.AreaType.Text = "AreaType";
            // 
            // correctedAreaToolStripMenuItem
            // 
            this.correctedAreaToolStripMenuItem.Name = "correctedAreaToolStripMenuItem";
            this.correctedAreaToolStripMenuItem.Size = new System.Drawing.Size(226, 30);
            this.correctedAreaToolStripMenuItem.Text = "Corrected Area";
            this.correctedAreaToolStripMenuItem.Click += new System.EventHandler(this.correctedAreaToolStripMenuItem_Click);
            // 
            // projCorrAreaToolStripMenuItem
            // 
            this.projCorrAreaToolStripMenuItem.Name = "projCorrAreaToolStripMenuItem";
            this.projCorrAreaToolStripMenuItem.Size = new System.Drawing.Size(226, 30);
            this.projCorrAreaToolStripMenuItem.Text = "Proj && Corr Area";
            this.projCorrAreaToolStripMenuItem.Click += new System.EventHandler(this.projCorrAreaToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(278, 6);
            // 
            // rightAscensionToolStripMenuItem
            // 
            this.rightAscensionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PrecisionRA1,
            this.PrecisionRA2,
            this.PrecisionRA3});
            this.rightAscensionToolStripMenuItem.Name = "rightAscensionToolStripMenuItem";
            this.rightAscensionToolStripMenuItem.Size = new System.Drawing.Size(281, 30);
            this.rightAscensionToolStripMenuItem.Text = "Right Ascension";
            // 
            // PrecisionRA1
            // 
            this.PrecisionRA1.Name = "PrecisionRA1";
            this.PrecisionRA1.Size = new System.Drawing.Size(155, 30);
            this.PrecisionRA1.Text = "min";
            this.PrecisionRA1.Click += new System.EventHandler(this.PrecisionRA1ToolStripMenuItem_Click);
            // 
            // PrecisionRA2
            // 
            this.PrecisionRA2.Name = "PrecisionRA2";
            this.PrecisionRA2.Size = new System.Drawing.Size(155, 30);
            this.PrecisionRA2.Text = "0.1 min";
            this.PrecisionRA2.Click += new System.EventHandler(this.PrecisionRA2ToolStripMenuItem1_Click);
            // 
            // PrecisionRA3
            // 
            this.PrecisionRA3.Name = "PrecisionRA3";
            this.PrecisionRA3.Size = new System.Drawing.Size(155, 30);
            this.PrecisionRA3.Text = "sec";
            this.PrecisionRA3.Click += new System.EventHandler(this.PrecisionRA3ToolStripMenuItem_Click);
            // 
            // declinationToolStripMenuItem
            // 
            this.declinationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PrecisionDec1,
            this.PrecisionDec2,
            this.PrecisionDec3});
            this.declinationToolStripMenuItem.Name = "declinationToolStripMenuItem";
            this.declinationToolStripMenuItem.Size = new System.Drawing.Size(281, 30);
            this.declinationToolStripMenuItem.Text = "Declination";
            // 
            // PrecisionDec1
            // 
            this.PrecisionDec1.Name = "PrecisionDec1";
            this.PrecisionDec1.Size = new System.Drawing.Size(124, 30);
            this.PrecisionDec1.Text = "\'";
            this.PrecisionDec1.Click += new System.EventHandler(this.PrecisionDec1_Click);
            // 
            // PrecisionDec2
            // 
            this.PrecisionDec2.Name = "PrecisionDec2";
            this.PrecisionDec2.Size = new System.Drawing.Size(124, 30);
            this.PrecisionDec2.Text = "0.1\'";
            this.PrecisionDec2.Click += new System.EventHandler(this.PrecisionDec2_Click);
            // 
            // PrecisionDec3
            // 
            this.PrecisionDec3.Name = "PrecisionDec3";
            this.PrecisionDec3.Size = new System.Drawing.Size(124, 30);
            this.PrecisionDec3.Text = "\"";
            this.PrecisionDec3.Click += new System.EventHandler(this.PrecisionDec3_Click);
            // 
            // altAziToolStripMenuItem
            // 
            this.altAziToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PrecisionAltAzi1,
            this.PrecisionAltAzi2,
            this.PrecisionAltAzi3});
            this.altAziToolStripMenuItem.Name = "altAziToolStripMenuItem";
            this.altAziToolStripMenuItem.Size = new System.Drawing.Size(281, 30);
            this.altAziToolStripMenuItem.Text = "Alt & Azi";
            // 
            // PrecisionAltAzi1
            // 
            this.PrecisionAltAzi1.Name = "PrecisionAltAzi1";
            this.PrecisionAltAzi1.Size = new System.Drawing.Size(161, 30);
            this.PrecisionAltAzi1.Text = "deg";
            this.PrecisionAltAzi1.Click += new System.EventHandler(this.PrecisionAltAzi1_Click);
            // 
            // PrecisionAltAzi2
            // 
            this.PrecisionAltAzi2.Name = "PrecisionAltAzi2";
            this.PrecisionAltAzi2.Size = new System.Drawing.Size(161, 30);
            this.PrecisionAltAzi2.Text = "0.1deg";
            this.PrecisionAltAzi2.Click += new System.EventHandler(this.PrecisionAltAzi2_Click);
            // 
            // PrecisionAltAzi3
            // 
            this.PrecisionAltAzi3.Name = "PrecisionAltAzi3";
            this.PrecisionAltAzi3.Size = new System.Drawing.Size(161, 30);
            this.PrecisionAltAzi3.Text = "0.01deg";
            this.PrecisionAltAzi3.Click += new System.EventHandler(this.PrecisionAltAzi3_Click);
            // 
            // boLoPToolStripMenuItem
            // 
            this.boLoPToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PrecisionBLP1,
            this.PrecisionBLP2});
            this.boLoPToolStripMenuItem.Name = "boLoPToolStripMenuItem";
            this.boLoPToolStripMenuItem.Size = new System.Drawing.Size(281, 30);
            this.boLoPToolStripMenuItem.Text = "Bo, Lo & P";
            // 
            // PrecisionBLP1
            // 
            this.PrecisionBLP1.Name = "PrecisionBLP1";
            this.PrecisionBLP1.Size = new System.Drawing.Size(130, 30);
            this.PrecisionBLP1.Text = "0.1";
            this.PrecisionBLP1.Click += new System.EventHandler(this.PrecisionBLP1_Click);
            // 
            // PrecisionBLP2
            // 
            this.PrecisionBLP2.Name = "PrecisionBLP2";
            this.PrecisionBLP2.Size = new System.Drawing.Size(130, 30);
            this.PrecisionBLP2.Text = "0.01";
            this.PrecisionBLP2.Click += new System.EventHandler(this.PrecisionBLP2_Click);
            // 
            // diameterToolStripMenuItem
            // 
            this.diameterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PrecisionDia1,
            this.PrecisionDia2});
            this.diameterToolStripMenuItem.Name = "diameterToolStripMenuItem";
            this.diameterToolStripMenuItem.Size = new System.Drawing.Size(281, 30);
            this.diameterToolStripMenuItem.Text = "Diameter";
            // 
            // PrecisionDia1
            // 
            this.PrecisionDia1.Name = "PrecisionDia1";
            this.PrecisionDia1.Size = new System.Drawing.Size(127, 30);
            this.PrecisionDia1.Text = "\"";
            this.PrecisionDia1.Click += new System.EventHandler(this.PrecisionDia1_Click);
            // 
            // PrecisionDia2
            // 
            this.PrecisionDia2.Name = "PrecisionDia2";
            this.PrecisionDia2.Size = new System.Drawing.Size(127, 30);
            this.PrecisionDia2.Text = "0.1\"";
            this.PrecisionDia2.Click += new System.EventHandler(this.PrecisionDia2_Click);
            // 
            // latLongToolStripMenuItem
            // 
            this.latLongToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PrecisionLL1,
            this.PrecisionLL2});
            this.latLongToolStripMenuItem.Name = "latLongToolStripMenuItem";
            this.latLongToolStripMenuItem.Size = new System.Drawing.Size(281, 30);
            this.latLongToolStripMenuItem.Text = "Lat Long";
            // 
            // PrecisionLL1
            // 
            this.PrecisionLL1.Name = "PrecisionLL1";
            this.PrecisionLL1.Size = new System.Drawing.Size(156, 30);
            this.PrecisionLL1.Text = "1 deg";
            this.PrecisionLL1.Click += new System.EventHandler(this.PrecisionLL1_Click);
            // 
            // PrecisionLL2
            // 
            this.PrecisionLL2.Name = "PrecisionLL2";
            this.PrecisionLL2.Size = new System.Drawing.Size(156, 30);
            this.PrecisionLL2.Text = "0.1 deg";
            this.PrecisionLL2.Click += new System.EventHandler(this.PrecisionLL2_Click);
            // 
            // areaToolStripMenuItem
            // 
            this.areaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PrecisionArea1,
            this.PrecisionArea2});
            this.areaToolStripMenuItem.Name = "areaToolStripMenuItem";
            this.areaToolStripMenuItem.Size = new System.Drawing.Size(281, 30);
            this.areaToolStripMenuItem.Text = "Area";
            // 
            // PrecisionArea1
            // 
            this.PrecisionArea1.Name = "PrecisionArea1";
            this.PrecisionArea1.Size = new System.Drawing.Size(116, 30);
            this.PrecisionArea1.Text = "10";
            this.PrecisionArea1.Click += new System.EventHandler(this.PrecisionArea1_Click);
            // 
            // PrecisionArea2
            // 
            this.PrecisionArea2.Name = "PrecisionArea2";
            this.PrecisionArea2.Size = new System.Drawing.Size(116, 30);
            this.PrecisionArea2.Text = "1";
            this.PrecisionArea2.Click += new System.EventHandler(this.PrecisionArea2_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(278, 6);
            // 
            // logfileMessageBox
            // 
            this.logfileMessageBox.Name = "logfileMessageBox";
            this.logfileMessageBox.Size = new System.Drawing.Size(281, 30);
            this.logfileMessageBox.Text = "Logfile Message Box";
            this.logfileMessageBox.Click += new System.EventHandler(this.logfileMessageBoxToolStripMenuItem_Click);
            // 
            // SunspotGridSize
            // 
            this.SunspotGridSize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.by1MmToolStripMenuItem,
            this.inBy125InToolStripMenuItem});
            this.SunspotGridSize.Name = "SunspotGridSize";
            this.SunspotGridSize.Size = new System.Drawing.Size(164, 29);
            this.SunspotGridSize.Text = "Sunspot Grid Size";
            // 
            // by1MmToolStripMenuItem
            // 
            this.by1MmToolStripMenuItem.Name = "by1MmToolStripMenuItem";
            this.by1MmToolStripMenuItem.Size = new System.Drawing.Size(207, 30);
            this.by1MmToolStripMenuItem.Text = "1 x 1mm";
            this.by1MmToolStripMenuItem.Click += new System.EventHandler(this.by1MmToolStripMenuItem_Click);
            // 
            // inBy125InToolStripMenuItem
            // 
            this.inBy125InToolStripMenuItem.Name = "inBy125InToolStripMenuItem";
            this.inBy125InToolStripMenuItem.Size = new System.Drawing.Size(207, 30);
            this.inBy125InToolStripMenuItem.Text = "1/25 x 1/25 in";
            this.inBy125InToolStripMenuItem.Click += new System.EventHandler(this.inBy125InToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.welcomeToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(61, 29);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // welcomeToolStripMenuItem
            // 
            this.welcomeToolStripMenuItem.Name = "welcomeToolStripMenuItem";
            this.welcomeToolStripMenuItem.Size = new System.Drawing.Size(181, 30);
            this.welcomeToolStripMenuItem.Text = "Welcome...";
            this.welcomeToolStripMenuItem.Click += new System.EventHandler(this.welcomeToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(181, 30);
            this.aboutToolStripMenuItem.Text = "About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.SepBox4);
            this.groupBox7.Controls.Add(this.SepBox3);
            this.groupBox7.Controls.Add(this.SepBox2);
            this.groupBox7.Controls.Add(this.SepBox1);
            this.groupBox7.Controls.Add(this.Seplabel3);
            this.groupBox7.Controls.Add(this.Seplabel2);
            this.groupBox7.Controls.Add(this.Seplabel1);
            this.groupBox7.Location = new System.Drawing.Point(517, 484);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(329, 98);
            this.groupBox7.TabIndex = 8;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "groupBox7";
            // 
            // SepBox4
            // 
            this.SepBox4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SepBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SepBox4.Location = new System.Drawing.Point(251, 52);
            this.SepBox4.Name = "SepBox4";
            this.SepBox4.Size = new System.Drawing.Size(77, 22);
            this.SepBox4.TabIndex = 6;
            this.SepBox4.TabStop = false;
            // 
            // SepBox3
            // 
            this.SepBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SepBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SepBox3.Location = new System.Drawing.Point(186, 55);
            this.SepBox3.Name = "SepBox3";
            this.SepBox3.ReadOnly = true;
            this.SepBox3.Size = new System.Drawing.Size(77, 22);
            this.SepBox3.TabIndex = 5;
            this.SepBox3.TabStop = false;
            // 
            // SepBox2
            // 
            this.SepBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SepBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SepBox2.Location = new System.Drawing.Point(111, 55);
            this.SepBox2.Name = "SepBox2";
            this.SepBox2.ReadOnly = true;
            this.SepBox2.Size = new System.Drawing.Size(72, 22);
            this.SepBox2.TabIndex = 4;
            this.SepBox2.TabStop = false;
            // 
            // SepBox1
            // 
            this.SepBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SepBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SepBox1.Location = new System.Drawing.Point(6, 52);
            this.SepBox1.Name = "SepBox1";
            this.SepBox1.ReadOnly = true;
            this.SepBox1.Size = new System.Drawing.Size(72, 22);
            this.SepBox1.TabIndex = 3;
            this.SepBox1.TabStop = false;
            // 
            // Seplabel3
            // 
            this.Seplabel3.AutoSize = true;
            this.Seplabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Seplabel3.Location = new System.Drawing.Point(231, 22);
            this.Seplabel3.Name = "Seplabel3";
            this.Seplabel3.Size = new System.Drawing.Size(92, 24);
            this.Seplabel3.TabIndex = 2;
            this.Seplabel3.Text = "Lat/Long2";
            // 
            // Seplabel2
            // 
            this.Seplabel2.AutoSize = true;
            this.Seplabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Seplabel2.Location = new System.Drawing.Point(144, 22);
            this.Seplabel2.Name = "Seplabel2";
            this.Seplabel2.Size = new System.Drawing.Size(92, 24);
            this.Seplabel2.TabIndex = 1;
            this.Seplabel2.Text = "Lat/Long1";
            // 
            // Seplabel1
            // 
            this.Seplabel1.AutoSize = true;
            this.Seplabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Seplabel1.Location = new System.Drawing.Point(33, 22);
            this.Seplabel1.Name = "Seplabel1";
            this.Seplabel1.Size = new System.Drawing.Size(100, 24);
            this.Seplabel1.TabIndex = 0;
            this.Seplabel1.Text = "Separation";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(523, 174);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(305, 278);
            this.panel1.TabIndex = 9;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(38, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(198, 72);
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            this.pictureBox2.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox2_Paint);
            this.pictureBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseDown);
            this.pictureBox2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseUp);
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.FileName = "openFileDialog2";
            // 
            // openFileDialog3
            // 
            this.openFileDialog3.FileName = "openFileDialog3";
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1172, 614);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "HelioViewer";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResizeBegin += new System.EventHandler(this.Form1_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.Form1_ResizeEnd);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
