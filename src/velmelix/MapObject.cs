using System.Collections.Generic;
using GMap.NET;

namespace velmelix
{
	/// <summary>
	/// A map object as stored in the map-objects database: a line ("line") or a closed shape
	/// ("area", "isoline", "circle"). Colours are HTML strings.
	/// </summary>
	public class MapObject
	{
		// Same order as System.Drawing.Drawing2D.DashStyle, to which it is cast.
		public enum lineStyles { Solid, Dash, Dot, DashDot, DashDotDot }
		public enum fillStyles { Color, HatchHorizontal, HatchVertical, Hatch45deg, Hatch135deg }

		public int Id { get; set; }
		public int UniqueId { get; set; }
		public string Type { get; set; } = "";
		public string Name { get; set; } = "";
		public string Description { get; set; } = "";
		public bool Active { get; set; }
		public List<PointLatLng> Points { get; set; } = new List<PointLatLng>();
		public PointLatLng CenterPosition { get; set; }
		public PointLatLng LabelPosition { get; set; }
		public bool ShowNameLabel { get; set; }
		public bool LabelOnStem { get; set; }
		public string LineColor { get; set; } = "";
		public int LineWidth { get; set; }
		public lineStyles LineStyle { get; set; }
		public string FillColor { get; set; } = "";
		public fillStyles FillStyle { get; set; }

		public MapObject MapObjectClone()
		{
			MapObject clone = (MapObject)MemberwiseClone();
			clone.Points = new List<PointLatLng>(Points);
			return clone;
		}
	}
}
