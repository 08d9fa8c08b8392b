/*
 * Holds a numbered, named map position, set property by property or through the three-argument
 * constructor.
 */
namespace velmelix
{
	using GMap.NET;

	public class Bookmark
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public PointLatLng Position { get; set; }

		public Bookmark()
		{
		}

		public Bookmark(int p_id, string p_name, PointLatLng p_position)
		{
			Id = p_id;
			Name = p_name;
			Position = p_position;
		}
	}
}
