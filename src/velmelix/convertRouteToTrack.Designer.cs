namespace velmelix
{
	partial class convertRouteToTrack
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(convertRouteToTrack));
			this.lblWhichRoute = new System.Windows.Forms.Label();
			this.cmbRoutes = new System.Windows.Forms.ComboBox();
			this.lblName = new System.Windows.Forms.Label();
			this.txbName = new System.Windows.Forms.TextBox();
			this.chkElevation = new System.Windows.Forms.CheckBox();
			this.chkShowGradients = new System.Windows.Forms.CheckBox();
			this.btnOk = new QuaneLio.FendaBex();
			this.btnCancel = new QuaneLio.FendaBex();
			this.SuspendLayout();
			// 
			// lblWhichRoute
			// 
			this.lblWhichRoute.AutoSize = true;
			this.lblWhichRoute.Location = new System.Drawing.Point(12, 19);
			this.lblWhichRoute.Name = "lblWhichRoute";
			this.lblWhichRoute.Size = new System.Drawing.Size(87, 13);
			this.lblWhichRoute.TabIndex = 1;
			this.lblWhichRoute.Text = "Route to convert";
			// 
			// cmbRoutes
			// 
			this.cmbRoutes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbRoutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRoutes.FormattingEnabled = true;
			this.cmbRoutes.Location = new System.Drawing.Point(111, 16);
			this.cmbRoutes.Name = "cmbRoutes";
			this.cmbRoutes.Size = new System.Drawing.Size(202, 21);
			this.cmbRoutes.TabIndex = 3;
			this.cmbRoutes.SelectedIndexChanged += new System.EventHandler(this.CmbRoutesSelectedIndexChanged);
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(27, 50);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(67, 13);
			this.lblName.TabIndex = 13;
			this.lblName.Text = "Track  name";
			// 
			// txbName
			// 
			this.txbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txbName.Location = new System.Drawing.Point(111, 47);
			this.txbName.Name = "txbName";
			this.txbName.Size = new System.Drawing.Size(202, 20);
			this.txbName.TabIndex = 14;
			// 
			// chkElevation
			// 
			this.chkElevation.AutoSize = true;
			this.chkElevation.Checked = true;
			this.chkElevation.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkElevation.Location = new System.Drawing.Point(111, 73);
			this.chkElevation.Name = "chkElevation";
			this.chkElevation.Size = new System.Drawing.Size(115, 17);
			this.chkElevation.TabIndex = 17;
			this.chkElevation.Text = "Add elevation data";
			this.chkElevation.UseVisualStyleBackColor = true;
			this.chkElevation.CheckedChanged += new System.EventHandler(this.ChkElevationCheckedChanged);
			// 
			// chkShowGradients
			// 
			this.chkShowGradients.AutoSize = true;
			this.chkShowGradients.Location = new System.Drawing.Point(111, 93);
			this.chkShowGradients.Name = "chkShowGradients";
			this.chkShowGradients.Size = new System.Drawing.Size(141, 17);
			this.chkShowGradients.TabIndex = 18;
			this.chkShowGradients.Text = "Show gradients on track";
			this.chkShowGradients.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.AutoSizeFont = false;
			this.btnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnOk.BackImageScale = 100F;
			this.btnOk.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnOk.BorderWidth = 2;
			this.btnOk.CornerRadius = 5;
			this.btnOk.FocussedBackColor = System.Drawing.Color.Gray;
			this.btnOk.FocussedBorderColor = System.Drawing.Color.Black;
			this.btnOk.FocussedBorderWidth = 2;
			this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOk.ForeColor = System.Drawing.Color.White;
			this.btnOk.Location = new System.Drawing.Point(88, 122);
			this.btnOk.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnOk.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnOk.MouseOverBorderWidth = 2;
			this.btnOk.MouseOverForeColor = System.Drawing.Color.White;
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(80, 21);
			this.btnOk.Style = QuaneLio.FendaBex.Styles.RoundedCorners;
			this.btnOk.TabIndex = 155;
			this.btnOk.TemplateButton = null;
			this.btnOk.Text = "OK";
			this.btnOk.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
			this.btnOk.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
			this.btnOk.Transparency = 255;
			this.btnOk.UseVisualStyleBackColor = false;
			this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
			// 
			// btnCancel
			// 
			this.btnCancel.AutoSizeFont = false;
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnCancel.BackImageScale = 100F;
			this.btnCancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnCancel.BorderWidth = 2;
			this.btnCancel.CornerRadius = 5;
			this.btnCancel.FocussedBackColor = System.Drawing.Color.Gray;
			this.btnCancel.FocussedBorderColor = System.Drawing.Color.Black;
			this.btnCancel.FocussedBorderWidth = 2;
			this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.ForeColor = System.Drawing.Color.White;
			this.btnCancel.Location = new System.Drawing.Point(184, 122);
			this.btnCancel.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnCancel.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnCancel.MouseOverBorderWidth = 2;
			this.btnCancel.MouseOverForeColor = System.Drawing.Color.White;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 21);
			this.btnCancel.Style = QuaneLio.FendaBex.Styles.RoundedCorners;
			this.btnCancel.TabIndex = 156;
			this.btnCancel.TemplateButton = null;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
			this.btnCancel.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
			this.btnCancel.Transparency = 255;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// convertRouteToTrack
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(323, 153);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.chkShowGradients);
			this.Controls.Add(this.chkElevation);
			this.Controls.Add(this.txbName);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.cmbRoutes);
			this.Controls.Add(this.lblWhichRoute);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(450, 192);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(339, 39);
			this.Name = "convertRouteToTrack";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Convert route to track";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.CheckBox chkShowGradients;
		private System.Windows.Forms.CheckBox chkElevation;
		private System.Windows.Forms.TextBox txbName;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.ComboBox cmbRoutes;
		private System.Windows.Forms.Label lblWhichRoute;
		private QuaneLio.FendaBex btnOk;
		private QuaneLio.FendaBex btnCancel;
	}
}
