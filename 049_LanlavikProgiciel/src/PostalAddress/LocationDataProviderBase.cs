using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Data.Query.Internal;
using Lanlavik.Progiciel.Data.PostalAddress;

namespace Lanlavik.Progiciel.PostalAddress
{
	/// <summary>
	/// Base of the data providers of the <see cref="Lanlavik.Progiciel.Data.PostalAddress"/> entities
	/// (countries, level-2 regions, cities and postal codes): each application reads them from its own base.
	/// </summary>
	public abstract class LocationDataProviderBase : BusinessDataProviderBase
	{
		/// <summary>
		/// Returns the location levels that addresses in the given country use, keyed by the
		/// country's ISO code.
		/// </summary>
		public abstract LocationKinds GetLocationKindsForCountry(string countryCodeISO);

		/// <summary>
		/// Gets all the <see cref="Country">Countries</see>.
		/// </summary>
		public abstract List<Country> GetCountries(QueryParamsBase queryParams, out BusinessResult br);

		/// <summary>
		/// Gets the <see cref="Country"/> identified by the given <paramref name="countryCodeISO"/>.
		/// </summary>
		public abstract Country GetCountry(string countryCodeISO, out BusinessResult br);

		/// <summary>
		/// Gets all the <see cref="RegionLevel2">RegionLevel2s</see> corresponding to the provided <paramref name="filter"/>.
		/// </summary>
		public abstract List<RegionLevel2> GetRegionsLevel2(LocationFilter filter, QueryParamsBase queryParams, out BusinessResult br);

		/// <summary>
		/// Gets the <see cref="RegionLevel2"/> corresponding to the provided <paramref name="filter"/>.
		/// </summary>
		public abstract BusinessResult<RegionLevel2> GetRegionLevel2(LocationFilter filter);

		/// <summary>
		/// Creates a <see cref="RegionLevel2"/> from the proposed one if all required properties are set (Code, Caption, Country).
		/// </summary>
		public abstract RegionLevel2 CreateRegionLevel2(RegionLevel2 proposedRegionLevel2);

		/// <summary>
		/// Gets all the <see cref="City">Cities</see> corresponding to the provided <paramref name="filter"/>.
		/// </summary>
		public abstract List<City> GetCities(LocationFilter filter, QueryParamsBase queryParams, out BusinessResult br);

		/// <summary>
		/// Gets all the <see cref="City">Cities</see> corresponding to the provided <paramref name="filter"/>.
		/// </summary>
		public BusinessResult<List<City>> GetCities(LocationFilter filter, QueryParamsBase queryParams)
		{
			BusinessResult br;
			List<City> cities = GetCities(filter, queryParams, out br);
			BusinessResult<List<City>> result = new BusinessResult<List<City>>();
			result.Merge(br);
			result.Value = cities;
			return result;
		}

		/// <summary>
		/// Gets the <see cref="City"/> corresponding to the provided <paramref name="filter"/>.
		/// </summary>
		public abstract City GetCity(LocationFilter filter, out BusinessResult br);

		/// <summary>
		/// Creates a <see cref="City"/> from the proposed one if all required properties are set (Name, Country).
		/// </summary>
		public abstract City CreateCity(City proposedCity);

		/// <summary>
		/// Creates a postal code <see cref="City"/> from the proposed one if all required properties are set (Name, Country).
		/// </summary>
		public abstract City CreatePostalCodeCity(City proposedCity);

		/// <summary>
		/// Tells whether the city is one the user created.
		/// </summary>
		public abstract bool IsCustomCity(City city);

		/// <summary>
		/// Tells whether the postal code city is one the user created.
		/// </summary>
		public abstract bool IsCustomPostalCodeCity(City city);
	}
}
