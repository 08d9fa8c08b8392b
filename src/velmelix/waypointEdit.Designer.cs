namespace velmelix
{
	partial class waypointEdit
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

		private QuaneLio.FendaBex CreateButton(string name, string text, int x, int y, System.EventHandler click)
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
			button.Location = new System.Drawing.Point(x, y);
			button.Name = name;
			button.Size = new System.Drawing.Size(80, 23);
			button.Text = text;
			button.UseVisualStyleBackColor = false;
			button.Click += click;
			return button;
		}

		private System.Windows.Forms.Label CreateLabel(string text, int y)
		{
			System.Windows.Forms.Label label = new System.Windows.Forms.Label();
			label.AutoSize = true;
			label.Location = new System.Drawing.Point(12, y + 3);
			label.Text = text;
			return label;
		}

		private System.Windows.Forms.TextBox CreateTextBox(string name, int y, int height)
		{
			System.Windows.Forms.TextBox textBox = new System.Windows.Forms.TextBox();
			textBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			textBox.Location = new System.Drawing.Point(90, y);
			textBox.Multiline = height > 20;
			textBox.Name = name;
			textBox.Size = new System.Drawing.Size(260, height);
			return textBox;
		}

		private void InitializeComponent()
		{
			this.lblNumber = new System.Windows.Forms.Label();
			this.lblPosition = new System.Windows.Forms.Label();
			this.txbName = CreateTextBox("txbName", 40, 20);
			this.txbAddress = CreateTextBox("txbAddress", 68, 20);
			this.txbDescription = CreateTextBox("txbDescription", 96, 60);
			this.btnOk = CreateButton("btnOk", "OK", 180, 168, new System.EventHandler(this.BtnOkClick));
			this.btnCancel = CreateButton("btnCancel", "Cancel", 270, 168, new System.EventHandler(this.BtnCancelClick));
			this.SuspendLayout();
			this.lblNumber.AutoSize = true;
			this.lblNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblNumber.Location = new System.Drawing.Point(12, 12);
			this.lblNumber.Name = "lblNumber";
			this.lblPosition.AutoSize = true;
			this.lblPosition.Location = new System.Drawing.Point(150, 12);
			this.lblPosition.Name = "lblPosition";
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(362, 203);
			this.Controls.Add(this.lblNumber);
			this.Controls.Add(this.lblPosition);
			this.Controls.Add(CreateLabel("Name", 40));
			this.Controls.Add(this.txbName);
			this.Controls.Add(CreateLabel("Address", 68));
			this.Controls.Add(this.txbAddress);
			this.Controls.Add(CreateLabel("Description", 96));
			this.Controls.Add(this.txbDescription);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "waypointEdit";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit waypoint";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblNumber;
		private System.Windows.Forms.Label lblPosition;
		private System.Windows.Forms.TextBox txbName;
		private System.Windows.Forms.TextBox txbAddress;
		private System.Windows.Forms.TextBox txbDescription;
		private QuaneLio.FendaBex btnOk;
		private QuaneLio.FendaBex btnCancel;
	}
}
