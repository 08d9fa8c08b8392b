namespace velmelix
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Windows.Forms;
	using GMap.NET;
	using ValteLor;

	/// <summary>
	/// Saves or prints a picture (a Street Pics view or the map) with a caption below it: the
	/// address, the position, the date and the source given. The caption can be edited or left off.
	/// The file goes to the images folder unless another path is typed; .png saves PNG, else JPEG.
	/// </summary>
	public partial class streetviewSavePicture : Form
	{
		readonly Bitmap picture;

		public streetviewSavePicture(Bitmap p_picture, string p_address, PointLatLng p_position, string p_source)
		{
			InitializeComponent();
			picture = p_picture;
			pxbPicture.Image = picture;
			string caption = p_address == "" ? "" : p_address + Environment.NewLine;
			caption += general.PointLatLonString(new PointLatLng(Math.Round(p_position.Lat, 6), Math.Round(p_position.Lng, 6)), ", ")
				+ "   " + DateTime.Now.ToString("yyyy-MM-dd HH:mm");
			if (p_source != "") caption += "   " + p_source;
			txbCaption.Text = caption;
			string folder = MainForm.imagesFolder == "" ? Program.DocumentsFolder : MainForm.imagesFolder;
			txbFile.Text = Path.Combine(folder, "velmelix_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".jpg");
		}

		/// <summary>
		/// The picture with the caption in a white band below it, or the picture alone.
		/// </summary>
		Bitmap captioned()
		{
			if (!chkCaption.Checked || txbCaption.Text.Trim() == "") return new Bitmap(picture);
			using (Font font = new Font(FontFamily.GenericSansSerif, 10f))
			{
				Size text = TextRenderer.MeasureText(txbCaption.Text.Trim(), font, new Size(picture.Width - 12, 0), TextFormatFlags.WordBreak);
				Bitmap result = new Bitmap(picture.Width, picture.Height + text.Height + 12);
				using (Graphics g = Graphics.FromImage(result))
				{
					g.Clear(Color.White);
					g.DrawImage(picture, 0, 0, picture.Width, picture.Height);
					g.DrawString(txbCaption.Text.Trim(), font, Brushes.Black, new RectangleF(6, picture.Height + 6, picture.Width - 12, text.Height + 6));
				}
				return result;
			}
		}

		void BtnSaveClick(object sender, EventArgs e)
		{
			string file = txbFile.Text.Trim();
			if (file == "") return;
			if (File.Exists(file) && infoBox.Display("The file " + file + " exists.\nDo you want to replace it?", "Save picture", "Yes", "No") != DialogResult.Yes) return;
			try
			{
				using (Bitmap result = captioned())
				{
					result.Save(file, Path.GetExtension(file).ToLowerInvariant() == ".png" ? ImageFormat.Png : ImageFormat.Jpeg);
				}
			}
			catch (Exception ex)
			{
				infoBox.Display("Cannot save the picture:\n" + ex.Message, "Save picture");
				return;
			}
			Toast.Show("Picture saved", 1500);
			DialogResult = DialogResult.OK;
			Close();
		}

		void BtnPrintClick(object sender, EventArgs e)
		{
			using (Bitmap result = captioned())
			{
				// Orientation 3: whichever fits the picture; half-inch margins.
				general.printPictureWithPreview(result, 3, 50, 50, 50, 50);
			}
		}

		void BtnCancelClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
