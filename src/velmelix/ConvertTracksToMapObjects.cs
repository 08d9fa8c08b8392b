/*
 * Lists every track of MainForm.TrackList, all ticked. OK turns each ticked track with enough
 * points into an active map object of the chosen type, with a red outline and a translucent blue
 * fill, then reloads the map objects once and reports how many were added.
 */
namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using ValteLor;

	/// <summary>
	/// Stores the ticked tracks as new map objects, as lines or as areas, and draws them.
	/// </summary>
	public partial class ConvertTracksToMapObjects : Form
	{
		public ConvertTracksToMapObjects()
		{
			InitializeComponent();
			foreach (Track track in MainForm.TrackList)
				clbTracks.Items.Add(track.Name, true);
		}

		void btnOk_Click(object sender, EventArgs e)
		{
			if (clbTracks.CheckedIndices.Count == 0)
			{
				infoBox.Display("No tracks selected", "Add map objects");
				return;
			}
			string type = rbnArea.Checked ? "area" : "line";
			int added = 0;
			foreach (int i in clbTracks.CheckedIndices)
			{
				// Item i was added from TrackList[i] in the constructor, so a checked index also
				// indexes the track list.
				Track track = MainForm.TrackList[i];
				// An area needs three corners, a line two points.
				if (track.Points.Count < (type == "area" ? 3 : 2)) continue;
				MapObject mo = new MapObject();
				mo.Type = type;
				mo.Name = track.Name;
				mo.Description = track.Description ?? "";
				// A new list, so later additions or removals on the track's points leave the map
				// object unchanged.
				mo.Points = new List<GMap.NET.PointLatLng>(track.Points);
				mo.LineColor = general.makeHtmlFromColor(Color.Red, false);
				mo.LineWidth = 3;
				mo.FillColor = general.makeHtmlFromColor(Color.FromArgb(64, Color.Blue), true);
				mo.CenterPosition = OsmData.Middle(mo.Points);
				mo.Active = true;
				mo.UniqueId = GeoRoute.GetRandomNumber();
				mapObjectsManage.addObject(mo);
				added++;
			}
			mapObjectsManage.LoadMapObjects(false);
			// Skipped tracks show in the count: as lines, three ticked tracks with one holding a
			// single point give "2 of 3".
			Toast.Show(added + " of " + clbTracks.CheckedIndices.Count + " tracks added as map objects", 3000);
			DialogResult = DialogResult.OK;
			Close();
		}

		void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
