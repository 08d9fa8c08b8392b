namespace velmelix
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using ValteLor;

	/// <summary>
	/// The pictures of one favourite (favPictures), each shown turned by its fp_rotate. Add and
	/// Edit open editPicture. A favourite without pictures goes straight to adding one; when none
	/// is added then, the form is disposed before it is shown.
	/// </summary>
	public partial class showPictures : Form
	{
		int favId;
		DataTable dtPics;

		public showPictures(int p_groupId)
		{
			InitializeComponent();
			favId = p_groupId;
			Text = "Pictures of " + db_manage.getFavName(favId.ToString());
			fillList(0);
			if (dtPics.Rows.Count == 0)
			{
				BtnAddClick(null, null);
				if (dtPics.Rows.Count == 0) Dispose();
			}
		}

		void fillList(int p_selectId)
		{
			dtPics = editCategories.query("SELECT fp_id, fp_picture_file, fp_description, fp_rotate FROM favPictures WHERE fp_fa_id = @p0 ORDER BY fp_id;", favId);
			lstPictures.Items.Clear();
			foreach (DataRow dr in dtPics.Rows)
			{
				string description = dr["fp_description"].ToString();
				lstPictures.Items.Add(description != string.Empty ? description : Path.GetFileName(dr["fp_picture_file"].ToString()));
				if (Convert.ToInt32(dr["fp_id"]) == p_selectId) lstPictures.SelectedIndex = lstPictures.Items.Count - 1;
			}
			if (lstPictures.SelectedIndex < 0 && lstPictures.Items.Count > 0) lstPictures.SelectedIndex = lstPictures.Items.Count - 1;
			if (lstPictures.Items.Count == 0) { pxbPicture.Image = null; lblDescription.Text = ""; }
		}

		void LstPicturesSelectedIndexChanged(object sender, EventArgs e)
		{
			if (lstPictures.SelectedIndex < 0) return;
			DataRow dr = dtPics.Rows[lstPictures.SelectedIndex];
			string file = dr["fp_picture_file"].ToString();
			lblDescription.Text = dr["fp_description"].ToString();
			if (pxbPicture.Image != null) pxbPicture.Image.Dispose();
			pxbPicture.Image = null;
			if (!File.Exists(file)) { lblDescription.Text = "File not found: " + file; return; }
			// A copy, so that the file is not kept open.
			Bitmap pic;
			using (Bitmap onDisk = new Bitmap(file)) pic = new Bitmap(onDisk);
			switch (Convert.ToInt32(dr["fp_rotate"]))
			{
				case 90: pic.RotateFlip(RotateFlipType.Rotate90FlipNone); break;
				case 180: pic.RotateFlip(RotateFlipType.Rotate180FlipNone); break;
				case 270: pic.RotateFlip(RotateFlipType.Rotate270FlipNone); break;
			}
			pxbPicture.Image = pic;
		}

		void BtnAddClick(object sender, EventArgs e)
		{
			editPicture ep = new editPicture(favId, 0);
			ep.ShowDialog();
			fillList(0);
		}

		void BtnEditClick(object sender, EventArgs e)
		{
			if (lstPictures.SelectedIndex < 0) return;
			int picId = Convert.ToInt32(dtPics.Rows[lstPictures.SelectedIndex]["fp_id"]);
			editPicture ep = new editPicture(favId, picId);
			ep.ShowDialog();
			fillList(picId);
		}

		// Only the database row goes; the picture file stays where it is.
		void BtnDeleteClick(object sender, EventArgs e)
		{
			if (lstPictures.SelectedIndex < 0) return;
			if (infoBox.Display("Remove this picture from the favourite?", "Remove picture", "Yes", "No", 2) != DialogResult.Yes) return;
			editCategories.scalar("DELETE FROM favPictures WHERE fp_id = @p0;", dtPics.Rows[lstPictures.SelectedIndex]["fp_id"]);
			fillList(0);
		}

		void BtnCloseClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
