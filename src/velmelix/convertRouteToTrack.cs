/*
 * Purpose: convert route to Track
 */

namespace velmelix
{

	using System;
	using System.Windows.Forms;
	using ValteLor;
	using GMap.NET;
	using GMap.NET.WindowsForms;
	using GMap.NET.WindowsForms.Markers;
	using System.Collections.Generic;

	public partial class convertRouteToTrack : Form
	{
		bool showTrack;
		/// <summary>
		/// InitializeComponent must run before fillCombo, because the combo box does not exist
		/// until then; selecting the first item inside fillCombo fires SelectedIndexChanged, which
		/// fills the name box with that route's label as the default track name.
		/// </summary>
		public convertRouteToTrack(bool p_showTrack)
		{
			InitializeComponent();
			showTrack = p_showTrack;
			this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
			fillCombo();
			chkShowGradients.Checked = MainForm.ShowGradients;
		}

		/// <summary>
		/// Lists only providers whose overlay holds a first route with a positive distance; for
		/// example, when only ORS has such a route, the list holds one entry and it is selected.
		/// The labels must match the switch cases in BtnOkClick.
		/// </summary>
		void fillCombo()
		{
			if (MainForm.ovlRouteMapQuest.Routes.Count > 0 && MainForm.ovlRouteMapQuest.Routes[0].Distance > 0) 
				cmbRoutes.Items.Add("MapQuest route");
			if (MainForm.ovlRouteMapQuestShortest.Routes.Count > 0 && MainForm.ovlRouteMapQuestShortest.Routes[0].Distance > 0) 
				cmbRoutes.Items.Add("MapQuest shortest route");
			if (MainForm.ovlRouteGoogle.Routes.Count > 0 && MainForm.ovlRouteGoogle.Routes[0].Distance > 0)
				cmbRoutes.Items.Add("Google route");
			if (MainForm.ovlRouteORS.Routes.Count > 0  && MainForm.ovlRouteORS.Routes[0].Distance > 0) 
				cmbRoutes.Items.Add("ORS route");
			if (cmbRoutes.Items.Count > 0) 
				cmbRoutes.SelectedItem=cmbRoutes.Items[0];
		}

		void BtnOkClick(object sender, EventArgs e)
		{
			if (cmbRoutes.SelectedItem == null) return;
			var routeName = cmbRoutes.SelectedItem.ToString();
			if (routeName == null || routeName == string.Empty) return;
			if (txbName.Text == string.Empty) {infoBox.Display("Please give this track a name", "No track name"); return;}
			GeoRoute geoRouteUsedForConversion = null;

			switch (routeName)
			{
				case "MapQuest route":geoRouteUsedForConversion = (GeoRoute)MainForm.ovlRouteMapQuest.Routes[0]; break;
				case "MapQuest shortest route":geoRouteUsedForConversion = (GeoRoute)MainForm.ovlRouteMapQuestShortest.Routes[0]; break;
				case "Google route":geoRouteUsedForConversion = (GeoRoute)MainForm.ovlRouteGoogle.Routes[0]; break;
				case "ORS route":geoRouteUsedForConversion = (GeoRoute)MainForm.ovlRouteORS.Routes[0]; break;
			 }
			
			//target positition in TrackList for the new track
			var newIndex = MainForm.TrackList.Count;
			//prepare TrackList entry
			try
			{
				// Returns null for a route with fewer than two points, in which case nothing is
				// added and the check below reports that no track was found.
				Track fillcurrentTrack = fillCurrentTrackWithRoute(geoRouteUsedForConversion, routeName, newIndex);
				if (fillcurrentTrack != null)
					if (fillcurrentTrack.Index == MainForm.TrackList.Count)
						MainForm.TrackList.Add(fillcurrentTrack);
						
					
				MainForm.workTrackIndex = newIndex;
				MainForm.ShowGradients = chkShowGradients.Checked;
				DialogResult = DialogResult.OK;
			}
			catch (Exception g)
			{
				infoBox.Display("Cannot convert route: " + g.Message);
			}
			// The bounds test comes first, so the short-circuit keeps the indexer from being
			// reached with an out-of-range index.
			if (newIndex >= MainForm.TrackList.Count || MainForm.TrackList[newIndex] == null) infoBox.Display("No track found");
			Close();
		}

		/// <summary>
		/// Copies each route point into a TrackPoint numbered by its position, so a three-point
		/// route yields sequence numbers 0, 1 and 2, with elevation 0 and empty time. The track
		/// length comes from the route's Distance rather than being recomputed.
		/// </summary>
		Track fillCurrentTrackWithRoute(GeoRoute p_route, string p_sourceRouteName, int p_newIndex)
		{
			List<TrackPoint> trackpoints = new List<TrackPoint> { };
			var pointCount = p_route.Points.Count;
			if (pointCount < 2) return null;
			//prepare target TrackList entry
			for (int i = 0; i < pointCount; i++)
			{
				TrackPoint tmpPt = new TrackPoint(PointLatLng.Empty, MakeGraphic.trackpoint("normal"));
				tmpPt.sequenceNr = i;
				tmpPt.trackIndex = p_newIndex;
				tmpPt.Position = new PointLatLng(p_route.Points[i].Lat, p_route.Points[i].Lng);
				tmpPt.elevation = 0;
				tmpPt.time = "";
				trackpoints.Add(tmpPt);
			}
			var track = new Track(trackpoints, txbName.Text, "", p_route.Distance);
			track.Index = p_newIndex;//pos in tracklist.
			return track;
		}

		
		void BtnCancelClick(object sender, EventArgs e)
		{
			Close();
		}
		
	void ChkElevationCheckedChanged(object sender, EventArgs e)
	{
		MainForm.updateElevation = chkElevation.Checked;
	}

	void CmbRoutesSelectedIndexChanged(object sender, EventArgs e)
	{
		// Overwrites any name the user typed with the newly selected route label.
		txbName.Text = cmbRoutes.Items[cmbRoutes.SelectedIndex].ToString();
	}
	}
}
