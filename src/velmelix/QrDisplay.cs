namespace velmelix
{
	using System;
	using System.Globalization;
	using System.Windows.Forms;
	using GMap.NET;
	using QRCoder;

	/// <summary>
	/// Shows a QR code of a position as a geo: URI (RFC 5870), which phone map apps open at that
	/// point. Coordinates to 6 decimals, about 0.1 m.
	/// </summary>
	public partial class QrDisplay : Form
	{
		public QrDisplay(PointLatLng p_position)
		{
			InitializeComponent();
			PayloadGenerator.Geolocation geo = new PayloadGenerator.Geolocation(p_position.Lat.ToString("0.######", CultureInfo.InvariantCulture),
				p_position.Lng.ToString("0.######", CultureInfo.InvariantCulture), PayloadGenerator.Geolocation.GeolocationEncoding.GEO);
			lblText.Text = geo.ToString();
			using (QRCodeGenerator generator = new QRCodeGenerator())
			using (QRCodeData data = generator.CreateQrCode(geo.ToString(), QRCodeGenerator.ECCLevel.M))
			using (QRCode code = new QRCode(data))
			{
				pxbQrCode.Image = code.GetGraphic(6);
			}
		}

		void BtnCopyClick(object sender, EventArgs e)
		{
			Clipboard.SetImage(pxbQrCode.Image);
		}

		void BtnCloseClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
