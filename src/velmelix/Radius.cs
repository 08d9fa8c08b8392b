/*
 * Purpose: the radius circle round an anchor point; afterwards MainForm draws the line from the anchor to the
 *          map centre, and with MapCenterUse 1 or 2 route marker A or B follows the map centre
 */

namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;
	using GMap.NET;
	using GMap.NET.WindowsForms;
	using ValteLor;

	public partial class Radius : Form
	{
		int anchorGroupId;
		PointLatLng position;

		/// <summary>p_anchorGroupId is the present anchor's (0: none), p_radius in MainForm.LengthUnit (km or mi).</summary>
		public Radius(int p_anchorGroupId, PointLatLng p_position, double p_radius)
		{
			InitializeComponent();
			anchorGroupId = p_anchorGroupId;
			position = p_position;
			lblCentre.Text = "Centre  " + p_position.Lat.ToString("0.00000") + ", " + p_position.Lng.ToString("0.00000");
			lblUnit.Text = MainForm.LengthUnit == "imperial" ? "mi" : "km";
			numRadius.Value = Math.Min(numRadius.Maximum, Math.Max(numRadius.Minimum, (decimal)Math.Round(p_radius, 2)));
			pxbColour.BackColor = MainForm.AnchorColor;
			cmbMapCentre.SelectedIndex = MainForm.MapCenterUse;
			btnRemove.Enabled = anchorGroupId != 0;
		}

		/// <summary>A closed ring of 73 points p_metres round p_centre.</summary>
		public static List<PointLatLng> Circle(PointLatLng p_centre, double p_metres)
		{
			List<PointLatLng> points = new List<PointLatLng>();
			for (int deg = 0; deg <= 360; deg += 5)
				points.Add(geoTools.GeoOffset(p_centre, p_metres, deg));
			return points;
		}

		/// <summary>Takes the anchor's circle and direction line off the map.</summary>
		static void RemoveAnchor(int p_groupId)
		{
			foreach (GMapPolygon c in MainForm.ovlMapMarkers.Polygons.Where(p => p.Tag is int && (int)p.Tag == p_groupId).ToList())
				MainForm.ovlMapMarkers.Polygons.Remove(c);
			foreach (GMapRoute r in MainForm.ovlMapMarkers.Routes.Where(r => ((GeoRoute)r).GroupId == p_groupId).ToList())
				MainForm.ovlMapMarkers.Routes.Remove(r);
		}

		void BtnOkClick(object sender, EventArgs e)
		{
			if (anchorGroupId == 0)
				anchorGroupId = GeoRoute.GetRandomNumber();
			RemoveAnchor(anchorGroupId);
			double metres = (double)numRadius.Value * (MainForm.LengthUnit == "imperial" ? 1609.344 : 1000);
			GMapPolygon circle = new GeoSurface(Circle(position, metres), "Radius circle", "");
			circle.Stroke = new Pen(pxbColour.BackColor, 2f);
			circle.Fill = new SolidBrush(Color.FromArgb(24, pxbColour.BackColor));
			circle.Tag = anchorGroupId;
			MainForm.ovlMapMarkers.Polygons.Add(circle);
			MainForm.AnchorGroupId = anchorGroupId;
			MainForm.AnchorPosition = position;
			MainForm.AnchorColor = pxbColour.BackColor;
			MainForm.MapCenterUse = cmbMapCentre.SelectedIndex;
			Finish();
		}

		void BtnRemoveClick(object sender, EventArgs e)
		{
			RemoveAnchor(anchorGroupId);
			MainForm.AnchorGroupId = 0;
			MainForm.AnchorPosition = PointLatLng.Empty;
			MainForm.MapCenterUse = 0;
			Finish();
		}

		void Finish()
		{
			if (MainForm.ovlMapMarkers.Control != null)
				MainForm.ovlMapMarkers.Control.Invalidate();
			DialogResult = DialogResult.OK;
			Close();
		}

		void PxbColourClick(object sender, EventArgs e)
		{
			RoColourPicker picker = new RoColourPicker(pxbColour.BackColor, true, false);
			picker.ShowDialog();
			pxbColour.BackColor = picker.NewFinalColor;
		}

		void BtnCancelClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
