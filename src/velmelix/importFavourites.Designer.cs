namespace velmelix
{
    partial class importFavourites
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridViewTextBoxColumn address;
        private System.Windows.Forms.DataGridViewTextBoxColumn link;
        private System.Windows.Forms.DataGridViewTextBoxColumn ele;
        private System.Windows.Forms.DataGridViewTextBoxColumn color;
        private System.Windows.Forms.ComboBox cmbCategories;
        private System.Windows.Forms.Label lblNewCat;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chkSelect;
        private System.Windows.Forms.Label lblCounter;
        private System.Windows.Forms.Label lblImporting;
        private System.Windows.Forms.DataGridViewTextBoxColumn lon;
        private System.Windows.Forms.DataGridViewTextBoxColumn lat;
        private System.Windows.Forms.DataGridViewTextBoxColumn description;
        private System.Windows.Forms.DataGridViewTextBoxColumn category;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.TextBox txbGpxFile;
        private System.Windows.Forms.Label lblGpxFile;
        private System.Windows.Forms.Button btnSelectFile;
        private System.Windows.Forms.DataGridView dgvFavourites;
        private QuaneLio.FendaBex btnSelectAll;
        private QuaneLio.FendaBex btnSelectNone;
        private QuaneLio.FendaBex btnImport;
        private QuaneLio.FendaBex btnClose;
        private testForms.RoSwitch chkRetrieveElevation;

        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(importFavourites));
            this.dgvFavourites = new System.Windows.Forms.DataGridView();
            this.chkSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.link = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.category = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ele = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.color = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.lblGpxFile = new System.Windows.Forms.Label();
            this.txbGpxFile = new System.Windows.Forms.TextBox();
            this.lblImporting = new System.Windows.Forms.Label();
            this.lblCounter = new System.Windows.Forms.Label();
            this.lblNewCat = new System.Windows.Forms.Label();
            this.cmbCategories = new System.Windows.Forms.ComboBox();
            this.btnSelectAll = new QuaneLio.FendaBex();
            this.btnSelectNone = new QuaneLio.FendaBex();
            this.btnImport = new QuaneLio.FendaBex();
            this.btnClose = new QuaneLio.FendaBex();
            this.chkRetrieveElevation = new testForms.RoSwitch();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFavourites)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvFavourites
            // 
            this.dgvFavourites.AllowUserToAddRows = false;
            this.dgvFavourites.AllowUserToDeleteRows = false;
            this.dgvFavourites.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvFavourites.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFavourites.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chkSelect,
            this.name,
            this.description,
            this.address,
            this.link,
            this.category,
            this.ele,
            this.lat,
            this.lon,
            this.color});
            this.dgvFavourites.Location = new System.Drawing.Point(106, 40);
            this.dgvFavourites.Name = "dgvFavourites";
            this.dgvFavourites.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvFavourites.RowHeadersVisible = false;
            this.dgvFavourites.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFavourites.Size = new System.Drawing.Size(400, 236);
            this.dgvFavourites.TabIndex = 15;
            // 
            // chkSelect
            // 
            this.chkSelect.FillWeight = 26.6073F;
            this.chkSelect.HeaderText = "Select";
            this.chkSelect.Name = "chkSelect";
            this.chkSelect.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.chkSelect.Width = 40;
            // 
            // name
            // 
            this.name.FillWeight = 78.49152F;
            this.name.HeaderText = "Name";
            this.name.Name = "name";
            this.name.Width = 45;
            // 
            // description
            // 
            this.description.FillWeight = 213.1979F;
            this.description.HeaderText = "Description";
            this.description.Name = "description";
            this.description.ReadOnly = true;
            this.description.Width = 90;
            // 
            // address
            // 
            this.address.FillWeight = 172.1706F;
            this.address.HeaderText = "Address";
            this.address.Name = "address";
            this.address.ReadOnly = true;
            this.address.Width = 70;
            // 
            // link
            // 
            this.link.FillWeight = 65.5205F;
            this.link.HeaderText = "Link";
            this.link.Name = "link";
            this.link.ReadOnly = true;
            this.link.Width = 50;
            // 
            // category
            // 
            this.category.FillWeight = 78.49152F;
            this.category.HeaderText = "Category";
            this.category.Name = "category";
            this.category.ReadOnly = true;
            this.category.Width = 55;
            // 
            // ele
            // 
            this.ele.FillWeight = 65.5205F;
            this.ele.HeaderText = "Elevation";
            this.ele.Name = "ele";
            this.ele.ReadOnly = true;
            this.ele.Width = 45;
            // 
            // lat
            // 
            this.lat.HeaderText = "Latitude";
            this.lat.Name = "lat";
            this.lat.ReadOnly = true;
            this.lat.Visible = false;
            // 
            // lon
            // 
            this.lon.HeaderText = "Longitude";
            this.lon.Name = "lon";
            this.lon.ReadOnly = true;
            this.lon.Visible = false;
            // 
            // color
            // 
            this.color.HeaderText = "Color";
            this.color.Name = "color";
            this.color.ReadOnly = true;
            this.color.Visible = false;
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.AutoSize = true;
            this.btnSelectFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectFile.BackgroundImage")));
            this.btnSelectFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSelectFile.Location = new System.Drawing.Point(106, 5);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(27, 22);
            this.btnSelectFile.TabIndex = 13;
            this.btnSelectFile.UseVisualStyleBackColor = true;
            this.btnSelectFile.Click += new System.EventHandler(this.BtnSelectFileClick);
            // 
            // lblGpxFile
            // 
            this.lblGpxFile.AutoSize = true;
            this.lblGpxFile.Location = new System.Drawing.Point(45, 10);
            this.lblGpxFile.Name = "lblGpxFile";
            this.lblGpxFile.Size = new System.Drawing.Size(59, 13);
            this.lblGpxFile.TabIndex = 12;
            this.lblGpxFile.Text = "Import from";
            // 
            // txbGpxFile
            // 
            this.txbGpxFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txbGpxFile.Location = new System.Drawing.Point(139, 7);
            this.txbGpxFile.Name = "txbGpxFile";
            this.txbGpxFile.ReadOnly = true;
            this.txbGpxFile.Size = new System.Drawing.Size(362, 20);
            this.txbGpxFile.TabIndex = 11;
            this.txbGpxFile.TextChanged += new System.EventHandler(this.TxbGpxFileTextChanged);
            this.txbGpxFile.DoubleClick += new System.EventHandler(this.TxbGpxFileDoubleClick);
            // 
            // lblImporting
            // 
            this.lblImporting.AutoSize = true;
            this.lblImporting.Location = new System.Drawing.Point(8, 201);
            this.lblImporting.Name = "lblImporting";
            this.lblImporting.Size = new System.Drawing.Size(53, 13);
            this.lblImporting.TabIndex = 18;
            this.lblImporting.Text = "Importing:";
            this.lblImporting.Visible = false;
            // 
            // lblCounter
            // 
            this.lblCounter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCounter.Location = new System.Drawing.Point(62, 198);
            this.lblCounter.Name = "lblCounter";
            this.lblCounter.Size = new System.Drawing.Size(38, 23);
            this.lblCounter.TabIndex = 19;
            this.lblCounter.Text = " ";
            // 
            // lblNewCat
            // 
            this.lblNewCat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNewCat.AutoSize = true;
            this.lblNewCat.Location = new System.Drawing.Point(106, 287);
            this.lblNewCat.Name = "lblNewCat";
            this.lblNewCat.Size = new System.Drawing.Size(142, 13);
            this.lblNewCat.TabIndex = 22;
            this.lblNewCat.Text = "Assign missing categories to:";
            // 
            // cmbCategories
            // 
            this.cmbCategories.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbCategories.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCategories.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCategories.FormattingEnabled = true;
            this.cmbCategories.Location = new System.Drawing.Point(254, 284);
            this.cmbCategories.Name = "cmbCategories";
            this.cmbCategories.Size = new System.Drawing.Size(247, 21);
            this.cmbCategories.TabIndex = 23;
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.AutoSizeFont = false;
            this.btnSelectAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSelectAll.BackImageScale = 100F;
            this.btnSelectAll.BorderColor = System.Drawing.Color.DimGray;
            this.btnSelectAll.BorderWidth = 2;
            this.btnSelectAll.CornerRadius = 8;
            this.btnSelectAll.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectAll.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnSelectAll.FocussedBorderWidth = 2;
            this.btnSelectAll.ForeColor = System.Drawing.Color.White;
            this.btnSelectAll.Location = new System.Drawing.Point(9, 64);
            this.btnSelectAll.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectAll.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnSelectAll.MouseOverBorderWidth = 2;
            this.btnSelectAll.MouseOverForeColor = System.Drawing.Color.White;
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(85, 23);
            this.btnSelectAll.Style = QuaneLio.FendaBex.Styles.RoundCaps;
            this.btnSelectAll.TabIndex = 76;
            this.btnSelectAll.TemplateButton = null;
            this.btnSelectAll.Text = "Select all";
            this.btnSelectAll.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            this.btnSelectAll.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            this.btnSelectAll.Transparency = 255;
            this.btnSelectAll.UseVisualStyleBackColor = false;
            this.btnSelectAll.Click += new System.EventHandler(this.BtnSelectAllClick);
            // 
            // btnSelectNone
            // 
            this.btnSelectNone.AutoSizeFont = false;
            this.btnSelectNone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectNone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSelectNone.BackImageScale = 100F;
            this.btnSelectNone.BorderColor = System.Drawing.Color.DimGray;
            this.btnSelectNone.BorderWidth = 2;
            this.btnSelectNone.CornerRadius = 8;
            this.btnSelectNone.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectNone.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnSelectNone.FocussedBorderWidth = 2;
            this.btnSelectNone.ForeColor = System.Drawing.Color.White;
            this.btnSelectNone.Location = new System.Drawing.Point(9, 107);
            this.btnSelectNone.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectNone.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnSelectNone.MouseOverBorderWidth = 2;
            this.btnSelectNone.MouseOverForeColor = System.Drawing.Color.White;
            this.btnSelectNone.Name = "btnSelectNone";
            this.btnSelectNone.Size = new System.Drawing.Size(85, 23);
            this.btnSelectNone.Style = QuaneLio.FendaBex.Styles.RoundCaps;
            this.btnSelectNone.TabIndex = 77;
            this.btnSelectNone.TemplateButton = null;
            this.btnSelectNone.Text = "Select none";
            this.btnSelectNone.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            this.btnSelectNone.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            this.btnSelectNone.Transparency = 255;
            this.btnSelectNone.UseVisualStyleBackColor = false;
            this.btnSelectNone.Click += new System.EventHandler(this.BtnSelectNoneClick);
            // 
            // btnImport
            // 
            this.btnImport.AutoSizeFont = false;
            this.btnImport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnImport.BackImageScale = 100F;
            this.btnImport.BorderColor = System.Drawing.Color.DimGray;
            this.btnImport.BorderWidth = 2;
            this.btnImport.CornerRadius = 8;
            this.btnImport.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnImport.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnImport.FocussedBorderWidth = 2;
            this.btnImport.ForeColor = System.Drawing.Color.White;
            this.btnImport.Location = new System.Drawing.Point(9, 150);
            this.btnImport.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnImport.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnImport.MouseOverBorderWidth = 2;
            this.btnImport.MouseOverForeColor = System.Drawing.Color.White;
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(85, 23);
            this.btnImport.Style = QuaneLio.FendaBex.Styles.RoundCaps;
            this.btnImport.TabIndex = 78;
            this.btnImport.TemplateButton = null;
            this.btnImport.Text = "Import";
            this.btnImport.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            this.btnImport.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            this.btnImport.Transparency = 255;
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new System.EventHandler(this.BtnImportClick);
            // 
            // btnClose
            // 
            this.btnClose.AutoSizeFont = false;
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClose.BackImageScale = 100F;
            this.btnClose.BorderColor = System.Drawing.Color.DimGray;
            this.btnClose.BorderWidth = 2;
            this.btnClose.CornerRadius = 8;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnClose.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnClose.FocussedBorderWidth = 2;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(9, 252);
            this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnClose.MouseOverBorderWidth = 2;
            this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 23);
            this.btnClose.Style = QuaneLio.FendaBex.Styles.RoundCaps;
            this.btnClose.TabIndex = 79;
            this.btnClose.TemplateButton = null;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            this.btnClose.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            this.btnClose.Transparency = 255;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // chkRetrieveElevation
            // 
            this.chkRetrieveElevation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkRetrieveElevation.BackColor = System.Drawing.SystemColors.Control;
            this.chkRetrieveElevation.Checked = false;
            this.chkRetrieveElevation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRetrieveElevation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkRetrieveElevation.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkRetrieveElevation.IrisWidth = 1;
            this.chkRetrieveElevation.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkRetrieveElevation.KeyholeBorderWidth = 1;
            this.chkRetrieveElevation.KeyholeColor = System.Drawing.Color.White;
            this.chkRetrieveElevation.KeyholeGap = 1;
            this.chkRetrieveElevation.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkRetrieveElevation.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkRetrieveElevation.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkRetrieveElevation.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkRetrieveElevation.Location = new System.Drawing.Point(254, 311);
            this.chkRetrieveElevation.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkRetrieveElevation.Name = "chkRetrieveElevation";
            this.chkRetrieveElevation.Size = new System.Drawing.Size(218, 18);
            this.chkRetrieveElevation.SlideRatio = 0.7D;
            this.chkRetrieveElevation.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
            this.chkRetrieveElevation.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkRetrieveElevation.SwitchBorderWidth = 0;
            this.chkRetrieveElevation.TabIndex = 80;
            this.chkRetrieveElevation.TemplateSwitch = null;
            this.chkRetrieveElevation.Text = "Retrieve elevation if missing or zero";
            this.chkRetrieveElevation.UseVisualStyleBackColor = false;
            // 
            // importFavourites
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 333);
            this.Controls.Add(this.chkRetrieveElevation);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnSelectNone);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.cmbCategories);
            this.Controls.Add(this.lblNewCat);
            this.Controls.Add(this.lblCounter);
            this.Controls.Add(this.lblImporting);
            this.Controls.Add(this.dgvFavourites);
            this.Controls.Add(this.btnSelectFile);
            this.Controls.Add(this.lblGpxFile);
            this.Controls.Add(this.txbGpxFile);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(523, 372);
            this.Name = "importFavourites";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import favourites";
            ((System.ComponentModel.ISupportInitialize)(this.dgvFavourites)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
