/*
 * Edits one picture record of a favourite in the favPictures table: it loads the stored file name,
 * description and rotation, shows the picture, and lets the user pick another file or turn it
 * right in 90-degree steps. The field picRotation is shared by loading, picking, turning and
 * saving, so the angle written on OK matches what is shown. OK inserts a new row when picId is 0
 * and otherwise updates that row.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Drawing.Imaging;
using ValteLor;

namespace velmelix {
	
	public partial class editPicture : Form {
		private int favId;
		/// <summary>
		/// 0 stands for a picture that has no row yet.
		/// </summary>
		private int picId;
		private Bitmap pic;
		private DataTable dtPicture;
		/// <summary>
		/// Clockwise angle, kept at 0, 90, 180 or 270.
		/// </summary>
		private int picRotation;
		
		public editPicture(int parFavId, int parPicId) {
			InitializeComponent();
			Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
			this.favId = parFavId;
			this.picId = parPicId;
			loadFromDb();
			// A new picture starts by opening the file picker at once.
			if (picId == 0) {
				PxbPictureClick(null, null);
			}
		}
		
		
		
		/// <summary>
		/// Only the first returned row is used, and the stored rotation turns the in-memory copy,
		/// never the file on disk.
		/// </summary>
		private void loadFromDb() {
			dtPicture = new DataTable();
			String sq = "SELECT fp_picture_file, fp_description, fp_rotate FROM favPictures WHERE fp_id IS "
				+ picId + ";";
			var cmd = new SQLiteDataAdapter(sq, db_manage.cnLookup);
			if (db_manage.cnLookup.State != ConnectionState.Open) db_manage.cnLookup.Open();
			cmd.Fill(dtPicture);
			db_manage.cnLookup.Close();
			if (dtPicture.Rows.Count > 0) {
				txbPictureFile.Text = dtPicture.Rows[0]["fp_picture_file"].ToString();
				txbDescription.Text = dtPicture.Rows[0]["fp_description"].ToString();
				using (Bitmap onDisk = new Bitmap(txbPictureFile.Text)) pic = new Bitmap(onDisk); // 32-bit copy: Mono aborts turning a shown 24-bit bitmap
				picRotation = Convert.ToInt32(dtPicture.Rows[0]["fp_rotate"]);
				rotatePic(picRotation);
				pxbPicture.BackgroundImage = pic;
			}
		}
		
		/// <summary>
		/// An angle outside 0, 90, 180 and 270 leaves the picture unturned. The size label is set
		/// after turning, so an 800 wide, 600 high picture at 90 shows Height=800, Width=600.
		/// </summary>
		private void rotatePic(int parRotateAngle) {
			switch (parRotateAngle) {
				case 90:	  
					pic.RotateFlip(RotateFlipType.Rotate90FlipNone);
					break;
				case 180:	  
					pic.RotateFlip(RotateFlipType.Rotate180FlipNone);
					break;
				case 270:	  
					pic.RotateFlip(RotateFlipType.Rotate270FlipNone);
					break;
				case 0:	  
					break; // no flip
			}
			lblSize.Text = "Height=" + pic.Height.ToString() + ",  Width=" + pic.Width.ToString() + " pix.";
		}
		
		void BtnCancelClick(object sender, EventArgs e) {
			Close();
		}
		
		void PxbPictureClick(object sender, EventArgs e) {
			var selectPictureDialog = new OpenFileDialog();
			selectPictureDialog.InitialDirectory = MainForm.imagesFolder;
			selectPictureDialog.Filter = "pictures|*.jpg;*.jpeg;*.png|all files|*.*";
			DialogResult pressedOk = selectPictureDialog.ShowDialog();
			// Cancelling the picker keeps the current picture, file name and rotation.
			if (pressedOk == DialogResult.OK)  {
				using (Bitmap onDisk = new Bitmap(selectPictureDialog.FileName)) pic = new Bitmap(onDisk); // 32-bit copy: Mono aborts turning a shown 24-bit bitmap
				txbPictureFile.Text = selectPictureDialog.FileName;
				picRotation = 0; // the new picture is shown unturned
				pxbPicture.BackgroundImage = pic;
				lblSize.Text = "Height=" + pic.Height.ToString() + ",  Width=" + pic.Width.ToString() + " pix.";
				// overrule MainForm.imagesFolder
				if (MainForm.UseLastImagesFolder) MainForm.imagesFolder = Path.GetDirectoryName(txbPictureFile.Text);
			}
		}
		
		void PxbRotateRightClick(object sender, EventArgs e) {
			if (pxbPicture.BackgroundImage == null) return;
			// The shown image is the same object as pic, so pic.Height and pic.Width below already
			// reflect the turn.
			pxbPicture.BackgroundImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
			pxbPicture.Refresh();
			lblSize.Text = "Height=" + pic.Height.ToString() + ",  Width=" + pic.Width.ToString() + " pix.";
			// Four clicks wrap around: 270 + 90 = 360, which is reset to 0.
			picRotation = picRotation + 90;
			if (picRotation == 360)	picRotation = 0;
		}
		
		void BtnOkClick(object sender, EventArgs e) {
			// Without a chosen file nothing is written and the form just closes.
			if (txbPictureFile.Text == String.Empty) {
				Close();
				return;
			}
			String sq;
			if (picId == 0)
				sq = "INSERT INTO favPictures (fp_fa_id, fp_picture_file, fp_description, fp_rotate) VALUES ("
					+ favId + " , @pictureFile, '"
					+ general.cvQuotesCsharpToSqlite(txbDescription.Text) + "', "
					+ picRotation + ");";
			else
				sq = "UPDATE favPictures SET fp_picture_file = @pictureFile, "
					+ "fp_description = '" + general.cvQuotesCsharpToSqlite(txbDescription.Text) + "', "
					+ "fp_rotate = " + picRotation
					+ " WHERE fp_id = " + picId + ";";
			var cmd = new SQLiteCommand(sq, db_manage.cnSettings);
			cmd.Parameters.AddWithValue("@pictureFile", txbPictureFile.Text);
			if (db_manage.cnSettings.State != ConnectionState.Open) db_manage.cnSettings.Open();
			cmd.ExecuteNonQuery();
			db_manage.cnSettings.Close();
			Close();
		}
	}
}
