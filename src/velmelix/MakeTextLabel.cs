namespace velmelix
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Windows.Forms;
	using ValteLor;

	/// <summary>
	/// Makes a text label (a framed text in two colours) and stores it as PNG in the favourites
	/// folder's "labels" folder, as the map icon of a category. Choosing a category puts its name in
	/// the text.
	/// </summary>
	public partial class MakeTextLabel : Form
	{
		DataTable dtCats;

		public MakeTextLabel(string p_text)
		{
			InitializeComponent();
			pnlTextColor.BackColor = Color.White;
			pnlBackColor.BackColor = Color.RoyalBlue;
			dtCats = editCategories.readCategories();
			foreach (DataRow dr in dtCats.Rows) cmbCategory.Items.Add(dr["ca_name"].ToString());
			if (cmbCategory.Items.Count > 0) cmbCategory.SelectedIndex = 0;
			txbText.Text = p_text;
			drawPreview(null, null);
		}

		/// <summary>
		/// The label's anchor (bottom centre) is its map position.
		/// </summary>
		public static Bitmap makeLabel(string p_text, float p_size, Color p_textColor, Color p_backColor)
		{
			using (Font font = new Font("Arial", p_size, FontStyle.Bold, GraphicsUnit.Point))
			{
				Size textSize = TextRenderer.MeasureText(p_text == string.Empty ? " " : p_text, font);
				Bitmap bmp = new Bitmap(textSize.Width + 8, textSize.Height + 6);
				using (Graphics g = Graphics.FromImage(bmp))
				using (GraphicsPath path = new GraphicsPath())
				{
					g.SmoothingMode = SmoothingMode.AntiAlias;
					int r = 6, w = bmp.Width - 1, h = bmp.Height - 1;
					path.AddArc(0, 0, r, r, 180, 90);
					path.AddArc(w - r, 0, r, r, 270, 90);
					path.AddArc(w - r, h - r, r, r, 0, 90);
					path.AddArc(0, h - r, r, r, 90, 90);
					path.CloseFigure();
					using (Brush back = new SolidBrush(p_backColor)) g.FillPath(back, path);
					using (Pen frame = new Pen(p_textColor)) g.DrawPath(frame, path);
					TextRenderer.DrawText(g, p_text, font, new Rectangle(0, 0, bmp.Width, bmp.Height), p_textColor, p_backColor,
						TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
				}
				bmp.Tag = new Point(-bmp.Width / 2, -bmp.Height);
				return bmp;
			}
		}

		void drawPreview(object sender, EventArgs e)
		{
			if (pxbPreview.Image != null) pxbPreview.Image.Dispose();
			pxbPreview.Image = makeLabel(txbText.Text, (float)nudSize.Value, pnlTextColor.BackColor, pnlBackColor.BackColor);
		}

		void PnlColorClick(object sender, EventArgs e)
		{
			Panel pnl = (Panel)sender;
			RoColourPicker picker = new RoColourPicker(pnl.BackColor, true, MainForm.ShowHowToTips);
			if (picker.ShowDialog() == DialogResult.OK) pnl.BackColor = picker.NewFinalColor;
			drawPreview(null, null);
		}

		void CmbCategorySelectedIndexChanged(object sender, EventArgs e)
		{
			txbText.Text = cmbCategory.Text;
		}

		void BtnSaveClick(object sender, EventArgs e)
		{
			if (cmbCategory.SelectedIndex < 0) { lblResult.Text = "Please make a category first"; return; }
			if (txbText.Text.Trim() == string.Empty) { lblResult.Text = "Please type the text of the label"; return; }
			DataRow dr = dtCats.Rows[cmbCategory.SelectedIndex];
			// The picture is written and read by GDI+, which takes no backslashes for folders on Mono.
			string folder = Path.GetFullPath(Path.Combine(MainForm.favouritesFolder, "labels")).Replace('\\', Path.DirectorySeparatorChar);
			Directory.CreateDirectory(folder);
			// A new file each time: the map may still hold the last one open.
			string file = general.nonExistentFilename(Path.Combine(folder, "label" + dr["ca_id"] + ".png"));
			using (Bitmap bmp = makeLabel(txbText.Text.Trim(), (float)nudSize.Value, pnlTextColor.BackColor, pnlBackColor.BackColor))
				bmp.Save(file, ImageFormat.Png);
			editCategories.scalar("UPDATE categories SET ca_icon_filename = @p0 WHERE ca_id = @p1;", file, dr["ca_id"]);
			db_manage.readFavourites(1, 0, -1);
			lblResult.Text = "Icon of '" + dr["ca_name"] + "' saved";
		}

		void BtnCloseClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
