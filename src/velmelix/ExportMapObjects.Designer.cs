namespace velmelix
{
    partial class ExportMapObjects
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes resources used by the form.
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

        #region Windows Forms Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportMapObjects));
            this.dgvMapObjects = new System.Windows.Forms.DataGridView();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.txbFile = new System.Windows.Forms.TextBox();
            this.lblFile = new System.Windows.Forms.Label();
            this.btnNone = new QuaneLio.FendaBex();
            this.btnAll = new QuaneLio.FendaBex();
            this.btnCancel = new QuaneLio.FendaBex();
            this.btnOk = new QuaneLio.FendaBex();
            this.ob_selected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ob_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ob_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ob_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ca_old = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnSelectAreas = new QuaneLio.FendaBex();
            this.btnSelectLines = new QuaneLio.FendaBex();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMapObjects)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvMapObjects
            // 
            this.dgvMapObjects.AllowUserToAddRows = false;
            this.dgvMapObjects.AllowUserToDeleteRows = false;
            this.dgvMapObjects.AllowUserToResizeRows = false;
            this.dgvMapObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMapObjects.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMapObjects.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ob_selected,
            this.ob_id,
            this.ob_type,
            this.ob_name,
            this.ca_old});
            this.dgvMapObjects.Location = new System.Drawing.Point(3, 3);
            this.dgvMapObjects.Name = "dgvMapObjects";
            this.dgvMapObjects.RowHeadersVisible = false;
            this.dgvMapObjects.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMapObjects.Size = new System.Drawing.Size(476, 273);
            this.dgvMapObjects.TabIndex = 1;
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectFile.AutoSize = true;
            this.btnSelectFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectFile.BackgroundImage")));
            this.btnSelectFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSelectFile.Location = new System.Drawing.Point(447, 320);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(27, 22);
            this.btnSelectFile.TabIndex = 85;
            this.btnSelectFile.UseVisualStyleBackColor = true;
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // txbFile
            // 
            this.txbFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txbFile.Location = new System.Drawing.Point(3, 322);
            this.txbFile.Name = "txbFile";
            this.txbFile.Size = new System.Drawing.Size(438, 20);
            this.txbFile.TabIndex = 84;
            // 
            // lblFile
            // 
            this.lblFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new System.Drawing.Point(0, 306);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(68, 13);
            this.lblFile.TabIndex = 83;
            this.lblFile.Text = "Export to file:";
            // 
            // btnNone
            // 
            this.btnNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNone.AutoSizeFont = false;
            this.btnNone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnNone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnNone.BackImageScale = 100F;
            this.btnNone.BorderColor = System.Drawing.Color.DimGray;
            this.btnNone.BorderWidth = 2;
            this.btnNone.CornerRadius = 8;
            this.btnNone.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnNone.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnNone.FocussedBorderWidth = 2;
            this.btnNone.ForeColor = System.Drawing.Color.White;
            this.btnNone.Location = new System.Drawing.Point(87, 280);
            this.btnNone.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnNone.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnNone.MouseOverBorderWidth = 2;
            this.btnNone.MouseOverForeColor = System.Drawing.Color.White;
            this.btnNone.Name = "btnNone";
            this.btnNone.Size = new System.Drawing.Size(78, 23);
            this.btnNone.Style = QuaneLio.FendaBex.Styles.RoundCaps;
            this.btnNone.TabIndex = 82;
            this.btnNone.TemplateButton = null;
            this.btnNone.Text = "Select none";
            this.btnNone.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            this.btnNone.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            this.btnNone.Transparency = ((byte)(255));
            this.btnNone.UseVisualStyleBackColor = false;
            this.btnNone.Click += new System.EventHandler(this.BtnNoneClick);
            // 
            // btnAll
            // 
            this.btnAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAll.AutoSizeFont = false;
            this.btnAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAll.BackImageScale = 100F;
            this.btnAll.BorderColor = System.Drawing.Color.DimGray;
            this.btnAll.BorderWidth = 2;
            this.btnAll.CornerRadius = 8;
            this.btnAll.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnAll.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnAll.FocussedBorderWidth = 2;
            this.btnAll.ForeColor = System.Drawing.Color.White;
            this.btnAll.Location = new System.Drawing.Point(5, 280);
            this.btnAll.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnAll.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnAll.MouseOverBorderWidth = 2;
            this.btnAll.MouseOverForeColor = System.Drawing.Color.White;
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new System.Drawing.Size(78, 23);
            this.btnAll.Style = QuaneLio.FendaBex.Styles.RoundCaps;
            this.btnAll.TabIndex = 81;
            this.btnAll.TemplateButton = null;
            this.btnAll.Text = "Select all";
            this.btnAll.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            this.btnAll.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            this.btnAll.Transparency = ((byte)(255));
            this.btnAll.UseVisualStyleBackColor = false;
            this.btnAll.Click += new System.EventHandler(this.BtnAllClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.AutoSizeFont = false;
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCancel.BackImageScale = 100F;
            this.btnCancel.BorderColor = System.Drawing.Color.DimGray;
            this.btnCancel.BorderWidth = 2;
            this.btnCancel.CornerRadius = 8;
            this.btnCancel.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnCancel.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnCancel.FocussedBorderWidth = 2;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(253, 351);
            this.btnCancel.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnCancel.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnCancel.MouseOverBorderWidth = 2;
            this.btnCancel.MouseOverForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(64, 23);
            this.btnCancel.Style = QuaneLio.FendaBex.Styles.RoundCaps;
            this.btnCancel.TabIndex = 80;
            this.btnCancel.TemplateButton = null;
            this.btnCancel.Text = "Close";
            this.btnCancel.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            this.btnCancel.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            this.btnCancel.Transparency = ((byte)(255));
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.AutoSizeFont = false;
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOk.BackImageScale = 100F;
            this.btnOk.BorderColor = System.Drawing.Color.DimGray;
            this.btnOk.BorderWidth = 2;
            this.btnOk.CornerRadius = 8;
            this.btnOk.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnOk.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnOk.FocussedBorderWidth = 2;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(172, 351);
            this.btnOk.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnOk.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnOk.MouseOverBorderWidth = 2;
            this.btnOk.MouseOverForeColor = System.Drawing.Color.White;
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(64, 23);
            this.btnOk.Style = QuaneLio.FendaBex.Styles.RoundCaps;
            this.btnOk.TabIndex = 79;
            this.btnOk.TemplateButton = null;
            this.btnOk.Text = "OK";
            this.btnOk.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            this.btnOk.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            this.btnOk.Transparency = ((byte)(255));
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
            // 
            // ob_selected
            // 
            this.ob_selected.FalseValue = "0";
            this.ob_selected.HeaderText = "Select";
            this.ob_selected.IndeterminateValue = "0";
            this.ob_selected.Name = "ob_selected";
            this.ob_selected.TrueValue = "1";
            this.ob_selected.Width = 40;
            // 
            // ob_id
            // 
            this.ob_id.HeaderText = "id";
            this.ob_id.Name = "ob_id";
            this.ob_id.Visible = false;
            // 
            // ob_type
            // 
            this.ob_type.HeaderText = "Type";
            this.ob_type.Name = "ob_type";
            this.ob_type.Width = 60;
            // 
            // ob_name
            // 
            this.ob_name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ob_name.HeaderText = "Name";
            this.ob_name.Name = "ob_name";
            // 
            // ca_old
            // 
            this.ca_old.HeaderText = "old";
            this.ca_old.Name = "ca_old";
            this.ca_old.Visible = false;
            // 
            // btnSelectAreas
            // 
            this.btnSelectAreas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectAreas.AutoSizeFont = false;
            this.btnSelectAreas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectAreas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSelectAreas.BackImageScale = 100F;
            this.btnSelectAreas.BorderColor = System.Drawing.Color.DimGray;
            this.btnSelectAreas.BorderWidth = 2;
            this.btnSelectAreas.CornerRadius = 8;
            this.btnSelectAreas.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectAreas.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnSelectAreas.FocussedBorderWidth = 2;
            this.btnSelectAreas.ForeColor = System.Drawing.Color.White;
            this.btnSelectAreas.Location = new System.Drawing.Point(381, 280);
            this.btnSelectAreas.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectAreas.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnSelectAreas.MouseOverBorderWidth = 2;
            this.btnSelectAreas.MouseOverForeColor = System.Drawing.Color.White;
            this.btnSelectAreas.Name = "btnSelectAreas";
            this.btnSelectAreas.Size = new System.Drawing.Size(91, 23);
            this.btnSelectAreas.Style = QuaneLio.FendaBex.Styles.RoundCaps;
            this.btnSelectAreas.TabIndex = 97;
            this.btnSelectAreas.TemplateButton = null;
            this.btnSelectAreas.Text = "Select all areas";
            this.btnSelectAreas.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            this.btnSelectAreas.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            this.btnSelectAreas.Transparency = ((byte)(255));
            this.btnSelectAreas.UseVisualStyleBackColor = false;
            this.btnSelectAreas.Click += new System.EventHandler(this.btnSelectAreas_Click);
            // 
            // btnSelectLines
            // 
            this.btnSelectLines.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectLines.AutoSizeFont = false;
            this.btnSelectLines.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectLines.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSelectLines.BackImageScale = 100F;
            this.btnSelectLines.BorderColor = System.Drawing.Color.DimGray;
            this.btnSelectLines.BorderWidth = 2;
            this.btnSelectLines.CornerRadius = 8;
            this.btnSelectLines.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectLines.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnSelectLines.FocussedBorderWidth = 2;
            this.btnSelectLines.ForeColor = System.Drawing.Color.White;
            this.btnSelectLines.Location = new System.Drawing.Point(286, 280);
            this.btnSelectLines.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectLines.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnSelectLines.MouseOverBorderWidth = 2;
            this.btnSelectLines.MouseOverForeColor = System.Drawing.Color.White;
            this.btnSelectLines.Name = "btnSelectLines";
            this.btnSelectLines.Size = new System.Drawing.Size(91, 23);
            this.btnSelectLines.Style = QuaneLio.FendaBex.Styles.RoundCaps;
            this.btnSelectLines.TabIndex = 96;
            this.btnSelectLines.TemplateButton = null;
            this.btnSelectLines.Text = "Select all lines";
            this.btnSelectLines.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            this.btnSelectLines.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            this.btnSelectLines.Transparency = ((byte)(255));
            this.btnSelectLines.UseVisualStyleBackColor = false;
            this.btnSelectLines.Click += new System.EventHandler(this.btnSelectLines_Click);
            // 
            // ExportMapObjects
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 383);
            this.Controls.Add(this.btnSelectAreas);
            this.Controls.Add(this.btnSelectLines);
            this.Controls.Add(this.btnSelectFile);
            this.Controls.Add(this.txbFile);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.btnNone);
            this.Controls.Add(this.btnAll);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.dgvMapObjects);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(358, 316);
            this.Name = "ExportMapObjects";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export map objects";
            ((System.ComponentModel.ISupportInitialize)(this.dgvMapObjects)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvMapObjects;
        private QuaneLio.FendaBex btnNone;
        private QuaneLio.FendaBex btnAll;
        private QuaneLio.FendaBex btnCancel;
        private QuaneLio.FendaBex btnOk;
        private System.Windows.Forms.Button btnSelectFile;
        private System.Windows.Forms.TextBox txbFile;
        private System.Windows.Forms.Label lblFile;
        private QuaneLio.FendaBex btnSelectAreas;
        private QuaneLio.FendaBex btnSelectLines;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ob_selected;
        private System.Windows.Forms.DataGridViewTextBoxColumn ob_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn ob_type;
        private System.Windows.Forms.DataGridViewTextBoxColumn ob_name;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ca_old;
    }
}
