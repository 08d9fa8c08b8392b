/*
 * Defines eight map sources for GMap.NET, each a GMapProvider subclass built the same way: a fixed
 * Guid held in a static field, one shared instance created when the class is first used, and
 * overrides that give back that Guid as Id and a fixed text as Name. Callers reach each source
 * through its Instance field rather than creating new objects.
 */
using System;
using GMap.NET.MapProviders;

namespace velmelix
{
	// Map sources added to the stock ones; tiles are not fetched.
	public class OpenTopoMapProvider : GMapProvider
	{
		/// <summary>
		/// A literal Guid, so Id is the same value on every run and in every process.
		/// </summary>
		static readonly Guid id = new Guid("589b6d11-51d7-42c6-a949-ae08d56a2423");
		/// <summary>
		/// Static readonly, so the single instance is created once, on first use of the class, and
		/// the field can never be reassigned.
		/// </summary>
		public static readonly OpenTopoMapProvider Instance = new OpenTopoMapProvider();

		/// <summary>
		/// Returns the stored Guid instead of making a new one, so repeated reads compare equal.
		/// </summary>
		public override Guid Id { get { return id; } }
		public override string Name { get { return "OpenTopoMap"; } }
	}

	public class OpenRailwayMapProvider : GMapProvider
	{
		static readonly Guid id = new Guid("a08843e3-680d-4746-ba79-d0ba7ec4195c");
		public static readonly OpenRailwayMapProvider Instance = new OpenRailwayMapProvider();

		public override Guid Id { get { return id; } }
		public override string Name { get { return "OpenRailwayMap"; } }
	}

	public class CadastreFranceMapProvider : GMapProvider
	{
		static readonly Guid id = new Guid("ce4f962b-c06c-432e-a36e-7dd8666e16fe");
		public static readonly CadastreFranceMapProvider Instance = new CadastreFranceMapProvider();

		public override Guid Id { get { return id; } }
		public override string Name { get { return "Cadastre France"; } }
	}

	public class PnoaSpainMapProvider : GMapProvider
	{
		static readonly Guid id = new Guid("4acb6b55-e8db-4e27-99b4-5de818e97adc");
		public static readonly PnoaSpainMapProvider Instance = new PnoaSpainMapProvider();

		public override Guid Id { get { return id; } }
		public override string Name { get { return "PNOA Spain"; } }
	}

	public class GoogleSatelliteMapProviderJm : GMapProvider
	{
		static readonly Guid id = new Guid("28bc1c93-f710-4d49-abdd-d9260d5223ef");
		public static readonly GoogleSatelliteMapProviderJm Instance = new GoogleSatelliteMapProviderJm();

		public override Guid Id { get { return id; } }
		public override string Name { get { return "Google Sat."; } }
	}

	public class GoogleHybridMapProviderJm : GMapProvider
	{
		static readonly Guid id = new Guid("479ad00f-6fb1-46fb-b420-1196ee939699");
		public static readonly GoogleHybridMapProviderJm Instance = new GoogleHybridMapProviderJm();

		public override Guid Id { get { return id; } }
		public override string Name { get { return "Google Hybrid"; } }
	}

	/// <summary>
	/// Follows the same pattern as the classes above; only the Guid and the Name text differ.
	/// </summary>
	public class GoogleTrafficMapProvider : GMapProvider
	{
		static readonly Guid id = new Guid("6b633720-888a-4a12-ab8d-37aab44534bb");
		public static readonly GoogleTrafficMapProvider Instance = new GoogleTrafficMapProvider();

		public override Guid Id { get { return id; } }
		public override string Name { get { return "Google Traffic"; } }
	}

	public class OpenOutdoorsMapProvider : GMapProvider
	{
		static readonly Guid id = new Guid("b71fec90-9138-46f1-8d7e-4cbf0f5e8bec");
		public static readonly OpenOutdoorsMapProvider Instance = new OpenOutdoorsMapProvider();

		public override Guid Id { get { return id; } }
		public override string Name { get { return "OpenOutdoors"; } }
	}
}
