namespace velmelix
{
	partial class splitSaveTrack
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Label lblName1;
		private System.Windows.Forms.TextBox txbName1;
		private System.Windows.Forms.Label lblName2;
		private System.Windows.Forms.TextBox txbName2;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;

		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblName1 = new System.Windows.Forms.Label();
			this.txbName1 = new System.Windows.Forms.TextBox();
			this.lblName2 = new System.Windows.Forms.Label();
			this.txbName2 = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblInfo
			// 
			this.lblInfo.Location = new System.Drawing.Point(12, 9);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(336, 36);
			this.lblInfo.TabIndex = 0;
			// 
			// lblName1
			// 
			this.lblName1.AutoSize = true;
			this.lblName1.Location = new System.Drawing.Point(12, 56);
			this.lblName1.Name = "lblName1";
			this.lblName1.TabIndex = 1;
			this.lblName1.Text = "Name of part 1";
			// 
			// txbName1
			// 
			this.txbName1.Location = new System.Drawing.Point(110, 53);
			this.txbName1.Name = "txbName1";
			this.txbName1.Size = new System.Drawing.Size(238, 20);
			this.txbName1.TabIndex = 2;
			// 
			// lblName2
			// 
			this.lblName2.AutoSize = true;
			this.lblName2.Location = new System.Drawing.Point(12, 84);
			this.lblName2.Name = "lblName2";
			this.lblName2.TabIndex = 3;
			this.lblName2.Text = "Name of part 2";
			// 
			// txbName2
			// 
			this.txbName2.Location = new System.Drawing.Point(110, 81);
			this.txbName2.Name = "txbName2";
			this.txbName2.Size = new System.Drawing.Size(238, 20);
			this.txbName2.TabIndex = 4;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(186, 114);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(78, 24);
			this.btnOk.TabIndex = 5;
			this.btnOk.Text = "Split";
			this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(270, 114);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(78, 24);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// splitSaveTrack
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(360, 150);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.lblName1);
			this.Controls.Add(this.txbName1);
			this.Controls.Add(this.lblName2);
			this.Controls.Add(this.txbName2);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.Name = "splitSaveTrack";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Split track";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
