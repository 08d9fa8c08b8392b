namespace velmelix
{
	partial class SaveHybridRoute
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

		private QuaneLio.FendaBex CreateButton(string name, string text, int x, int y, int width, System.EventHandler click)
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
			button.Size = new System.Drawing.Size(width, 23);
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

		private System.Windows.Forms.TextBox CreateTextBox(string name, int y, int width)
		{
			System.Windows.Forms.TextBox textBox = new System.Windows.Forms.TextBox();
			textBox.Location = new System.Drawing.Point(90, y);
			textBox.Name = name;
			textBox.Size = new System.Drawing.Size(width, 20);
			return textBox;
		}

		private void InitializeComponent()
		{
			this.lblInfo = new System.Windows.Forms.Label();
			this.txbName = CreateTextBox("txbName", 40, 318);
			this.txbDescription = CreateTextBox("txbDescription", 68, 318);
			this.txbFile = CreateTextBox("txbFile", 96, 280);
			this.btnSelectFile = CreateButton("btnSelectFile", "...", 376, 95, 32, new System.EventHandler(this.BtnSelectFileClick));
			this.btnSave = CreateButton("btnSave", "Save", 242, 134, 80, new System.EventHandler(this.BtnSaveClick));
			this.btnCancel = CreateButton("btnCancel", "Cancel", 328, 134, 80, new System.EventHandler(this.BtnCancelClick));
			this.SuspendLayout();
			this.lblInfo.AutoSize = true;
			this.lblInfo.Location = new System.Drawing.Point(12, 12);
			this.lblInfo.Name = "lblInfo";
			this.AcceptButton = this.btnSave;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(420, 169);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(CreateLabel("Route name", 40));
			this.Controls.Add(this.txbName);
			this.Controls.Add(CreateLabel("Description", 68));
			this.Controls.Add(this.txbDescription);
			this.Controls.Add(CreateLabel("File", 96));
			this.Controls.Add(this.txbFile);
			this.Controls.Add(this.btnSelectFile);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SaveHybridRoute";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Save hybrid route";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.TextBox txbName;
		private System.Windows.Forms.TextBox txbDescription;
		private System.Windows.Forms.TextBox txbFile;
		private QuaneLio.FendaBex btnSelectFile;
		private QuaneLio.FendaBex btnSave;
		private QuaneLio.FendaBex btnCancel;
	}
}
