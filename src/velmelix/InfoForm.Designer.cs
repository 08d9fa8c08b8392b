namespace velmelix
{
	partial class InfoForm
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
			this.rtbInfo = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// rtbInfo
			// 
			this.rtbInfo.BackColor = System.Drawing.Color.White;
			this.rtbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbInfo.Name = "rtbInfo";
			this.rtbInfo.ReadOnly = true;
			this.rtbInfo.TabIndex = 0;
			// 
			// InfoForm
			// 
			this.ClientSize = new System.Drawing.Size(440, 240);
			this.Controls.Add(this.rtbInfo);
			this.Name = "InfoForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Info";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.RichTextBox rtbInfo;
	}
}
