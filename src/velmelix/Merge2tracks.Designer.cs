namespace velmelix
{
    partial class Merge2tracks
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

        private QuaneLio.FendaBex CreateButton(string name, string text, System.Drawing.Point location, System.Drawing.Size size, int tabIndex)
        {
            QuaneLio.FendaBex button = new QuaneLio.FendaBex();
            button.AutoSizeFont = false;
            button.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            button.BackImageScale = 100F;
            button.BorderColor = System.Drawing.Color.FromArgb(80, 100, 120);
            button.BorderWidth = 2;
            button.CornerRadius = 8;
            button.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            button.FocussedBorderColor = System.Drawing.Color.Silver;
            button.FocussedBorderWidth = 2;
            button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            button.ForeColor = System.Drawing.Color.White;
            button.Location = location;
            button.MouseOverBackColor = System.Drawing.Color.FromArgb(100, 120, 160);
            button.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
            button.MouseOverBorderWidth = 2;
            button.MouseOverForeColor = System.Drawing.Color.White;
            button.Name = name;
            button.Size = size;
            button.Style = QuaneLio.FendaBex.Styles.RoundCaps;
            button.TabIndex = tabIndex;
            button.TemplateButton = null;
            button.Text = text;
            button.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            button.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            button.Transparency = 255;
            button.UseVisualStyleBackColor = false;
            return button;
        }

        private System.Windows.Forms.Label CreateLabel(string name, string text, System.Drawing.Point location, System.Drawing.Size size, int tabIndex)
        {
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            label.AutoSize = true;
            label.Location = location;
            label.Name = name;
            label.Size = size;
            label.TabIndex = tabIndex;
            label.Text = text;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            return label;
        }

        private System.Windows.Forms.TextBox CreateTextBox(string name, System.Drawing.Point location, System.Drawing.Size size, int tabIndex, bool multiline, bool readOnly)
        {
            System.Windows.Forms.TextBox textBox = new System.Windows.Forms.TextBox();
            textBox.Location = location;
            if (multiline) { textBox.Multiline = true; }
            textBox.Name = name;
            if (readOnly) { textBox.ReadOnly = true; }
            textBox.Size = size;
            textBox.TabIndex = tabIndex;
            return textBox;
        }

        private void SetupPanel(QuaneLio.RoPanel panel, System.Drawing.Drawing2D.GraphicsPath path, string name, string title, System.Drawing.Point location, System.Drawing.Size size, int tabIndex)
        {
            panel.BackColor = System.Drawing.Color.Cornsilk;
            panel.BorderColor = System.Drawing.Color.Gray;
            panel.BorderPenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            panel.BorderWidth = 2;
            panel.CornerRadius = 7;
            path.FillMode = System.Drawing.Drawing2D.FillMode.Alternate;
            panel.GraphPath = path;
            panel.Location = location;
            panel.Name = name;
            panel.Size = size;
            panel.Style = QuaneLio.RoPanel.Styles.RoundedCorners;
            panel.TabIndex = tabIndex;
            panel.Titlebar = true;
            panel.TitlebarBackgroundColor = System.Drawing.Color.PaleGoldenrod;
            panel.TitlebarHeight = 20;
            panel.TitlebarLineColor = System.Drawing.Color.Gray;
            panel.TitlebarLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            panel.TitlebarLineWidth = 1;
            panel.TitlebarText = title;
        }

        private void InitializeComponent()
        {
            System.Drawing.Drawing2D.GraphicsPath namesPath = new System.Drawing.Drawing2D.GraphicsPath();
            System.Drawing.Drawing2D.GraphicsPath descriptionsPath = new System.Drawing.Drawing2D.GraphicsPath();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Merge2tracks));
            this.label1 = CreateLabel("label1", "track 1", new System.Drawing.Point(20, 30), new System.Drawing.Size(40, 13), 143);
            this.label2 = CreateLabel("label2", "track 2", new System.Drawing.Point(20, 56), new System.Drawing.Size(40, 13), 144);
            this.label3 = CreateLabel("label3", "new track", new System.Drawing.Point(6, 83), new System.Drawing.Size(54, 13), 145);
            this.label4 = CreateLabel("label4", "track 1", new System.Drawing.Point(20, 31), new System.Drawing.Size(40, 13), 146);
            this.label5 = CreateLabel("label5", "track 2", new System.Drawing.Point(20, 72), new System.Drawing.Size(40, 13), 147);
            this.label6 = CreateLabel("label6", "new track", new System.Drawing.Point(6, 114), new System.Drawing.Size(54, 13), 148);
            this.txbT1Name = CreateTextBox("txbT1Name", new System.Drawing.Point(63, 27), new System.Drawing.Size(260, 20), 149, false, true);
            this.txbT2Name = CreateTextBox("txbT2Name", new System.Drawing.Point(63, 53), new System.Drawing.Size(260, 20), 150, false, true);
            this.txbNewName = CreateTextBox("txbNewName", new System.Drawing.Point(63, 80), new System.Drawing.Size(260, 20), 151, false, false);
            this.txbT1Description = CreateTextBox("txbT1Description", new System.Drawing.Point(63, 28), new System.Drawing.Size(260, 36), 152, true, true);
            this.txbT2Description = CreateTextBox("txbT2Description", new System.Drawing.Point(63, 69), new System.Drawing.Size(260, 36), 153, true, true);
            this.txbNewTrackDescription = CreateTextBox("txbNewTrackDescription", new System.Drawing.Point(63, 111), new System.Drawing.Size(260, 81), 154, true, false);
            this.btnPrepare = CreateButton("btnPrepare", "Preview", new System.Drawing.Point(49, 324), new System.Drawing.Size(62, 23), 160);
            this.btnMerge = CreateButton("btnMerge", "Merge the tracks", new System.Drawing.Point(129, 324), new System.Drawing.Size(102, 23), 159);
            this.btnCopyT2Desc = CreateButton("btnCopyT2Desc", "Copy", new System.Drawing.Point(328, 84), new System.Drawing.Size(41, 20), 158);
            this.btnCopyT1Desc = CreateButton("btnCopyT1Desc", "Copy", new System.Drawing.Point(328, 41), new System.Drawing.Size(41, 20), 157);
            this.btnCopyT2Name = CreateButton("btnCopyT2Name", "Copy", new System.Drawing.Point(328, 52), new System.Drawing.Size(41, 20), 156);
            this.btnCopyT1Name = CreateButton("btnCopyT1Name", "Copy", new System.Drawing.Point(328, 26), new System.Drawing.Size(41, 20), 155);
            this.btnCancel = CreateButton("btnCancel", "Close", new System.Drawing.Point(315, 324), new System.Drawing.Size(75, 23), 142);
            this.pnlNames = new QuaneLio.RoPanel();
            this.pnlDescriptions = new QuaneLio.RoPanel();
            this.pnlNames.SuspendLayout();
            this.pnlDescriptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // button events
            // 
            this.btnPrepare.Click += new System.EventHandler(this.btnPrepare_Click);
            this.btnMerge.Click += new System.EventHandler(this.btnMerge_Click);
            this.btnCopyT2Desc.Click += new System.EventHandler(this.btnCopyT2Desc_Click);
            this.btnCopyT1Desc.Click += new System.EventHandler(this.btnCopyT1Desc_Click);
            this.btnCopyT2Name.Click += new System.EventHandler(this.btnCopyT2Name_Click);
            this.btnCopyT1Name.Click += new System.EventHandler(this.btnCopyT1Name_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlNames
            // 
            this.pnlNames.Controls.Add(this.txbT2Name);
            this.pnlNames.Controls.Add(this.label1);
            this.pnlNames.Controls.Add(this.label2);
            this.pnlNames.Controls.Add(this.label3);
            this.pnlNames.Controls.Add(this.txbT1Name);
            this.pnlNames.Controls.Add(this.txbNewName);
            this.pnlNames.Controls.Add(this.btnCopyT1Name);
            this.pnlNames.Controls.Add(this.btnCopyT2Name);
            SetupPanel(this.pnlNames, namesPath, "pnlNames", "Names", new System.Drawing.Point(5, 3), new System.Drawing.Size(388, 107), 163);
            // 
            // pnlDescriptions
            // 
            this.pnlDescriptions.Controls.Add(this.txbNewTrackDescription);
            this.pnlDescriptions.Controls.Add(this.label4);
            this.pnlDescriptions.Controls.Add(this.label5);
            this.pnlDescriptions.Controls.Add(this.label6);
            this.pnlDescriptions.Controls.Add(this.txbT1Description);
            this.pnlDescriptions.Controls.Add(this.btnCopyT2Desc);
            this.pnlDescriptions.Controls.Add(this.txbT2Description);
            this.pnlDescriptions.Controls.Add(this.btnCopyT1Desc);
            SetupPanel(this.pnlDescriptions, descriptionsPath, "pnlDescriptions", "Descriptions", new System.Drawing.Point(5, 116), new System.Drawing.Size(388, 200), 164);
            // 
            // Merge2tracks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 353);
            this.Controls.Add(this.pnlDescriptions);
            this.Controls.Add(this.pnlNames);
            this.Controls.Add(this.btnPrepare);
            this.Controls.Add(this.btnMerge);
            this.Controls.Add(this.btnCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(415, 392);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(415, 392);
            this.Name = "Merge2tracks";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Merge two tracks";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.Merge2tracks_Shown);
            this.pnlNames.ResumeLayout(false);
            this.pnlNames.PerformLayout();
            this.pnlDescriptions.ResumeLayout(false);
            this.pnlDescriptions.PerformLayout();
            this.ResumeLayout(false);
        }

        private QuaneLio.FendaBex btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txbT1Name;
        private System.Windows.Forms.TextBox txbT2Name;
        private System.Windows.Forms.TextBox txbNewName;
        private System.Windows.Forms.TextBox txbT1Description;
        private System.Windows.Forms.TextBox txbT2Description;
        private System.Windows.Forms.TextBox txbNewTrackDescription;
        private QuaneLio.FendaBex btnCopyT1Name;
        private QuaneLio.FendaBex btnCopyT2Name;
        private QuaneLio.FendaBex btnCopyT1Desc;
        private QuaneLio.FendaBex btnCopyT2Desc;
        private QuaneLio.FendaBex btnMerge;
        private QuaneLio.FendaBex btnPrepare;
        private QuaneLio.RoPanel pnlNames;
        private QuaneLio.RoPanel pnlDescriptions;
    }
}
