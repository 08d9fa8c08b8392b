namespace velmelix
{
	partial class exportChoices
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
			this.lblQuestion = new System.Windows.Forms.Label();
			this.btnOverwrite = new QuaneLio.FendaBex();
			this.btnNewName = new QuaneLio.FendaBex();
			this.btnCancel = new QuaneLio.FendaBex();
			this.SuspendLayout();
			// 
			// lblQuestion
			// 
			this.lblQuestion.Location = new System.Drawing.Point(8, 8);
			this.lblQuestion.Name = "lblQuestion";
			this.lblQuestion.Size = new System.Drawing.Size(264, 40);
			// 
			// btnOverwrite
			// 
			this.btnOverwrite.Location = new System.Drawing.Point(8, 56);
			this.btnOverwrite.Name = "btnOverwrite";
			this.btnOverwrite.Size = new System.Drawing.Size(84, 24);
			this.btnOverwrite.TabIndex = 0;
			this.btnOverwrite.Text = "Overwrite";
			this.btnOverwrite.Click += new System.EventHandler(this.btnOverwrite_Click);
			// 
			// btnNewName
			// 
			this.btnNewName.Location = new System.Drawing.Point(98, 56);
			this.btnNewName.Name = "btnNewName";
			this.btnNewName.Size = new System.Drawing.Size(84, 24);
			this.btnNewName.TabIndex = 1;
			this.btnNewName.Text = "New name";
			this.btnNewName.Click += new System.EventHandler(this.btnNewName_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(188, 56);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(84, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// exportChoices
			// 
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(280, 88);
			this.Controls.Add(this.lblQuestion);
			this.Controls.Add(this.btnOverwrite);
			this.Controls.Add(this.btnNewName);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "exportChoices";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "File exists";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label lblQuestion;
		private QuaneLio.FendaBex btnOverwrite;
		private QuaneLio.FendaBex btnNewName;
		private QuaneLio.FendaBex btnCancel;
	}
}
