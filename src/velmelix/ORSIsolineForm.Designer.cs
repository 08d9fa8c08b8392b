using System.Windows.Forms;
using System.Drawing;
using QuaneLio;

namespace velmelix
{
    partial class ORSIsolineForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Drawing.Drawing2D.GraphicsPath graphicsPath1 = new System.Drawing.Drawing2D.GraphicsPath();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ORSIsolineForm));
            rbnDistance = new QuaneLio.RoRadioButton();
            rbnTime = new QuaneLio.RoRadioButton();
            lblMode = new Label();
            updDistance = new NumericUpDown();
            lblDistanceUnit = new Label();
            updHours = new NumericUpDown();
            lblHours = new Label();
            updMinutes = new NumericUpDown();
            lblMinutes = new Label();
            lblTransportMode = new Label();
            cmbTransportMode = new ComboBox();
            BtnCalculate = new QuaneLio.FendaBex();
            btnRemove = new QuaneLio.FendaBex();
            btnClose = new QuaneLio.FendaBex();
            lblLat = new Label();
            lblLon = new Label();
            lblCenter = new Label();
            lblLonTxt = new Label();
            pxbLineColor = new PictureBox();
            lblLineColor = new Label();
            lblLineWidth = new Label();
            updLineWidth = new NumericUpDown();
            btnSaveAsMapObject = new QuaneLio.FendaBex();
            lblName = new Label();
            txbName = new TextBox();
            pnlSave = new QuaneLio.RoPanel();
            btnInfo = new QuaneLio.FendaBex();
            ((System.ComponentModel.ISupportInitialize)updDistance).BeginInit();
            ((System.ComponentModel.ISupportInitialize)updHours).BeginInit();
            ((System.ComponentModel.ISupportInitialize)updMinutes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pxbLineColor).BeginInit();
            ((System.ComponentModel.ISupportInitialize)updLineWidth).BeginInit();
            pnlSave.SuspendLayout();
            SuspendLayout();
            //
            // rbnDistance
            //
            rbnDistance.BackgroundImageLayout = ImageLayout.Zoom;
            rbnDistance.ButtonBorderColor = Color.Black;
            rbnDistance.ButtonBorderWidth = 1;
            rbnDistance.ButtonOffBackColor = Color.Transparent;
            rbnDistance.ButtonOnBackColor = Color.LawnGreen;
            rbnDistance.ButtonSize = 12;
            rbnDistance.ButtonStyle = QuaneLio.RoRadioButton.ButtonStyles.Circle;
            rbnDistance.Checked = true;
            rbnDistance.CornerRadius = 9;
            rbnDistance.Location = new Point(15, 28);
            rbnDistance.MouseOverBorderColor = Color.Green;
            rbnDistance.MouseOverBorderWidth = 2;
            rbnDistance.Name = "rbnDistance";
            rbnDistance.Size = new Size(86, 24);
            rbnDistance.Style = QuaneLio.RoRadioButton.Styles.Rectangle;
            rbnDistance.TabIndex = 0;
            rbnDistance.TabStop = true;
            rbnDistance.TemplateButton = null;
            rbnDistance.Text = "Distance";
            rbnDistance.UseVisualStyleBackColor = true;
            rbnDistance.CheckedChanged += rbnDistance_CheckedChanged;
            //
            // rbnTime
            //
            rbnTime.BackgroundImageLayout = ImageLayout.Zoom;
            rbnTime.ButtonBorderColor = Color.Black;
            rbnTime.ButtonBorderWidth = 1;
            rbnTime.ButtonOffBackColor = Color.Transparent;
            rbnTime.ButtonOnBackColor = Color.LawnGreen;
            rbnTime.ButtonSize = 12;
            rbnTime.ButtonStyle = QuaneLio.RoRadioButton.ButtonStyles.Circle;
            rbnTime.CornerRadius = 9;
            rbnTime.Location = new Point(15, 66);
            rbnTime.MouseOverBorderColor = Color.Green;
            rbnTime.MouseOverBorderWidth = 2;
            rbnTime.Name = "rbnTime";
            rbnTime.Size = new Size(86, 24);
            rbnTime.Style = QuaneLio.RoRadioButton.Styles.Rectangle;
            rbnTime.TabIndex = 1;
            rbnTime.TemplateButton = null;
            rbnTime.Text = "Time";
            rbnTime.UseVisualStyleBackColor = true;
            rbnTime.CheckedChanged += rbnTime_CheckedChanged;
            //
            // lblMode
            //
            lblMode.AutoSize = true;
            lblMode.Location = new Point(45, 10);
            lblMode.Name = "lblMode";
            lblMode.Size = new Size(100, 13);
            lblMode.TabIndex = 2;
            lblMode.Text = "Calculate isoline by:";
            //
            // updDistance
            //
            updDistance.Location = new Point(110, 32);
            updDistance.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            updDistance.Name = "updDistance";
            updDistance.Size = new Size(50, 20);
            updDistance.TabIndex = 3;
            updDistance.Value = new decimal(new int[] { 5, 0, 0, 0 });
            //
            // lblDistanceUnit
            //
            lblDistanceUnit.AutoSize = true;
            lblDistanceUnit.Location = new Point(166, 34);
            lblDistanceUnit.Name = "lblDistanceUnit";
            lblDistanceUnit.Size = new Size(24, 13);
            lblDistanceUnit.TabIndex = 4;
            lblDistanceUnit.Text = "km.";
            //
            // updHours
            //
            updHours.Enabled = false;
            updHours.Location = new Point(110, 70);
            updHours.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            updHours.Name = "updHours";
            updHours.Size = new Size(38, 20);
            updHours.TabIndex = 5;
            updHours.TextAlign = HorizontalAlignment.Center;
            //
            // lblHours
            //
            lblHours.AutoSize = true;
            lblHours.Location = new Point(154, 72);
            lblHours.Name = "lblHours";
            lblHours.Size = new Size(19, 13);
            lblHours.TabIndex = 6;
            lblHours.Text = "hr.";
            //
            // updMinutes
            //
            updMinutes.Enabled = false;
            updMinutes.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            updMinutes.Location = new Point(179, 70);
            updMinutes.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            updMinutes.Name = "updMinutes";
            updMinutes.Size = new Size(41, 20);
            updMinutes.TabIndex = 7;
            updMinutes.TextAlign = HorizontalAlignment.Center;
            updMinutes.Value = new decimal(new int[] { 20, 0, 0, 0 });
            //
            // lblMinutes
            //
            lblMinutes.AutoSize = true;
            lblMinutes.Location = new Point(226, 72);
            lblMinutes.Name = "lblMinutes";
            lblMinutes.Size = new Size(26, 13);
            lblMinutes.TabIndex = 8;
            lblMinutes.Text = "min.";
            //
            // lblTransportMode
            //
            lblTransportMode.AutoSize = true;
            lblTransportMode.Location = new Point(21, 114);
            lblTransportMode.Name = "lblTransportMode";
            lblTransportMode.Size = new Size(81, 13);
            lblTransportMode.TabIndex = 9;
            lblTransportMode.Text = "Transport mode";
            //
            // cmbTransportMode
            //
            cmbTransportMode.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTransportMode.FormattingEnabled = true;
            cmbTransportMode.Items.AddRange(new object[] { "Car", "Bicycle", "Pedestrian" });
            cmbTransportMode.Location = new Point(108, 111);
            cmbTransportMode.Name = "cmbTransportMode";
            cmbTransportMode.Size = new Size(121, 21);
            cmbTransportMode.TabIndex = 11;
            cmbTransportMode.SelectedIndexChanged += cmbTransportMode_SelectedIndexChanged;
            //
            // BtnCalculate
            //
            BtnCalculate.AutoSizeFont = false;
            BtnCalculate.BackColor = Color.FromArgb(140, 170, 190);
            BtnCalculate.BackgroundImageLayout = ImageLayout.Zoom;
            BtnCalculate.BackImageScale = 100F;
            BtnCalculate.BorderColor = Color.DimGray;
            BtnCalculate.BorderWidth = 2;
            BtnCalculate.CornerRadius = 8;
            BtnCalculate.FocussedBackColor = Color.FromArgb(130, 160, 180);
            BtnCalculate.FocussedBorderColor = Color.Orange;
            BtnCalculate.FocussedBorderWidth = 2;
            BtnCalculate.ForeColor = Color.White;
            BtnCalculate.ImageOffset = new Point(0, 0);
            BtnCalculate.Location = new Point(12, 175);
            BtnCalculate.MouseOverBackColor = Color.FromArgb(130, 160, 180);
            BtnCalculate.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
            BtnCalculate.MouseOverBorderWidth = 2;
            BtnCalculate.MouseOverForeColor = Color.White;
            BtnCalculate.Name = "BtnCalculate";
            BtnCalculate.Size = new Size(85, 23);
            BtnCalculate.Style = QuaneLio.FendaBex.Styles.RoundCaps;
            BtnCalculate.TabIndex = 43;
            BtnCalculate.TemplateButton = null;
            BtnCalculate.Text = "Make isoline";
            BtnCalculate.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            BtnCalculate.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            BtnCalculate.TextOffset = new Point(0, 0);
            BtnCalculate.Transparency = 255;
            BtnCalculate.UseGlobalProperties = false;
            BtnCalculate.UseVisualStyleBackColor = false;
            BtnCalculate.MouseClick += BtnCalculate_MouseClick;
            //
            // btnRemove
            //
            btnRemove.AutoSizeFont = false;
            btnRemove.BackColor = Color.FromArgb(140, 170, 190);
            btnRemove.BackgroundImageLayout = ImageLayout.Zoom;
            btnRemove.BackImageScale = 100F;
            btnRemove.BorderColor = Color.DimGray;
            btnRemove.BorderWidth = 2;
            btnRemove.CornerRadius = 8;
            btnRemove.FocussedBackColor = Color.FromArgb(130, 160, 180);
            btnRemove.FocussedBorderColor = Color.Orange;
            btnRemove.FocussedBorderWidth = 2;
            btnRemove.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnRemove.ForeColor = Color.White;
            btnRemove.ImageOffset = new Point(0, 0);
            btnRemove.Location = new Point(114, 175);
            btnRemove.MouseOverBackColor = Color.FromArgb(130, 160, 180);
            btnRemove.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
            btnRemove.MouseOverBorderWidth = 2;
            btnRemove.MouseOverForeColor = Color.White;
            btnRemove.Name = "btnRemove";
            btnRemove.Size = new Size(86, 23);
            btnRemove.Style = QuaneLio.FendaBex.Styles.RoundCaps;
            btnRemove.TabIndex = 44;
            btnRemove.TemplateButton = BtnCalculate;
            btnRemove.Text = "Remove all";
            btnRemove.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            btnRemove.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            btnRemove.TextOffset = new Point(0, 0);
            btnRemove.Transparency = 255;
            btnRemove.UseGlobalProperties = false;
            btnRemove.UseVisualStyleBackColor = false;
            btnRemove.Click += btnRemove_Click;
            //
            // btnClose
            //
            btnClose.AutoSizeFont = false;
            btnClose.BackColor = Color.FromArgb(140, 170, 190);
            btnClose.BackgroundImageLayout = ImageLayout.Zoom;
            btnClose.BackImageScale = 100F;
            btnClose.BorderColor = Color.DimGray;
            btnClose.BorderWidth = 2;
            btnClose.CornerRadius = 8;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.FocussedBackColor = Color.FromArgb(130, 160, 180);
            btnClose.FocussedBorderColor = Color.Orange;
            btnClose.FocussedBorderWidth = 2;
            btnClose.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnClose.ForeColor = Color.White;
            btnClose.ImageOffset = new Point(0, 0);
            btnClose.Location = new Point(223, 175);
            btnClose.MouseOverBackColor = Color.FromArgb(130, 160, 180);
            btnClose.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
            btnClose.MouseOverBorderWidth = 2;
            btnClose.MouseOverForeColor = Color.White;
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(73, 23);
            btnClose.Style = QuaneLio.FendaBex.Styles.RoundCaps;
            btnClose.TabIndex = 45;
            btnClose.TemplateButton = BtnCalculate;
            btnClose.Text = "Close";
            btnClose.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            btnClose.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            btnClose.TextOffset = new Point(0, 0);
            btnClose.Transparency = 255;
            btnClose.UseGlobalProperties = false;
            btnClose.UseVisualStyleBackColor = false;
            btnClose.MouseClick += btnClose_MouseClick;
            //
            // lblLat
            //
            lblLat.BorderStyle = BorderStyle.FixedSingle;
            lblLat.Location = new Point(120, 298);
            lblLat.Name = "lblLat";
            lblLat.Size = new Size(76, 23);
            lblLat.TabIndex = 46;
            //
            // lblLon
            //
            lblLon.BorderStyle = BorderStyle.FixedSingle;
            lblLon.Location = new Point(241, 298);
            lblLon.Name = "lblLon";
            lblLon.Size = new Size(75, 23);
            lblLon.TabIndex = 47;
            //
            // lblCenter
            //
            lblCenter.AutoSize = true;
            lblCenter.Location = new Point(12, 302);
            lblCenter.Name = "lblCenter";
            lblCenter.Size = new Size(104, 13);
            lblCenter.TabIndex = 48;
            lblCenter.Text = "Center position   Lat:";
            //
            // lblLonTxt
            //
            lblLonTxt.AutoSize = true;
            lblLonTxt.Location = new Point(207, 302);
            lblLonTxt.Name = "lblLonTxt";
            lblLonTxt.Size = new Size(28, 13);
            lblLonTxt.TabIndex = 49;
            lblLonTxt.Text = "Lon:";
            //
            // pxbLineColor
            //
            pxbLineColor.BackColor = Color.Transparent;
            pxbLineColor.BackgroundImageLayout = ImageLayout.Zoom;
            pxbLineColor.BorderStyle = BorderStyle.Fixed3D;
            pxbLineColor.Location = new Point(108, 140);
            pxbLineColor.Name = "pxbLineColor";
            pxbLineColor.Size = new Size(24, 24);
            pxbLineColor.TabIndex = 169;
            pxbLineColor.TabStop = false;
            pxbLineColor.Click += pxbLineColor_Click;
            //
            // lblLineColor
            //
            lblLineColor.AutoSize = true;
            lblLineColor.Location = new Point(49, 145);
            lblLineColor.Name = "lblLineColor";
            lblLineColor.Size = new Size(53, 13);
            lblLineColor.TabIndex = 170;
            lblLineColor.Text = "Line color";
            //
            // lblLineWidth
            //
            lblLineWidth.AutoSize = true;
            lblLineWidth.Location = new Point(147, 144);
            lblLineWidth.Name = "lblLineWidth";
            lblLineWidth.Size = new Size(55, 13);
            lblLineWidth.TabIndex = 171;
            lblLineWidth.Text = "Line width";
            //
            // updLineWidth
            //
            updLineWidth.Location = new Point(205, 140);
            updLineWidth.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
            updLineWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            updLineWidth.Name = "updLineWidth";
            updLineWidth.Size = new Size(38, 20);
            updLineWidth.TabIndex = 172;
            updLineWidth.TextAlign = HorizontalAlignment.Center;
            updLineWidth.Value = new decimal(new int[] { 2, 0, 0, 0 });
            //
            // btnSaveAsMapObject
            //
            btnSaveAsMapObject.AutoSizeFont = false;
            btnSaveAsMapObject.BackColor = Color.FromArgb(140, 170, 190);
            btnSaveAsMapObject.BackgroundImageLayout = ImageLayout.Zoom;
            btnSaveAsMapObject.BackImageScale = 100F;
            btnSaveAsMapObject.BorderColor = Color.DimGray;
            btnSaveAsMapObject.BorderWidth = 2;
            btnSaveAsMapObject.CornerRadius = 8;
            btnSaveAsMapObject.FocussedBackColor = Color.FromArgb(130, 160, 180);
            btnSaveAsMapObject.FocussedBorderColor = Color.Orange;
            btnSaveAsMapObject.FocussedBorderWidth = 2;
            btnSaveAsMapObject.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnSaveAsMapObject.ForeColor = Color.White;
            btnSaveAsMapObject.ImageOffset = new Point(0, 0);
            btnSaveAsMapObject.Location = new Point(36, 39);
            btnSaveAsMapObject.MouseOverBackColor = Color.FromArgb(130, 160, 180);
            btnSaveAsMapObject.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
            btnSaveAsMapObject.MouseOverBorderWidth = 2;
            btnSaveAsMapObject.MouseOverForeColor = Color.White;
            btnSaveAsMapObject.Name = "btnSaveAsMapObject";
            btnSaveAsMapObject.Size = new Size(145, 23);
            btnSaveAsMapObject.Style = QuaneLio.FendaBex.Styles.RoundCaps;
            btnSaveAsMapObject.TabIndex = 173;
            btnSaveAsMapObject.TemplateButton = BtnCalculate;
            btnSaveAsMapObject.Text = "Save as mapobject";
            btnSaveAsMapObject.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            btnSaveAsMapObject.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            btnSaveAsMapObject.TextOffset = new Point(0, 0);
            btnSaveAsMapObject.Transparency = 255;
            btnSaveAsMapObject.UseGlobalProperties = false;
            btnSaveAsMapObject.UseVisualStyleBackColor = false;
            btnSaveAsMapObject.Click += btnSaveAsMapObject_Click;
            //
            // lblName
            //
            lblName.AutoSize = true;
            lblName.Location = new Point(12, 12);
            lblName.Name = "lblName";
            lblName.Size = new Size(35, 13);
            lblName.TabIndex = 174;
            lblName.Text = "Name";
            //
            // txbName
            //
            txbName.Location = new Point(53, 9);
            txbName.Name = "txbName";
            txbName.Size = new Size(146, 20);
            txbName.TabIndex = 175;
            //
            // pnlSave
            //
            pnlSave.BackColor = Color.Linen;
            pnlSave.BorderColor = Color.Gray;
            pnlSave.BorderPenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            pnlSave.BorderWidth = 2;
            pnlSave.Controls.Add(btnSaveAsMapObject);
            pnlSave.Controls.Add(txbName);
            pnlSave.Controls.Add(lblName);
            pnlSave.CornerRadius = 7;
            graphicsPath1.FillMode = System.Drawing.Drawing2D.FillMode.Alternate;
            pnlSave.GraphPath = graphicsPath1;
            pnlSave.Location = new Point(56, 213);
            pnlSave.Name = "pnlSave";
            pnlSave.Size = new Size(212, 73);
            pnlSave.Style = QuaneLio.RoPanel.Styles.RoundedCorners;
            pnlSave.TabIndex = 176;
            pnlSave.Titlebar = false;
            pnlSave.TitlebarBackgroundColor = Color.Empty;
            pnlSave.TitlebarHeight = 24;
            pnlSave.TitlebarLineColor = Color.Gray;
            pnlSave.TitlebarLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            pnlSave.TitlebarLineWidth = 1;
            pnlSave.TitlebarText = "";
            //
            // btnInfo
            //
            btnInfo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnInfo.AutoSizeFont = false;
            btnInfo.BackgroundImage = (Image)resources.GetObject("btnInfo.BackgroundImage");
            btnInfo.BackgroundImageLayout = ImageLayout.Zoom;
            btnInfo.BackImageScale = 90F;
            btnInfo.BorderColor = SystemColors.ButtonFace;
            btnInfo.BorderWidth = 2;
            btnInfo.CornerRadius = 4;
            btnInfo.FocussedBackColor = Color.Gray;
            btnInfo.FocussedBorderColor = Color.Black;
            btnInfo.FocussedBorderWidth = 2;
            btnInfo.ImageOffset = new Point(0, 0);
            btnInfo.Location = new Point(278, 12);
            btnInfo.MouseOverBackColor = SystemColors.ButtonFace;
            btnInfo.MouseOverBorderColor = Color.LawnGreen;
            btnInfo.MouseOverBorderWidth = 2;
            btnInfo.MouseOverForeColor = Color.Black;
            btnInfo.Name = "btnInfo";
            btnInfo.Size = new Size(28, 28);
            btnInfo.Style = QuaneLio.FendaBex.Styles.Ellipse;
            btnInfo.TabIndex = 177;
            btnInfo.TemplateButton = null;
            btnInfo.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            btnInfo.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            btnInfo.TextOffset = new Point(0, 0);
            btnInfo.Transparency = 255;
            btnInfo.UseGlobalProperties = false;
            btnInfo.UseVisualStyleBackColor = true;
            btnInfo.MouseClick += btnInfo_MouseClick;
            //
            // ORSIsolineForm
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(318, 329);
            Controls.Add(btnInfo);
            Controls.Add(pnlSave);
            Controls.Add(updLineWidth);
            Controls.Add(lblLineWidth);
            Controls.Add(lblLineColor);
            Controls.Add(pxbLineColor);
            Controls.Add(lblLonTxt);
            Controls.Add(lblCenter);
            Controls.Add(lblLon);
            Controls.Add(lblLat);
            Controls.Add(btnClose);
            Controls.Add(btnRemove);
            Controls.Add(BtnCalculate);
            Controls.Add(cmbTransportMode);
            Controls.Add(lblTransportMode);
            Controls.Add(lblMinutes);
            Controls.Add(updMinutes);
            Controls.Add(lblHours);
            Controls.Add(updHours);
            Controls.Add(lblDistanceUnit);
            Controls.Add(updDistance);
            Controls.Add(lblMode);
            Controls.Add(rbnTime);
            Controls.Add(rbnDistance);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximumSize = new Size(334, 368);
            MinimumSize = new Size(334, 368);
            Name = "ORSIsolineForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Isoline calculator";
            TopMost = true;
            ((System.ComponentModel.ISupportInitialize)updDistance).EndInit();
            ((System.ComponentModel.ISupportInitialize)updHours).EndInit();
            ((System.ComponentModel.ISupportInitialize)updMinutes).EndInit();
            ((System.ComponentModel.ISupportInitialize)pxbLineColor).EndInit();
            ((System.ComponentModel.ISupportInitialize)updLineWidth).EndInit();
            pnlSave.ResumeLayout(false);
            pnlSave.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private RoRadioButton rbnDistance;
        private RoRadioButton rbnTime;
        private Label lblMode;
        private NumericUpDown updDistance;
        private Label lblDistanceUnit;
        private NumericUpDown updHours;
        private Label lblHours;
        private NumericUpDown updMinutes;
        private Label lblMinutes;
        private Label lblTransportMode;
        private ComboBox cmbTransportMode;
        private FendaBex BtnCalculate;
        private FendaBex btnRemove;
        private FendaBex btnClose;
        private Label lblLat;
        private Label lblLon;
        private Label lblCenter;
        private Label lblLonTxt;
        private PictureBox pxbLineColor;
        private Label lblLineColor;
        private Label lblLineWidth;
        private NumericUpDown updLineWidth;
        private FendaBex btnSaveAsMapObject;
        private Label lblName;
        private TextBox txbName;
        private RoPanel pnlSave;
        private FendaBex btnInfo;
    }
}
