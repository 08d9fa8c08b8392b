namespace velmelix
{
	partial class MakeTextLabel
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
			this.lblText = new System.Windows.Forms.Label();
			this.txbText = new System.Windows.Forms.TextBox();
			this.lblSize = new System.Windows.Forms.Label();
			this.nudSize = new System.Windows.Forms.NumericUpDown();
			this.lblTextColor = new System.Windows.Forms.Label();
			this.pnlTextColor = new System.Windows.Forms.Panel();
			this.lblBackColor = new System.Windows.Forms.Label();
			this.pnlBackColor = new System.Windows.Forms.Panel();
			this.pxbPreview = new System.Windows.Forms.PictureBox();
			this.lblCategory = new System.Windows.Forms.Label();
			this.cmbCategory = new System.Windows.Forms.ComboBox();
			this.lblResult = new System.Windows.Forms.Label();
			this.btnSave = new QuaneLio.FendaBex();
			this.btnClose = new QuaneLio.FendaBex();
			((System.ComponentModel.ISupportInitialize)(this.nudSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pxbPreview)).BeginInit();
			this.SuspendLayout();
			// 
			// lblText
			// 
			this.lblText.AutoSize = true;
			this.lblText.Location = new System.Drawing.Point(8, 11);
			this.lblText.Name = "lblText";
			this.lblText.Text = "Text";
			// 
			// txbText
			// 
			this.txbText.Location = new System.Drawing.Point(90, 8);
			this.txbText.Name = "txbText";
			this.txbText.Size = new System.Drawing.Size(160, 20);
			this.txbText.TabIndex = 0;
			this.txbText.TextChanged += new System.EventHandler(this.drawPreview);
			// 
			// lblSize
			// 
			this.lblSize.AutoSize = true;
			this.lblSize.Location = new System.Drawing.Point(8, 37);
			this.lblSize.Name = "lblSize";
			this.lblSize.Text = "Size";
			// 
			// nudSize
			// 
			this.nudSize.Minimum = 6;
			this.nudSize.Maximum = 40;
			this.nudSize.Value = 10;
			this.nudSize.Location = new System.Drawing.Point(90, 34);
			this.nudSize.Name = "nudSize";
			this.nudSize.Size = new System.Drawing.Size(50, 20);
			this.nudSize.TabIndex = 1;
			this.nudSize.ValueChanged += new System.EventHandler(this.drawPreview);
			// 
			// lblTextColor
			// 
			this.lblTextColor.AutoSize = true;
			this.lblTextColor.Location = new System.Drawing.Point(8, 63);
			this.lblTextColor.Name = "lblTextColor";
			this.lblTextColor.Text = "Text colour";
			// 
			// pnlTextColor
			// 
			this.pnlTextColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlTextColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pnlTextColor.Location = new System.Drawing.Point(90, 60);
			this.pnlTextColor.Name = "pnlTextColor";
			this.pnlTextColor.Size = new System.Drawing.Size(40, 20);
			this.pnlTextColor.TabIndex = 2;
			this.pnlTextColor.Click += new System.EventHandler(this.PnlColorClick);
			// 
			// lblBackColor
			// 
			this.lblBackColor.AutoSize = true;
			this.lblBackColor.Location = new System.Drawing.Point(140, 63);
			this.lblBackColor.Name = "lblBackColor";
			this.lblBackColor.Text = "Back";
			// 
			// pnlBackColor
			// 
			this.pnlBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pnlBackColor.Location = new System.Drawing.Point(210, 60);
			this.pnlBackColor.Name = "pnlBackColor";
			this.pnlBackColor.Size = new System.Drawing.Size(40, 20);
			this.pnlBackColor.TabIndex = 3;
			this.pnlBackColor.Click += new System.EventHandler(this.PnlColorClick);
			// 
			// pxbPreview
			// 
			this.pxbPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pxbPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pxbPreview.BackColor = System.Drawing.Color.White;
			this.pxbPreview.Location = new System.Drawing.Point(8, 90);
			this.pxbPreview.Name = "pxbPreview";
			this.pxbPreview.Size = new System.Drawing.Size(242, 50);
			this.pxbPreview.TabIndex = 4;
			// 
			// lblCategory
			// 
			this.lblCategory.AutoSize = true;
			this.lblCategory.Location = new System.Drawing.Point(8, 151);
			this.lblCategory.Name = "lblCategory";
			this.lblCategory.Text = "Icon of category";
			// 
			// cmbCategory
			// 
			this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCategory.Location = new System.Drawing.Point(110, 148);
			this.cmbCategory.Name = "cmbCategory";
			this.cmbCategory.Size = new System.Drawing.Size(140, 21);
			this.cmbCategory.TabIndex = 5;
			this.cmbCategory.SelectedIndexChanged += new System.EventHandler(this.CmbCategorySelectedIndexChanged);
			// 
			// lblResult
			// 
			this.lblResult.Location = new System.Drawing.Point(8, 176);
			this.lblResult.Name = "lblResult";
			this.lblResult.Size = new System.Drawing.Size(242, 14);
			this.lblResult.Text = "";
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(94, 196);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(76, 24);
			this.btnSave.TabIndex = 6;
			this.btnSave.Text = "Use as icon";
			this.btnSave.Click += new System.EventHandler(this.BtnSaveClick);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(174, 196);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(76, 24);
			this.btnClose.TabIndex = 7;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// MakeTextLabel
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(258, 228);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.txbText);
			this.Controls.Add(this.lblSize);
			this.Controls.Add(this.nudSize);
			this.Controls.Add(this.lblTextColor);
			this.Controls.Add(this.pnlTextColor);
			this.Controls.Add(this.lblBackColor);
			this.Controls.Add(this.pnlBackColor);
			this.Controls.Add(this.pxbPreview);
			this.Controls.Add(this.lblCategory);
			this.Controls.Add(this.cmbCategory);
			this.Controls.Add(this.lblResult);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MakeTextLabel";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Text label for a category";
			((System.ComponentModel.ISupportInitialize)(this.nudSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pxbPreview)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblText;
		private System.Windows.Forms.TextBox txbText;
		private System.Windows.Forms.Label lblSize;
		private System.Windows.Forms.NumericUpDown nudSize;
		private System.Windows.Forms.Label lblTextColor;
		private System.Windows.Forms.Panel pnlTextColor;
		private System.Windows.Forms.Label lblBackColor;
		private System.Windows.Forms.Panel pnlBackColor;
		private System.Windows.Forms.PictureBox pxbPreview;
		private System.Windows.Forms.Label lblCategory;
		private System.Windows.Forms.ComboBox cmbCategory;
		private System.Windows.Forms.Label lblResult;
		private QuaneLio.FendaBex btnSave;
		private QuaneLio.FendaBex btnClose;
	}
}
