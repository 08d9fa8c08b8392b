/*
 * Members have no explicit values, so each number follows declaration order from 0, and inserting
 * or reordering members changes them.
 */
namespace ValteLor
{
	public enum RouteTypes
	{
		MapqPed,
		MapqBic,
		MapqFast,
		MapqSho,
		GooglePed,
		GoogleBic,
		GoogleCar,
		ORSPed,
		ORSCar,
		ORSBic,
		HRmanualPoints,
		HRmanualSegment,
		HRautomaticSegment,
		HRMapquestRoute,
		HRGoogleRoute,
		HRBingRoute,
		Track,
		ImportedRoute
	}
}
