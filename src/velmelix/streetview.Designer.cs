using QuaneLio;
using velmelix.testForms;
using System.Windows.Forms;
using System.Drawing;

namespace velmelix
{

    partial class streetview : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(streetview));
            this.txbAdres = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblviewAngle = new System.Windows.Forms.Label();
            this.lblTiltAngle = new System.Windows.Forms.Label();
            this.lblImageDate = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.btnMemory2 = new QuaneLio.FendaBex();
            this.btnMemory1 = new QuaneLio.FendaBex();
            this.chkShowNavigationLines = new testForms.RoSwitch();
            this.btnInfo = new QuaneLio.FendaBex();
            this.btnClose = new QuaneLio.FendaBex();
            this.btnSavePicture = new QuaneLio.FendaBex();
            this.chkAdresLookup = new testForms.RoSwitch();
            this.btnCopyAddress = new QuaneLio.FendaBex();
            this.chkMapFollowsCameraPosition = new testForms.RoSwitch();
            this.chkOnTop = new testForms.RoSwitch();
            this.btnZoomMinus = new QuaneLio.FendaBex();
            this.btnZoomPlus = new QuaneLio.FendaBex();
            this.btnResetZoomTilt = new QuaneLio.FendaBex();
            this.pnlBrowser = new System.Windows.Forms.Panel();
            this.btnLeftRight = new QuaneLio.FendaBex();
            this.btnUpDown = new QuaneLio.FendaBex();
            this.pnlBrowser.SuspendLayout();
            this.SuspendLayout();
            // 
            // txbAdres
            // 
            this.txbAdres.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txbAdres.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbAdres.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txbAdres.Location = new System.Drawing.Point(159, 368);
            this.txbAdres.Multiline = true;
            this.txbAdres.Name = "txbAdres";
            this.txbAdres.ReadOnly = true;
            this.txbAdres.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbAdres.Size = new System.Drawing.Size(293, 55);
            this.txbAdres.TabIndex = 13;
            this.txbAdres.Visible = false;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 300;
            this.toolTip1.ReshowDelay = 100;
            // 
            // lblviewAngle
            // 
            this.lblviewAngle.AutoSize = true;
            this.lblviewAngle.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lblviewAngle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblviewAngle.ForeColor = System.Drawing.Color.Blue;
            this.lblviewAngle.Location = new System.Drawing.Point(5, 111);
            this.lblviewAngle.Name = "lblviewAngle";
            this.lblviewAngle.Size = new System.Drawing.Size(21, 15);
            this.lblviewAngle.TabIndex = 21;
            this.lblviewAngle.Text = "90";
            this.lblviewAngle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblviewAngle, "Camera view angle \r\n(Click to reset to default)");
            this.lblviewAngle.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LblviewAngleMouseClick);
            // 
            // lblTiltAngle
            // 
            this.lblTiltAngle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTiltAngle.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lblTiltAngle.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTiltAngle.Location = new System.Drawing.Point(2, 163);
            this.lblTiltAngle.Name = "lblTiltAngle";
            this.lblTiltAngle.Size = new System.Drawing.Size(28, 28);
            this.lblTiltAngle.TabIndex = 22;
            this.lblTiltAngle.Text = "0";
            this.lblTiltAngle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblTiltAngle, "Camera tilt angle \r\n(Click to reset to horizontal)");
            this.lblTiltAngle.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LblTiltAngleMouseClick);
            // 
            // lblImageDate
            // 
            this.lblImageDate.AutoSize = true;
            this.lblImageDate.BackColor = System.Drawing.Color.White;
            this.lblImageDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImageDate.ForeColor = System.Drawing.Color.Black;
            this.lblImageDate.Location = new System.Drawing.Point(5, 4);
            this.lblImageDate.Name = "lblImageDate";
            this.lblImageDate.Size = new System.Drawing.Size(13, 13);
            this.lblImageDate.TabIndex = 23;
            this.lblImageDate.Text = "?";
            this.lblImageDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblImageDate, "Picture take date.\r\nThe background color highlights the age:\r\n\r\ngreen: less than 3" +
        " years old\r\nyellow: 3 to 5 years old\r\norange: 6 to 10 years old\r\nred: older than " +
        "10 years");
            this.lblImageDate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblImageDate_MouseClick);
            // 
            // lblCopyright
            // 
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.BackColor = System.Drawing.Color.White;
            this.lblCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCopyright.ForeColor = System.Drawing.Color.Black;
            this.lblCopyright.Location = new System.Drawing.Point(84, 4);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(13, 13);
            this.lblCopyright.TabIndex = 24;
            this.lblCopyright.Text = "?";
            this.lblCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblCopyright, "A copyright note for this picture.");
            // 
            // btnMemory2
            // 
            this.btnMemory2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMemory2.AutoSizeFont = false;
            this.btnMemory2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnMemory2.BackImageScale = 80F;
            this.btnMemory2.BorderColor = System.Drawing.Color.RoyalBlue;
            this.btnMemory2.BorderWidth = 2;
            this.btnMemory2.CornerRadius = 4;
            this.btnMemory2.FocussedBackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnMemory2.FocussedBorderColor = System.Drawing.Color.Black;
            this.btnMemory2.FocussedBorderWidth = 0;
            this.btnMemory2.ImageOffset = new System.Drawing.Point(0, 0);
            this.btnMemory2.Location = new System.Drawing.Point(425, 342);
            this.btnMemory2.MouseOverBackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnMemory2.MouseOverBorderColor = System.Drawing.Color.LawnGreen;
            this.btnMemory2.MouseOverBorderWidth = 2;
            this.btnMemory2.MouseOverForeColor = System.Drawing.Color.Black;
            this.btnMemory2.Name = "btnMemory2";
            this.btnMemory2.Size = new System.Drawing.Size(24, 20);
            this.btnMemory2.Style = QuaneLio.FendaBex.Styles.RoundRightCap;
            this.btnMemory2.TabIndex = 176;
            this.btnMemory2.TemplateButton = null;
            this.btnMemory2.Text = "2";
            this.btnMemory2.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            this.btnMemory2.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            this.btnMemory2.TextOffset = new System.Drawing.Point(0, 0);
            this.toolTip1.SetToolTip(this.btnMemory2, "View memory 2:\r\nLong-click to store this Street Pic in memory.\r\nShort-click to disp" +
        "lay the stored view.\r\n");
            this.btnMemory2.Transparency = 255;
            this.btnMemory2.UseGlobalProperties = false;
            this.btnMemory2.UseVisualStyleBackColor = true;
            this.btnMemory2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMemory2_MouseDown);
            this.btnMemory2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMemory2_MouseUp);
            // 
            // btnMemory1
            // 
            this.btnMemory1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMemory1.AutoSizeFont = false;
            this.btnMemory1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnMemory1.BackImageScale = 80F;
            this.btnMemory1.BorderColor = System.Drawing.Color.RoyalBlue;
            this.btnMemory1.BorderWidth = 2;
            this.btnMemory1.CornerRadius = 4;
            this.btnMemory1.FocussedBackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnMemory1.FocussedBorderColor = System.Drawing.Color.Black;
            this.btnMemory1.FocussedBorderWidth = 0;
            this.btnMemory1.ImageOffset = new System.Drawing.Point(0, 0);
            this.btnMemory1.Location = new System.Drawing.Point(399, 342);
            this.btnMemory1.MouseOverBackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnMemory1.MouseOverBorderColor = System.Drawing.Color.LawnGreen;
            this.btnMemory1.MouseOverBorderWidth = 2;
            this.btnMemory1.MouseOverForeColor = System.Drawing.Color.Black;
            this.btnMemory1.Name = "btnMemory1";
            this.btnMemory1.Size = new System.Drawing.Size(24, 20);
            this.btnMemory1.Style = QuaneLio.FendaBex.Styles.RoundLeftCap;
            this.btnMemory1.TabIndex = 175;
            this.btnMemory1.TemplateButton = null;
            this.btnMemory1.Text = "1";
            this.btnMemory1.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            this.btnMemory1.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            this.btnMemory1.TextOffset = new System.Drawing.Point(0, 0);
            this.toolTip1.SetToolTip(this.btnMemory1, "View memory 1:\r\nLong-click to store this Street Pic in memory.\r\nShort-click to disp" +
        "lay the stored view.");
            this.btnMemory1.Transparency = 255;
            this.btnMemory1.UseGlobalProperties = false;
            this.btnMemory1.UseVisualStyleBackColor = true;
            this.btnMemory1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMemory1_MouseDown);
            this.btnMemory1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMemory1_MouseUp);
            // 
            // chkShowNavigationLines
            // 
            this.chkShowNavigationLines.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkShowNavigationLines.BackColor = System.Drawing.SystemColors.Control;
            this.chkShowNavigationLines.Checked = true;
            this.chkShowNavigationLines.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkShowNavigationLines.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkShowNavigationLines.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkShowNavigationLines.IrisWidth = 1;
            this.chkShowNavigationLines.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkShowNavigationLines.KeyholeBorderWidth = 1;
            this.chkShowNavigationLines.KeyholeColor = System.Drawing.Color.White;
            this.chkShowNavigationLines.KeyholeGap = 1;
            this.chkShowNavigationLines.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkShowNavigationLines.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkShowNavigationLines.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkShowNavigationLines.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkShowNavigationLines.Location = new System.Drawing.Point(6, 336);
            this.chkShowNavigationLines.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkShowNavigationLines.Name = "chkShowNavigationLines";
            this.chkShowNavigationLines.Size = new System.Drawing.Size(158, 18);
            this.chkShowNavigationLines.SlideRatio = 0.7D;
            this.chkShowNavigationLines.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
            this.chkShowNavigationLines.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkShowNavigationLines.SwitchBorderWidth = 0;
            this.chkShowNavigationLines.TabIndex = 174;
            this.chkShowNavigationLines.TemplateSwitch = null;
            this.chkShowNavigationLines.Text = "Show navigation guides";
            this.toolTip1.SetToolTip(this.chkShowNavigationLines, "Show guide lines on the picture\r\nand indication of the camera step size and direc" +
        "tion.");
            this.chkShowNavigationLines.UseVisualStyleBackColor = false;
            this.chkShowNavigationLines.Click += new System.EventHandler(this.chkShowNavigationLines_Click);
            // 
            // btnInfo
            // 
            this.btnInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnInfo.AutoSizeFont = false;
            this.btnInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnInfo.BackgroundImage")));
            this.btnInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnInfo.BackImageScale = 80F;
            this.btnInfo.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.btnInfo.BorderWidth = 2;
            this.btnInfo.CornerRadius = 4;
            this.btnInfo.FocussedBackColor = System.Drawing.Color.Gray;
            this.btnInfo.FocussedBorderColor = System.Drawing.Color.Black;
            this.btnInfo.FocussedBorderWidth = 2;
            this.btnInfo.ImageOffset = new System.Drawing.Point(0, 0);
            this.btnInfo.Location = new System.Drawing.Point(173, 335);
            this.btnInfo.MouseOverBackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnInfo.MouseOverBorderColor = System.Drawing.Color.LawnGreen;
            this.btnInfo.MouseOverBorderWidth = 2;
            this.btnInfo.MouseOverForeColor = System.Drawing.Color.Black;
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(28, 28);
            this.btnInfo.Style = QuaneLio.FendaBex.Styles.Ellipse;
            this.btnInfo.TabIndex = 145;
            this.btnInfo.TemplateButton = null;
            this.btnInfo.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            this.btnInfo.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            this.btnInfo.TextOffset = new System.Drawing.Point(0, 0);
            this.toolTip1.SetToolTip(this.btnInfo, "Display information about the functions of this window\r\nand your options for navi" +
        "gating.");
            this.btnInfo.Transparency = 255;
            this.btnInfo.UseGlobalProperties = false;
            this.btnInfo.UseVisualStyleBackColor = true;
            this.btnInfo.Click += new System.EventHandler(this.PxbInfoClick);
            this.btnInfo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnInfo_MouseClick);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.AutoSizeFont = false;
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnClose.BackImageScale = 100F;
            this.btnClose.BorderColor = System.Drawing.Color.FromArgb(80, 100, 120);
            this.btnClose.BorderWidth = 2;
            this.btnClose.CornerRadius = 8;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnClose.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnClose.FocussedBorderWidth = 2;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.ImageOffset = new System.Drawing.Point(0, 0);
            this.btnClose.Location = new System.Drawing.Point(463, 400);
            this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb(100, 120, 160);
            this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnClose.MouseOverBorderWidth = 2;
            this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(84, 23);
            this.btnClose.Style = QuaneLio.FendaBex.Styles.RoundCaps;
            this.btnClose.TabIndex = 144;
            this.btnClose.TemplateButton = null;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            this.btnClose.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            this.btnClose.TextOffset = new System.Drawing.Point(0, 0);
            this.toolTip1.SetToolTip(this.btnClose, "Close this window");
            this.btnClose.Transparency = 255;
            this.btnClose.UseGlobalProperties = false;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnClose_MouseClick);
            // 
            // btnSavePicture
            // 
            this.btnSavePicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSavePicture.AutoSizeFont = false;
            this.btnSavePicture.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnSavePicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSavePicture.BackImageScale = 100F;
            this.btnSavePicture.BorderColor = System.Drawing.Color.FromArgb(80, 100, 120);
            this.btnSavePicture.BorderWidth = 2;
            this.btnSavePicture.CornerRadius = 8;
            this.btnSavePicture.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnSavePicture.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSavePicture.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnSavePicture.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnSavePicture.FocussedBorderWidth = 2;
            this.btnSavePicture.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSavePicture.ForeColor = System.Drawing.Color.White;
            this.btnSavePicture.ImageOffset = new System.Drawing.Point(0, 0);
            this.btnSavePicture.Location = new System.Drawing.Point(463, 371);
            this.btnSavePicture.MouseOverBackColor = System.Drawing.Color.FromArgb(100, 120, 160);
            this.btnSavePicture.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnSavePicture.MouseOverBorderWidth = 2;
            this.btnSavePicture.MouseOverForeColor = System.Drawing.Color.White;
            this.btnSavePicture.Name = "btnSavePicture";
            this.btnSavePicture.Size = new System.Drawing.Size(84, 23);
            this.btnSavePicture.Style = QuaneLio.FendaBex.Styles.RoundCaps;
            this.btnSavePicture.TabIndex = 143;
            this.btnSavePicture.TemplateButton = null;
            this.btnSavePicture.Text = "Save picture";
            this.btnSavePicture.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            this.btnSavePicture.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            this.btnSavePicture.TextOffset = new System.Drawing.Point(0, 0);
            this.toolTip1.SetToolTip(this.btnSavePicture, "Save or print the picture");
            this.btnSavePicture.Transparency = 255;
            this.btnSavePicture.UseGlobalProperties = false;
            this.btnSavePicture.UseVisualStyleBackColor = false;
            this.btnSavePicture.Click += new System.EventHandler(this.BtnSavePictureClick);
            // 
            // chkAdresLookup
            // 
            this.chkAdresLookup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkAdresLookup.BackColor = System.Drawing.SystemColors.Control;
            this.chkAdresLookup.Checked = true;
            this.chkAdresLookup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAdresLookup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkAdresLookup.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkAdresLookup.IrisWidth = 1;
            this.chkAdresLookup.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkAdresLookup.KeyholeBorderWidth = 1;
            this.chkAdresLookup.KeyholeColor = System.Drawing.Color.White;
            this.chkAdresLookup.KeyholeGap = 1;
            this.chkAdresLookup.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkAdresLookup.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkAdresLookup.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkAdresLookup.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkAdresLookup.Location = new System.Drawing.Point(6, 408);
            this.chkAdresLookup.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkAdresLookup.Name = "chkAdresLookup";
            this.chkAdresLookup.Size = new System.Drawing.Size(117, 18);
            this.chkAdresLookup.SlideRatio = 0.7D;
            this.chkAdresLookup.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
            this.chkAdresLookup.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkAdresLookup.SwitchBorderWidth = 0;
            this.chkAdresLookup.TabIndex = 129;
            this.chkAdresLookup.TemplateSwitch = null;
            this.chkAdresLookup.Text = "Show address";
            this.toolTip1.SetToolTip(this.chkAdresLookup, "Show the address of the location where the picture was taken.");
            this.chkAdresLookup.UseVisualStyleBackColor = false;
            this.chkAdresLookup.Click += new System.EventHandler(this.ChkAdresLookupCheckedChanged);
            // 
            // btnCopyAddress
            // 
            this.btnCopyAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCopyAddress.AutoSizeFont = false;
            this.btnCopyAddress.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnCopyAddress.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCopyAddress.BackImageScale = 100F;
            this.btnCopyAddress.BorderColor = System.Drawing.Color.FromArgb(80, 100, 120);
            this.btnCopyAddress.BorderWidth = 2;
            this.btnCopyAddress.CornerRadius = 8;
            this.btnCopyAddress.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnCopyAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCopyAddress.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnCopyAddress.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnCopyAddress.FocussedBorderWidth = 2;
            this.btnCopyAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopyAddress.ForeColor = System.Drawing.Color.White;
            this.btnCopyAddress.ImageOffset = new System.Drawing.Point(0, 0);
            this.btnCopyAddress.Location = new System.Drawing.Point(463, 341);
            this.btnCopyAddress.MouseOverBackColor = System.Drawing.Color.FromArgb(100, 120, 160);
            this.btnCopyAddress.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnCopyAddress.MouseOverBorderWidth = 2;
            this.btnCopyAddress.MouseOverForeColor = System.Drawing.Color.White;
            this.btnCopyAddress.Name = "btnCopyAddress";
            this.btnCopyAddress.Size = new System.Drawing.Size(84, 23);
            this.btnCopyAddress.Style = QuaneLio.FendaBex.Styles.RoundCaps;
            this.btnCopyAddress.TabIndex = 142;
            this.btnCopyAddress.TemplateButton = null;
            this.btnCopyAddress.Text = "Copy address";
            this.btnCopyAddress.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            this.btnCopyAddress.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            this.btnCopyAddress.TextOffset = new System.Drawing.Point(0, 0);
            this.toolTip1.SetToolTip(this.btnCopyAddress, "Copy the street address to the clipboard");
            this.btnCopyAddress.Transparency = 255;
            this.btnCopyAddress.UseGlobalProperties = false;
            this.btnCopyAddress.UseVisualStyleBackColor = false;
            this.btnCopyAddress.Click += new System.EventHandler(this.BtnCopyAddressClick);
            // 
            // chkMapFollowsCameraPosition
            // 
            this.chkMapFollowsCameraPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkMapFollowsCameraPosition.BackColor = System.Drawing.SystemColors.Control;
            this.chkMapFollowsCameraPosition.Checked = true;
            this.chkMapFollowsCameraPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMapFollowsCameraPosition.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkMapFollowsCameraPosition.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkMapFollowsCameraPosition.IrisWidth = 1;
            this.chkMapFollowsCameraPosition.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkMapFollowsCameraPosition.KeyholeBorderWidth = 1;
            this.chkMapFollowsCameraPosition.KeyholeColor = System.Drawing.Color.White;
            this.chkMapFollowsCameraPosition.KeyholeGap = 1;
            this.chkMapFollowsCameraPosition.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkMapFollowsCameraPosition.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkMapFollowsCameraPosition.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkMapFollowsCameraPosition.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkMapFollowsCameraPosition.Location = new System.Drawing.Point(6, 360);
            this.chkMapFollowsCameraPosition.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkMapFollowsCameraPosition.Name = "chkMapFollowsCameraPosition";
            this.chkMapFollowsCameraPosition.Size = new System.Drawing.Size(149, 18);
            this.chkMapFollowsCameraPosition.SlideRatio = 0.7D;
            this.chkMapFollowsCameraPosition.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
            this.chkMapFollowsCameraPosition.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkMapFollowsCameraPosition.SwitchBorderWidth = 0;
            this.chkMapFollowsCameraPosition.TabIndex = 127;
            this.chkMapFollowsCameraPosition.TemplateSwitch = null;
            this.chkMapFollowsCameraPosition.Text = "Map follows view point ";
            this.toolTip1.SetToolTip(this.chkMapFollowsCameraPosition, "If activated, the map scrolls to the picture location so it \r\nindicates the pictu" +
        "re at the center of the map.");
            this.chkMapFollowsCameraPosition.UseVisualStyleBackColor = false;
            this.chkMapFollowsCameraPosition.Click += new System.EventHandler(this.ChkFollowCameraCheckedChanged);
            // 
            // chkOnTop
            // 
            this.chkOnTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkOnTop.BackColor = System.Drawing.SystemColors.Control;
            this.chkOnTop.Checked = true;
            this.chkOnTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOnTop.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkOnTop.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkOnTop.IrisWidth = 1;
            this.chkOnTop.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkOnTop.KeyholeBorderWidth = 1;
            this.chkOnTop.KeyholeColor = System.Drawing.Color.White;
            this.chkOnTop.KeyholeGap = 1;
            this.chkOnTop.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkOnTop.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkOnTop.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkOnTop.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkOnTop.Location = new System.Drawing.Point(6, 384);
            this.chkOnTop.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkOnTop.Name = "chkOnTop";
            this.chkOnTop.Size = new System.Drawing.Size(97, 18);
            this.chkOnTop.SlideRatio = 0.7D;
            this.chkOnTop.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
            this.chkOnTop.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkOnTop.SwitchBorderWidth = 0;
            this.chkOnTop.TabIndex = 126;
            this.chkOnTop.TemplateSwitch = null;
            this.chkOnTop.Text = "Keep on top";
            this.toolTip1.SetToolTip(this.chkOnTop, "Keep the Street Pics window on top of other open windows.");
            this.chkOnTop.UseVisualStyleBackColor = false;
            this.chkOnTop.Click += new System.EventHandler(this.ChkOnTopCheckedChanged);
            // 
            // btnZoomMinus
            // 
            this.btnZoomMinus.AutoSizeFont = false;
            this.btnZoomMinus.BackColor = System.Drawing.Color.LavenderBlush;
            this.btnZoomMinus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnZoomMinus.BackgroundImage")));
            this.btnZoomMinus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnZoomMinus.BackImageScale = 100F;
            this.btnZoomMinus.BorderColor = System.Drawing.Color.Black;
            this.btnZoomMinus.BorderWidth = 0;
            this.btnZoomMinus.CornerRadius = 9;
            this.btnZoomMinus.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.btnZoomMinus.FocussedBackColor = System.Drawing.Color.LavenderBlush;
            this.btnZoomMinus.FocussedBorderColor = System.Drawing.Color.Black;
            this.btnZoomMinus.FocussedBorderWidth = 0;
            this.btnZoomMinus.ImageOffset = new System.Drawing.Point(0, 0);
            this.btnZoomMinus.Location = new System.Drawing.Point(4, 131);
            this.btnZoomMinus.MouseOverBackColor = System.Drawing.Color.LightGreen;
            this.btnZoomMinus.MouseOverBorderColor = System.Drawing.Color.Orange;
            this.btnZoomMinus.MouseOverBorderWidth = 0;
            this.btnZoomMinus.MouseOverForeColor = System.Drawing.Color.Black;
            this.btnZoomMinus.Name = "btnZoomMinus";
            this.btnZoomMinus.Size = new System.Drawing.Size(22, 22);
            this.btnZoomMinus.Style = QuaneLio.FendaBex.Styles.Ellipse;
            this.btnZoomMinus.TabIndex = 30;
            this.btnZoomMinus.TemplateButton = null;
            this.btnZoomMinus.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            this.btnZoomMinus.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            this.btnZoomMinus.TextOffset = new System.Drawing.Point(0, 0);
            this.toolTip1.SetToolTip(this.btnZoomMinus, "Picture zoom out");
            this.btnZoomMinus.Transparency = 255;
            this.btnZoomMinus.UseGlobalProperties = false;
            this.btnZoomMinus.UseVisualStyleBackColor = false;
            this.btnZoomMinus.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnZoomMinus_MouseClick);
            // 
            // btnZoomPlus
            // 
            this.btnZoomPlus.AutoSizeFont = false;
            this.btnZoomPlus.BackColor = System.Drawing.Color.LavenderBlush;
            this.btnZoomPlus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnZoomPlus.BackgroundImage")));
            this.btnZoomPlus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnZoomPlus.BackImageScale = 100F;
            this.btnZoomPlus.BorderColor = System.Drawing.Color.Black;
            this.btnZoomPlus.BorderWidth = 0;
            this.btnZoomPlus.CornerRadius = 9;
            this.btnZoomPlus.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.btnZoomPlus.FocussedBackColor = System.Drawing.Color.LavenderBlush;
            this.btnZoomPlus.FocussedBorderColor = System.Drawing.Color.Black;
            this.btnZoomPlus.FocussedBorderWidth = 0;
            this.btnZoomPlus.ImageOffset = new System.Drawing.Point(0, 0);
            this.btnZoomPlus.Location = new System.Drawing.Point(4, 84);
            this.btnZoomPlus.MouseOverBackColor = System.Drawing.Color.LightGreen;
            this.btnZoomPlus.MouseOverBorderColor = System.Drawing.Color.Orange;
            this.btnZoomPlus.MouseOverBorderWidth = 0;
            this.btnZoomPlus.MouseOverForeColor = System.Drawing.Color.Black;
            this.btnZoomPlus.Name = "btnZoomPlus";
            this.btnZoomPlus.Size = new System.Drawing.Size(22, 22);
            this.btnZoomPlus.Style = QuaneLio.FendaBex.Styles.Ellipse;
            this.btnZoomPlus.TabIndex = 29;
            this.btnZoomPlus.TemplateButton = null;
            this.btnZoomPlus.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            this.btnZoomPlus.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            this.btnZoomPlus.TextOffset = new System.Drawing.Point(0, 0);
            this.toolTip1.SetToolTip(this.btnZoomPlus, "Picture zoom in");
            this.btnZoomPlus.Transparency = 255;
            this.btnZoomPlus.UseGlobalProperties = false;
            this.btnZoomPlus.UseVisualStyleBackColor = false;
            this.btnZoomPlus.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnZoomPlus_MouseClick);
            // 
            // btnResetZoomTilt
            // 
            this.btnResetZoomTilt.AutoSizeFont = false;
            this.btnResetZoomTilt.BackColor = System.Drawing.Color.LightGreen;
            this.btnResetZoomTilt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnResetZoomTilt.BackgroundImage")));
            this.btnResetZoomTilt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnResetZoomTilt.BackImageScale = 40F;
            this.btnResetZoomTilt.BorderColor = System.Drawing.Color.Black;
            this.btnResetZoomTilt.BorderWidth = 0;
            this.btnResetZoomTilt.CornerRadius = 9;
            this.btnResetZoomTilt.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.btnResetZoomTilt.FocussedBackColor = System.Drawing.Color.LightGreen;
            this.btnResetZoomTilt.FocussedBorderColor = System.Drawing.Color.Black;
            this.btnResetZoomTilt.FocussedBorderWidth = 2;
            this.btnResetZoomTilt.ImageOffset = new System.Drawing.Point(0, 0);
            this.btnResetZoomTilt.Location = new System.Drawing.Point(4, 212);
            this.btnResetZoomTilt.MouseOverBackColor = System.Drawing.Color.LightGreen;
            this.btnResetZoomTilt.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnResetZoomTilt.MouseOverBorderWidth = 2;
            this.btnResetZoomTilt.MouseOverForeColor = System.Drawing.Color.Black;
            this.btnResetZoomTilt.Name = "btnResetZoomTilt";
            this.btnResetZoomTilt.Size = new System.Drawing.Size(24, 24);
            this.btnResetZoomTilt.Style = QuaneLio.FendaBex.Styles.Ellipse;
            this.btnResetZoomTilt.TabIndex = 171;
            this.btnResetZoomTilt.TemplateButton = null;
            this.btnResetZoomTilt.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            this.btnResetZoomTilt.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            this.btnResetZoomTilt.TextOffset = new System.Drawing.Point(0, 0);
            this.toolTip1.SetToolTip(this.btnResetZoomTilt, "Reset the camera zoom and tilt.\r\nA long-click resets the view direction.");
            this.btnResetZoomTilt.Transparency = 255;
            this.btnResetZoomTilt.UseGlobalProperties = false;
            this.btnResetZoomTilt.UseVisualStyleBackColor = false;
            this.btnResetZoomTilt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnResetZoomTilt_MouseDown);
            this.btnResetZoomTilt.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnResetZoomTilt_MouseUp);
            // 
            // pnlBrowser
            // 
            this.pnlBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBrowser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlBrowser.Controls.Add(this.btnLeftRight);
            this.pnlBrowser.Controls.Add(this.btnUpDown);
            this.pnlBrowser.Controls.Add(this.btnZoomMinus);
            this.pnlBrowser.Controls.Add(this.btnZoomPlus);
            this.pnlBrowser.Controls.Add(this.btnResetZoomTilt);
            this.pnlBrowser.Controls.Add(this.lblviewAngle);
            this.pnlBrowser.Controls.Add(this.lblCopyright);
            this.pnlBrowser.Controls.Add(this.lblImageDate);
            this.pnlBrowser.Controls.Add(this.lblTiltAngle);
            this.pnlBrowser.Location = new System.Drawing.Point(0, 0);
            this.pnlBrowser.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBrowser.MaximumSize = new System.Drawing.Size(644, 640);
            this.pnlBrowser.Name = "pnlBrowser";
            this.pnlBrowser.Size = new System.Drawing.Size(548, 330);
            this.pnlBrowser.TabIndex = 146;
            this.pnlBrowser.SizeChanged += new System.EventHandler(this.pnlBrowser_SizeChanged);
            this.pnlBrowser.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlBrowser_MouseDown);
            this.pnlBrowser.MouseEnter += new System.EventHandler(this.pnlBrowser_MouseEnter);
            this.pnlBrowser.MouseLeave += new System.EventHandler(this.pnlBrowser_MouseLeave);
            this.pnlBrowser.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlBrowser_MouseMove);
            this.pnlBrowser.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlBrowser_MouseUp);
            // 
            // btnLeftRight
            // 
            this.btnLeftRight.AutoSizeFont = false;
            this.btnLeftRight.BackColor = System.Drawing.Color.LightBlue;
            this.btnLeftRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLeftRight.BackgroundImage")));
            this.btnLeftRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLeftRight.BackImageScale = 50F;
            this.btnLeftRight.BorderColor = System.Drawing.Color.Black;
            this.btnLeftRight.BorderWidth = 0;
            this.btnLeftRight.CornerRadius = 9;
            this.btnLeftRight.FocussedBackColor = System.Drawing.Color.LightBlue;
            this.btnLeftRight.FocussedBorderColor = System.Drawing.Color.Black;
            this.btnLeftRight.FocussedBorderWidth = 0;
            this.btnLeftRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeftRight.ForeColor = System.Drawing.Color.Black;
            this.btnLeftRight.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLeftRight.ImageOffset = new System.Drawing.Point(0, 0);
            this.btnLeftRight.Location = new System.Drawing.Point(279, 3);
            this.btnLeftRight.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.btnLeftRight.MouseOverBorderColor = System.Drawing.Color.Transparent;
            this.btnLeftRight.MouseOverBorderWidth = 0;
            this.btnLeftRight.MouseOverForeColor = System.Drawing.Color.Black;
            this.btnLeftRight.Name = "btnLeftRight";
            this.btnLeftRight.Size = new System.Drawing.Size(80, 22);
            this.btnLeftRight.Style = QuaneLio.FendaBex.Styles.Rectangle;
            this.btnLeftRight.TabIndex = 187;
            this.btnLeftRight.TemplateButton = null;
            this.btnLeftRight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLeftRight.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Right;
            this.btnLeftRight.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            this.btnLeftRight.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnLeftRight.TextOffset = new System.Drawing.Point(-6, 0);
            this.btnLeftRight.Transparency = 255;
            this.btnLeftRight.UseGlobalProperties = false;
            this.btnLeftRight.UseVisualStyleBackColor = false;
            this.btnLeftRight.Visible = false;
            // 
            // btnUpDown
            // 
            this.btnUpDown.AutoSizeFont = false;
            this.btnUpDown.BackColor = System.Drawing.Color.GreenYellow;
            this.btnUpDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUpDown.BackgroundImage")));
            this.btnUpDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnUpDown.BackImageScale = 50F;
            this.btnUpDown.BorderColor = System.Drawing.Color.Black;
            this.btnUpDown.BorderWidth = 0;
            this.btnUpDown.CornerRadius = 9;
            this.btnUpDown.FocussedBackColor = System.Drawing.Color.GreenYellow;
            this.btnUpDown.FocussedBorderColor = System.Drawing.Color.Black;
            this.btnUpDown.FocussedBorderWidth = 0;
            this.btnUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpDown.ForeColor = System.Drawing.Color.Black;
            this.btnUpDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUpDown.ImageOffset = new System.Drawing.Point(-10, 0);
            this.btnUpDown.Location = new System.Drawing.Point(187, 3);
            this.btnUpDown.MouseOverBackColor = System.Drawing.Color.GreenYellow;
            this.btnUpDown.MouseOverBorderColor = System.Drawing.Color.Transparent;
            this.btnUpDown.MouseOverBorderWidth = 0;
            this.btnUpDown.MouseOverForeColor = System.Drawing.Color.Black;
            this.btnUpDown.Name = "btnUpDown";
            this.btnUpDown.Size = new System.Drawing.Size(80, 22);
            this.btnUpDown.Style = QuaneLio.FendaBex.Styles.Rectangle;
            this.btnUpDown.TabIndex = 172;
            this.btnUpDown.TemplateButton = null;
            this.btnUpDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUpDown.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Right;
            this.btnUpDown.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            this.btnUpDown.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUpDown.TextOffset = new System.Drawing.Point(-6, 0);
            this.btnUpDown.Transparency = 255;
            this.btnUpDown.UseGlobalProperties = false;
            this.btnUpDown.UseVisualStyleBackColor = false;
            this.btnUpDown.Visible = false;
            // 
            // streetview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(552, 428);
            this.Controls.Add(this.btnMemory2);
            this.Controls.Add(this.btnMemory1);
            this.Controls.Add(this.chkShowNavigationLines);
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this.txbAdres);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSavePicture);
            this.Controls.Add(this.chkAdresLookup);
            this.Controls.Add(this.btnCopyAddress);
            this.Controls.Add(this.chkMapFollowsCameraPosition);
            this.Controls.Add(this.chkOnTop);
            this.Controls.Add(this.pnlBrowser);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(656, 777);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 400);
            this.Name = "streetview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " Street Pics";
            this.TopMost = true;
            this.Deactivate += new System.EventHandler(this.StreetviewDeactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.streetview_FormClosing);
            this.Shown += new System.EventHandler(this.StreetviewShown);
            this.ResizeEnd += new System.EventHandler(this.MapviewResizeEnd);
            this.MouseEnter += new System.EventHandler(this.streetview_MouseEnter);
            this.MouseHover += new System.EventHandler(this.StreetviewMouseHover);
            this.pnlBrowser.ResumeLayout(false);
            this.pnlBrowser.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.Label lblImageDate;
        private System.Windows.Forms.Label lblTiltAngle;
        private System.Windows.Forms.Label lblviewAngle;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox txbAdres;
        private testForms.RoSwitch chkOnTop;
        private testForms.RoSwitch chkMapFollowsCameraPosition;
        private testForms.RoSwitch chkAdresLookup;
        private QuaneLio.FendaBex btnCopyAddress;
        private QuaneLio.FendaBex btnSavePicture;
        private QuaneLio.FendaBex btnClose;
        private QuaneLio.FendaBex btnInfo;
        private System.Windows.Forms.Panel pnlBrowser;
        private QuaneLio.FendaBex btnZoomPlus;
        private QuaneLio.FendaBex btnZoomMinus;
        private QuaneLio.FendaBex btnResetZoomTilt;
        private QuaneLio.FendaBex btnUpDown;
        private QuaneLio.FendaBex btnLeftRight;
        private testForms.RoSwitch chkShowNavigationLines;
        private QuaneLio.FendaBex btnMemory1;
        private QuaneLio.FendaBex btnMemory2;
    }
}
