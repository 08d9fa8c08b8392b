namespace velmelix
{
	partial class selectHybridRoute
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

		private QuaneLio.FendaBex CreateButton(string name, string text, int x, System.EventHandler click)
		{
			QuaneLio.FendaBex button = new QuaneLio.FendaBex();
			button.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			button.BorderColor = System.Drawing.Color.FromArgb(80, 100, 120);
			button.BorderWidth = 2;
			button.CornerRadius = 5;
			button.ForeColor = System.Drawing.Color.White;
			button.MouseOverBackColor = System.Drawing.Color.FromArgb(100, 120, 160);
			button.MouseOverForeColor = System.Drawing.Color.White;
			button.Style = QuaneLio.FendaBex.Styles.RoundedCorners;
			button.Location = new System.Drawing.Point(x, 98);
			button.Name = name;
			button.Size = new System.Drawing.Size(80, 23);
			button.Text = text;
			button.UseVisualStyleBackColor = false;
			button.Click += click;
			return button;
		}

		private System.Windows.Forms.RadioButton CreateRadioButton(string name, int y)
		{
			System.Windows.Forms.RadioButton radioButton = new System.Windows.Forms.RadioButton();
			radioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			radioButton.Location = new System.Drawing.Point(20, y);
			radioButton.Name = name;
			radioButton.Size = new System.Drawing.Size(250, 22);
			radioButton.CheckedChanged += new System.EventHandler(this.RbnRouteCheckedChanged);
			return radioButton;
		}

		private void InitializeComponent()
		{
			this.lblQuestion = new System.Windows.Forms.Label();
			this.rbnMapquest = CreateRadioButton("rbnMapquest", 38);
			this.rbnGoogle = CreateRadioButton("rbnGoogle", 62);
			this.btnOk = CreateButton("btnOk", "OK", 104, new System.EventHandler(this.BtnOkClick));
			this.btnCancel = CreateButton("btnCancel", "Cancel", 190, new System.EventHandler(this.BtnCancelClick));
			this.SuspendLayout();
			this.lblQuestion.AutoSize = true;
			this.lblQuestion.Location = new System.Drawing.Point(12, 12);
			this.lblQuestion.Name = "lblQuestion";
			this.lblQuestion.Text = "Which route do you want for this segment?";
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(282, 133);
			this.Controls.Add(this.lblQuestion);
			this.Controls.Add(this.rbnMapquest);
			this.Controls.Add(this.rbnGoogle);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "selectHybridRoute";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Select route";
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblQuestion;
		private System.Windows.Forms.RadioButton rbnMapquest;
		private System.Windows.Forms.RadioButton rbnGoogle;
		private QuaneLio.FendaBex btnOk;
		private QuaneLio.FendaBex btnCancel;
	}
}
