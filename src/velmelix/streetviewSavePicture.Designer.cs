namespace velmelix
{
	partial class streetviewSavePicture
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
			this.pxbPicture = new System.Windows.Forms.PictureBox();
			this.txbCaption = new System.Windows.Forms.TextBox();
			this.chkCaption = new System.Windows.Forms.CheckBox();
			this.lblFile = new System.Windows.Forms.Label();
			this.txbFile = new System.Windows.Forms.TextBox();
			this.btnSave = new QuaneLio.FendaBex();
			this.btnPrint = new QuaneLio.FendaBex();
			this.btnCancel = new QuaneLio.FendaBex();
			((System.ComponentModel.ISupportInitialize)(this.pxbPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// pxbPicture
			// 
			this.pxbPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pxbPicture.BackColor = System.Drawing.Color.Gray;
			this.pxbPicture.Location = new System.Drawing.Point(8, 8);
			this.pxbPicture.Name = "pxbPicture";
			this.pxbPicture.Size = new System.Drawing.Size(464, 300);
			this.pxbPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pxbPicture.TabIndex = 0;
			this.pxbPicture.TabStop = false;
			// 
			// txbCaption
			// 
			this.txbCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txbCaption.Location = new System.Drawing.Point(8, 316);
			this.txbCaption.Multiline = true;
			this.txbCaption.Name = "txbCaption";
			this.txbCaption.Size = new System.Drawing.Size(464, 48);
			this.txbCaption.TabIndex = 1;
			// 
			// chkCaption
			// 
			this.chkCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkCaption.AutoSize = true;
			this.chkCaption.Checked = true;
			this.chkCaption.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCaption.Location = new System.Drawing.Point(8, 370);
			this.chkCaption.Name = "chkCaption";
			this.chkCaption.Size = new System.Drawing.Size(160, 17);
			this.chkCaption.TabIndex = 2;
			this.chkCaption.Text = "Caption below the picture";
			this.chkCaption.UseVisualStyleBackColor = true;
			// 
			// lblFile
			// 
			this.lblFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblFile.AutoSize = true;
			this.lblFile.Location = new System.Drawing.Point(8, 396);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(23, 13);
			this.lblFile.TabIndex = 3;
			this.lblFile.Text = "File";
			// 
			// txbFile
			// 
			this.txbFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txbFile.Location = new System.Drawing.Point(40, 393);
			this.txbFile.Name = "txbFile";
			this.txbFile.Size = new System.Drawing.Size(432, 20);
			this.txbFile.TabIndex = 4;
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.Location = new System.Drawing.Point(228, 422);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(76, 24);
			this.btnSave.TabIndex = 5;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.BtnSaveClick);
			// 
			// btnPrint
			// 
			this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPrint.Location = new System.Drawing.Point(312, 422);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(76, 24);
			this.btnPrint.TabIndex = 6;
			this.btnPrint.Text = "Print";
			this.btnPrint.Click += new System.EventHandler(this.BtnPrintClick);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(396, 422);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(76, 24);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// streetviewSavePicture
			// 
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(480, 454);
			this.Controls.Add(this.pxbPicture);
			this.Controls.Add(this.txbCaption);
			this.Controls.Add(this.chkCaption);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.txbFile);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.btnCancel);
			this.MinimumSize = new System.Drawing.Size(360, 300);
			this.Name = "streetviewSavePicture";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Save picture";
			((System.ComponentModel.ISupportInitialize)(this.pxbPicture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.PictureBox pxbPicture;
		private System.Windows.Forms.TextBox txbCaption;
		private System.Windows.Forms.CheckBox chkCaption;
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.TextBox txbFile;
		private QuaneLio.FendaBex btnSave;
		private QuaneLio.FendaBex btnPrint;
		private QuaneLio.FendaBex btnCancel;
	}
}
