/*
 * Lists every favourite by name, ticked when its stored fa_weather is 1. OK compares each tick
 * with the flag loaded at start and updates only the rows that differ. It opens cnVelmelix if
 * needed and closes it when the updates are done.
 */
namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.SQLite;
	using System.Windows.Forms;

	/// <summary>
	/// Chooses the favourites of the weather report: a ticked favourite gets fa_weather = 1, an
	/// unticked one 0. Only changed rows are written, on OK.
	/// </summary>
	public partial class editWeatherList : Form
	{
		/// <summary>
		/// This list and wasInReport are parallel to the list items: entry i belongs to item i.
		/// </summary>
		readonly List<int> ids = new List<int>();
		readonly List<bool> wasInReport = new List<bool>();

		public editWeatherList()
		{
			InitializeComponent();
			DataTable dt = new DataTable();
			new SQLiteDataAdapter("SELECT fa_id, fa_name, fa_weather FROM favourites ORDER BY fa_name COLLATE NOCASE;", db_manage.cnSettings).Fill(dt);
			foreach (DataRow dr in dt.Rows)
			{
				// A null fa_weather counts as not in the report.
				bool inReport = dr["fa_weather"] != DBNull.Value && Convert.ToInt32(dr["fa_weather"]) == 1;
				ids.Add(Convert.ToInt32(dr["fa_id"]));
				wasInReport.Add(inReport);
				clbFavourites.Items.Add(dr["fa_name"].ToString(), inReport);
			}
		}

		void BtnOkClick(object sender, EventArgs e)
		{
			SQLiteCommand cmd = new SQLiteCommand("UPDATE favourites SET fa_weather = @weather WHERE fa_id = @id;", db_manage.cnVelmelix);
			if (db_manage.cnVelmelix.State != ConnectionState.Open) db_manage.cnVelmelix.Open();
			for (int i = 0; i < ids.Count; i++)
			{
				bool inReport = clbFavourites.GetItemChecked(i);
				// Unchanged items are skipped; for example, a favourite that was at 1 and is still
				// ticked is not written.
				if (inReport == wasInReport[i]) continue;
				// One command object is reused for every row, so each row's parameters are cleared
				// and added again.
				cmd.Parameters.Clear();
				cmd.Parameters.AddWithValue("@weather", inReport ? 1 : 0);
				cmd.Parameters.AddWithValue("@id", ids[i]);
				cmd.ExecuteNonQuery();
			}
			db_manage.cnVelmelix.Close();
			DialogResult = DialogResult.OK;
			Close();
		}

		void BtnCancelClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
