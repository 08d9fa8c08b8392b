/*
 * Writes the current hybrid route to a GPX file chosen in this dialog. The constructor fills in
 * the summary, name, description and file path from MainForm.HrMain. The file button only changes
 * the path. Save checks for an empty route and an existing file before writeGpx builds the XML.
 * The route's Name is set only after the file is written, so a failed or cancelled save leaves the
 * route unchanged.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ValteLor;

namespace velmelix
{
	/// <summary>
	/// Saves the hybrid route (MainForm.HrMain) as a GPX file that importHybridRoute1 reads back:
	/// the waypoints as wpt (typed "JHR wpt", which marks the file as a hybrid route), then one rte
	/// with the route's name and description holding an rteseg per segment, typed "automatic" or
	/// "manual", with its rtept points.
	/// </summary>
	public partial class SaveHybridRoute : Form
	{
		/// <summary>
		/// Optional callback for the main window's status message; when it is null, a successful
		/// save shows no message.
		/// </summary>
		public hybridRouting.dlgShowMessage showMessageHR;

		public SaveHybridRoute()
		{
			InitializeComponent();
			Route route = MainForm.HrMain;
			// Adds up the segment distances so the info line shows the length of the whole route.
			double distance = 0;
			for (int i = 0; i < route.SegmentCount; i++)
			{
				distance += route.GetRouteSegmentByIndex(i).Distance;
			}
			string length = geoTools.formattedLength(distance, "km", 1);
			lblInfo.Text = route.Waypoints.Count.ToString() + " waypoints, " + route.SegmentCount.ToString() + " route segments, " + length;
			// An unnamed route gets a default name, which also names the proposed file: with
			// tracksFolder C:\Tracks and no route name, the path becomes C:\Tracks\Hybrid
			// route.gpx.
			txbName.Text = route.Name != string.Empty ? route.Name : "Hybrid route";
			txbDescription.Text = length + " " + MainForm.HybridRoutingTransportMode;
			txbFile.Text = MainForm.tracksFolder + "\\" + txbName.Text + ".gpx";
		}

		void BtnSelectFileClick(object sender, EventArgs e)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Filter = "GPX files|*.gpx";
			dialog.InitialDirectory = Path.GetDirectoryName(txbFile.Text);
			dialog.FileName = Path.GetFileName(txbFile.Text);
			// The dialog does not prompt on overwrite because BtnSaveClick asks before replacing
			// an existing file, so the user is not asked twice.
			dialog.OverwritePrompt = false;
			if (dialog.ShowDialog() == DialogResult.OK && dialog.FileName != string.Empty)
			{
				if (MainForm.UseLastTracksFolder)
				{
					MainForm.tracksFolder = Path.GetDirectoryName(dialog.FileName);
				}
				txbFile.Text = dialog.FileName;
			}
		}

		void BtnSaveClick(object sender, EventArgs e)
		{
			if (MainForm.HrMain.SegmentCount == 0)
			{
				infoBox.Display("There is no hybrid route to save", "Save hybrid route");
				return;
			}
			string file = txbFile.Text.Trim();
			// Any answer other than Replace, including closing the box, stops the save and leaves
			// the dialog open.
			if (File.Exists(file) && infoBox.Display("The file " + Path.GetFileName(file) + " exists already.\nDo you want to replace it?",
				"File exists", "Replace", DialogResult.Yes, "Cancel", DialogResult.Cancel) != DialogResult.Yes)
			{
				return;
			}
			try
			{
				writeGpx(file);
			}
			catch (Exception ex)
			{
				// A write error keeps the dialog open and leaves the route's name unchanged.
				infoBox.Display("The file cannot be saved:\n" + ex.Message, "Save hybrid route");
				return;
			}
			MainForm.HrMain.Name = txbName.Text.Trim();
			if (showMessageHR != null)
			{
				showMessageHR("Hybrid route saved as " + Path.GetFileName(file), 3000);
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		private void writeGpx(string p_file)
		{
			string ns = exportWaypoints.GpxNamespace;
			Route route = MainForm.HrMain;
			// UTF8Encoding(false) writes no byte-order mark, and disposing the writer at the end
			// of the block flushes and closes the file.
			using (XmlWriter writer = XmlWriter.Create(p_file, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
			{
				writer.WriteStartElement("gpx", ns);
				writer.WriteAttributeString("version", "1.1");
				writer.WriteAttributeString("creator", Program.ProductName);
				foreach (WayPoint wp in route.Waypoints)
				{
					exportWaypoints.writeGpxWaypoint(writer, wp, "JHR wpt");
				}
				writer.WriteStartElement("rte", ns);
				writer.WriteElementString("name", ns, txbName.Text.Trim());
				writer.WriteElementString("desc", ns, txbDescription.Text.Trim());
				for (int i = 0; i < route.SegmentCount; i++)
				{
					RouteSegment segment = route.GetRouteSegmentByIndex(i);
					writer.WriteStartElement("rteseg", ns);
					// The reader takes the type before the segment's first point.
					writer.WriteElementString("type", ns, segment.RouteType == RouteTypes.HRmanualSegment ? "manual" : "automatic");
					foreach (RoutePoint point in segment.Routepoints)
					{
						writer.WriteStartElement("rtept", ns);
						writer.WriteAttributeString("lat", exportWaypoints.Number(point.Position.Lat));
						writer.WriteAttributeString("lon", exportWaypoints.Number(point.Position.Lng));
						// An elevation of exactly 0 writes no ele element, so a point at sea level
						// is saved without elevation.
						if (point.Elevation != 0) { writer.WriteElementString("ele", ns, exportWaypoints.Number(point.Elevation)); }
						writer.WriteEndElement();
					}
					writer.WriteEndElement();
				}
				// Closes rte, then gpx.
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
		}

		void BtnCancelClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
