using System;
using GMap.NET.MapProviders;

namespace velmelix
{
	/// <summary>
	/// A map source in the selection list. Index is the number stored in the settings; the list
	/// sorts by Name.
	/// </summary>
	public class jmMapProvider : IComparable<jmMapProvider>
	{
		public int Index;
		public string Name;
		public GMapProvider MapProvider;

		public jmMapProvider(int p_index, string p_name, GMapProvider p_mapProvider)
		{
			Index = p_index;
			Name = p_name;
			MapProvider = p_mapProvider;
		}

		public int CompareTo(jmMapProvider p_other)
		{
			return string.Compare(Name, p_other.Name, StringComparison.OrdinalIgnoreCase);
		}
	}
}
