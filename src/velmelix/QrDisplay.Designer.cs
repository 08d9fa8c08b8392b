namespace velmelix
{
	partial class QrDisplay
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
			this.pxbQrCode = new System.Windows.Forms.PictureBox();
			this.lblText = new System.Windows.Forms.Label();
			this.btnCopy = new QuaneLio.FendaBex();
			this.btnClose = new QuaneLio.FendaBex();
			((System.ComponentModel.ISupportInitialize)(this.pxbQrCode)).BeginInit();
			this.SuspendLayout();
			// 
			// pxbQrCode
			// 
			this.pxbQrCode.BackColor = System.Drawing.Color.White;
			this.pxbQrCode.Location = new System.Drawing.Point(4, 4);
			this.pxbQrCode.Name = "pxbQrCode";
			this.pxbQrCode.Size = new System.Drawing.Size(220, 220);
			this.pxbQrCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pxbQrCode.TabIndex = 0;
			this.pxbQrCode.TabStop = false;
			// 
			// lblText
			// 
			this.lblText.Location = new System.Drawing.Point(4, 228);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(220, 16);
			this.lblText.TabIndex = 1;
			this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnCopy
			// 
			this.btnCopy.Location = new System.Drawing.Point(64, 250);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(76, 24);
			this.btnCopy.TabIndex = 2;
			this.btnCopy.Text = "Copy";
			this.btnCopy.Click += new System.EventHandler(this.BtnCopyClick);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(148, 250);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(76, 24);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// QrDisplay
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(228, 280);
			this.Controls.Add(this.pxbQrCode);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.btnCopy);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "QrDisplay";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "QR code of this location";
			((System.ComponentModel.ISupportInitialize)(this.pxbQrCode)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.PictureBox pxbQrCode;
		private System.Windows.Forms.Label lblText;
		private QuaneLio.FendaBex btnCopy;
		private QuaneLio.FendaBex btnClose;
	}
}
