namespace velmelix
{
	partial class glueRelationWays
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
			this.lstRelations = new System.Windows.Forms.ListBox();
			this.lblResult = new System.Windows.Forms.Label();
			this.btnGlue = new QuaneLio.FendaBex();
			this.btnClose = new QuaneLio.FendaBex();
			this.SuspendLayout();
			// 
			// lstRelations
			// 
			this.lstRelations.FormattingEnabled = true;
			this.lstRelations.Location = new System.Drawing.Point(8, 8);
			this.lstRelations.Name = "lstRelations";
			this.lstRelations.Size = new System.Drawing.Size(260, 108);
			this.lstRelations.TabIndex = 0;
			this.lstRelations.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.lstRelations_Format);
			// 
			// lblResult
			// 
			this.lblResult.Location = new System.Drawing.Point(8, 122);
			this.lblResult.Name = "lblResult";
			this.lblResult.Size = new System.Drawing.Size(260, 32);
			// 
			// btnGlue
			// 
			this.btnGlue.Location = new System.Drawing.Point(8, 160);
			this.btnGlue.Name = "btnGlue";
			this.btnGlue.Size = new System.Drawing.Size(90, 24);
			this.btnGlue.TabIndex = 1;
			this.btnGlue.Text = "Glue ways";
			this.btnGlue.Click += new System.EventHandler(this.btnGlue_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(202, 160);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(66, 24);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// glueRelationWays
			// 
			this.ClientSize = new System.Drawing.Size(276, 192);
			this.Controls.Add(this.lstRelations);
			this.Controls.Add(this.lblResult);
			this.Controls.Add(this.btnGlue);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "glueRelationWays";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Glue relation ways";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ListBox lstRelations;
		private System.Windows.Forms.Label lblResult;
		private QuaneLio.FendaBex btnGlue;
		private QuaneLio.FendaBex btnClose;
	}
}
