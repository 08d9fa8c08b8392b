namespace velmelix
{
	using System;
	using System.Data;
	using System.Data.SQLite;
	using System.Globalization;
	using System.Windows.Forms;
	using GMap.NET;
	using ValteLor;

	/// <summary>
	/// The weather report: for each favourite marked for it (fa_weather = 1) the latest
	/// observation of the nearest weather station (GeoNames). Without such favourites the form
	/// says how to choose them and is disposed before it is shown.
	/// </summary>
	public partial class weatherview : Form
	{
		public weatherview()
		{
			InitializeComponent();
			DataTable dt = new DataTable();
			SQLiteDataAdapter da = new SQLiteDataAdapter("SELECT fa_name, fa_latitude, fa_longitude FROM favourites WHERE fa_weather = @weather ORDER BY fa_name COLLATE NOCASE;", db_manage.cnSettings);
			da.SelectCommand.Parameters.AddWithValue("@weather", 1);
			da.Fill(dt);
			if (dt.Rows.Count == 0)
			{
				infoBox.Display("No favourites are in the weather report yet.\nChoose them in Favourites > Edit weather report locations.", "No weather report");
				Dispose();
				return;
			}
			foreach (DataRow dr in dt.Rows)
			{
				PointLatLng pos = new PointLatLng(Convert.ToDouble(dr["fa_latitude"], CultureInfo.InvariantCulture), Convert.ToDouble(dr["fa_longitude"], CultureInfo.InvariantCulture));
				ListViewItem item;
				try
				{
					item = weather.observationItem(dr["fa_name"].ToString(), weather.askGeoNames("findNearByWeatherJSON?lat=" + general.MakeWebStringFromDouble(pos.Lat)
						+ "&lng=" + general.MakeWebStringFromDouble(pos.Lng))["weatherObservation"], pos);
				}
				catch (Exception ex)
				{
					// The place stays in the list with the reason in the station column.
					item = new ListViewItem(new string[] { dr["fa_name"].ToString(), ex.Message });
				}
				lvwReport.Items.Add(item);
			}
		}

		void BtnCloseClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
