namespace velmelix
{
	partial class trackInfo
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TextBox txbFacts;
		private System.Windows.Forms.Button btnOk;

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
			this.txbFacts = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txbFacts
			// 
			this.txbFacts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txbFacts.BackColor = System.Drawing.Color.White;
			this.txbFacts.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 8.25F);
			this.txbFacts.Location = new System.Drawing.Point(12, 12);
			this.txbFacts.Multiline = true;
			this.txbFacts.Name = "txbFacts";
			this.txbFacts.ReadOnly = true;
			this.txbFacts.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txbFacts.Size = new System.Drawing.Size(336, 196);
			this.txbFacts.TabIndex = 0;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(270, 216);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(78, 24);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
			// 
			// trackInfo
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnOk;
			this.ClientSize = new System.Drawing.Size(360, 250);
			this.Controls.Add(this.txbFacts);
			this.Controls.Add(this.btnOk);
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.Name = "trackInfo";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Track info";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
