namespace velmelix
{
	partial class editPicture
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(editPicture));
			this.panel1 = new System.Windows.Forms.Panel();
			this.pxbPicture = new System.Windows.Forms.PictureBox();
			this.lblChange = new System.Windows.Forms.Label();
			this.lblSize = new System.Windows.Forms.Label();
			this.txbPictureFile = new System.Windows.Forms.TextBox();
			this.lblFilename = new System.Windows.Forms.Label();
			this.txbDescription = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.pxbRotateRight = new System.Windows.Forms.PictureBox();
			this.btnOk = new QuaneLio.FendaBex();
			this.btnCancel = new QuaneLio.FendaBex();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pxbPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pxbRotateRight)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.pxbPicture);
			this.panel1.Location = new System.Drawing.Point(18, 26);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(100, 100);
			this.panel1.TabIndex = 17;
			// 
			// pxbPicture
			// 
			this.pxbPicture.BackColor = System.Drawing.Color.Transparent;
			this.pxbPicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pxbPicture.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pxbPicture.Location = new System.Drawing.Point(0, 0);
			this.pxbPicture.Name = "pxbPicture";
			this.pxbPicture.Size = new System.Drawing.Size(100, 100);
			this.pxbPicture.TabIndex = 6;
			this.pxbPicture.TabStop = false;
			this.pxbPicture.Click += new System.EventHandler(this.PxbPictureClick);
			// 
			// lblChange
			// 
			this.lblChange.AutoSize = true;
			this.lblChange.Location = new System.Drawing.Point(9, 9);
			this.lblChange.Name = "lblChange";
			this.lblChange.Size = new System.Drawing.Size(122, 13);
			this.lblChange.TabIndex = 16;
			this.lblChange.Text = "(Click picture to change)";
			// 
			// lblSize
			// 
			this.lblSize.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.lblSize.Location = new System.Drawing.Point(175, 43);
			this.lblSize.Name = "lblSize";
			this.lblSize.Size = new System.Drawing.Size(210, 22);
			this.lblSize.TabIndex = 15;
			this.lblSize.Text = "?";
			// 
			// txbPictureFile
			// 
			this.txbPictureFile.Enabled = false;
			this.txbPictureFile.Location = new System.Drawing.Point(124, 92);
			this.txbPictureFile.Multiline = true;
			this.txbPictureFile.Name = "txbPictureFile";
			this.txbPictureFile.Size = new System.Drawing.Size(377, 34);
			this.txbPictureFile.TabIndex = 13;
			// 
			// lblFilename
			// 
			this.lblFilename.AutoSize = true;
			this.lblFilename.Location = new System.Drawing.Point(215, 76);
			this.lblFilename.Name = "lblFilename";
			this.lblFilename.Size = new System.Drawing.Size(52, 13);
			this.lblFilename.TabIndex = 14;
			this.lblFilename.Text = "File name";
			// 
			// txbDescription
			// 
			this.txbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			this.txbDescription.Location = new System.Drawing.Point(18, 149);
			this.txbDescription.Multiline = true;
			this.txbDescription.Name = "txbDescription";
			this.txbDescription.Size = new System.Drawing.Size(483, 140);
			this.txbDescription.TabIndex = 18;
			// 
			// lblDescription
			// 
			this.lblDescription.AutoSize = true;
			this.lblDescription.Location = new System.Drawing.Point(18, 133);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(60, 13);
			this.lblDescription.TabIndex = 19;
			this.lblDescription.Text = "Description";
			// 
			// pxbRotateRight
			// 
			this.pxbRotateRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pxbRotateRight.BackgroundImage")));
			this.pxbRotateRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pxbRotateRight.Location = new System.Drawing.Point(124, 41);
			this.pxbRotateRight.Name = "pxbRotateRight";
			this.pxbRotateRight.Size = new System.Drawing.Size(24, 24);
			this.pxbRotateRight.TabIndex = 22;
			this.pxbRotateRight.TabStop = false;
			this.pxbRotateRight.Click += new System.EventHandler(this.PxbRotateRightClick);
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
			this.btnOk.Location = new System.Drawing.Point(145, 302);
			this.btnOk.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnOk.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnOk.MouseOverBorderWidth = 2;
			this.btnOk.MouseOverForeColor = System.Drawing.Color.White;
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(68, 23);
			this.btnOk.Style = QuaneLio.FendaBex.Styles.RoundCaps;
			this.btnOk.TabIndex = 23;
			this.btnOk.TemplateButton = null;
			this.btnOk.Text = "OK";
			this.btnOk.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
			this.btnOk.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
			this.btnOk.Transparency = ((byte)(255));
			this.btnOk.UseVisualStyleBackColor = false;
			this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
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
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnCancel.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnCancel.FocussedBorderWidth = 2;
			this.btnCancel.ForeColor = System.Drawing.Color.White;
			this.btnCancel.Location = new System.Drawing.Point(246, 302);
			this.btnCancel.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnCancel.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnCancel.MouseOverBorderWidth = 2;
			this.btnCancel.MouseOverForeColor = System.Drawing.Color.White;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(68, 23);
			this.btnCancel.Style = QuaneLio.FendaBex.Styles.RoundCaps;
			this.btnCancel.TabIndex = 24;
			this.btnCancel.TemplateButton = null;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
			this.btnCancel.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
			this.btnCancel.Transparency = ((byte)(255));
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// editPicture
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(513, 333);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.pxbRotateRight);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.txbDescription);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lblChange);
			this.Controls.Add(this.lblSize);
			this.Controls.Add(this.txbPictureFile);
			this.Controls.Add(this.lblFilename);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(529, 372);
			this.Name = "editPicture";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "editPicture";
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pxbPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pxbRotateRight)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private QuaneLio.FendaBex btnCancel;
		private QuaneLio.FendaBex btnOk;
		private System.Windows.Forms.PictureBox pxbRotateRight;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txbDescription;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblChange;
		private System.Windows.Forms.Label lblSize;
		private System.Windows.Forms.TextBox txbPictureFile;
		private System.Windows.Forms.Label lblFilename;
		private System.Windows.Forms.PictureBox pxbPicture;
	}
}
