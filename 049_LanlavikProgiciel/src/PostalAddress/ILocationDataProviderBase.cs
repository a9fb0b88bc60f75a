using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Data.Query;
using Lanlavik.Data.Query.Internal;
using Lanlavik.Progiciel.Data.PostalAddress;
using System.ComponentModel;

namespace Lanlavik.Progiciel.PostalAddress
{
	/// <summary>
	/// The LocationDataProviderBase interface gathers the defined methods to manage
	/// the data entities of the <see cref="Lanlavik.Progiciel.Data.PostalAddress"/> Library
	/// and provides all its data updates.
	/// </summary>
	public interface ILocationDataProviderBase
	{
		/// <summary>
		/// Returns the location levels that addresses in the given country use, keyed by the
		/// country's ISO code.
		/// </summary>
		LocationKinds GetLocationKindsForCountry(string countryCodeISO);
		/// <summary>
		/// Tells whether the city lookup for this country shows plain text only instead of a
		/// selectable list.
		/// </summary>
		bool IsCityLookupDisplayModeTextOnly(string countryCodeISO);
		/// <summary>
		/// Tells whether the level-2 region lookup for this country shows plain text only instead
		/// of a selectable list.
		/// </summary>
		bool IsRegionLevel2LookupDisplayModeTextOnly(string countryCodeISO);

		#region Managing the Country entity

		/// <summary>
		/// Gets all the <see cref="Country">Countries</see> defined in the IW domain.
		/// </summary>
		/// <returns>A collection which can be empty if there is no <see cref="Country"/> defined in the IW domain.</returns>
		BusinessResult<List<Country>> GetCountries(QueryParamsBase queryParams);

		/// <summary>
		/// Gets all the <see cref="Country">Countries</see> defined in the IW domain.
		/// </summary>
		/// <returns>A collection which can be empty if there is no <see cref="Country"/> defined in the IW domain.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		List<Country> GetCountries(QueryParamsBase queryParams, out BusinessResult br);

		/// <summary>
		/// Filters countries for a lookup control and returns, through autocompletion, the text
		/// proposed to complete what the user typed.
		/// </summary>
		IEnumerable<Country> FilterCountries(QueryFilterParams param, QueryFilterOptions options, out string autocompletion);

		/// <summary>
		/// Gets the <see cref="Country"/> identified by the given <paramref name="countryCodeISO"/> .
		/// </summary>
		BusinessResult<Country> GetCountry(string countryCodeISO);

		/// <summary>
		/// Gets the <see cref="Country"/> identified by the given <paramref name="countryCodeISO"/> .
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		Country GetCountry(string countryCodeISO, out BusinessResult br);

		#endregion

		#region Managing the RegionLevel2 entity

		/// <summary>
		/// Gets all the <see cref="RegionLevel2">RegionLevel2s</see> corresponding to the provided <paramref name="filter"/>.
		/// </summary>
		/// <returns>A collection which can be empty if there is no <see cref="RegionLevel2"/> corresponding to the provided filter.</returns>
		BusinessResult<List<RegionLevel2>> GetRegionsLevel2(LocationFilter filter, QueryParamsBase queryParams);

		/// <summary>
		/// Gets all the <see cref="RegionLevel2">RegionLevel2s</see> corresponding to the provided <paramref name="filter"/>.
		/// </summary>
		/// <returns>A collection which can be empty if there is no <see cref="RegionLevel2"/> corresponding to the provided filter.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		List<RegionLevel2> GetRegionsLevel2(LocationFilter filter, QueryParamsBase queryParams, out BusinessResult br);

		/// <summary>
		/// Filters level-2 regions for a lookup control and returns the proposed completion text
		/// through autocompletion.
		/// </summary>
		IEnumerable<RegionLevel2> FilterRegionsLevel2(QueryFilterParams param, QueryFilterOptions options, out string autocompletion);

		/// <summary>
		/// Gets the <see cref="RegionLevel2"/> corresponding to the provided <paramref name="filter"/>
		/// </summary>
		BusinessResult<RegionLevel2> GetRegionLevel2(LocationFilter filter);

		/// <summary>
		/// Gets the <see cref="RegionLevel2"/> corresponding to the provided <paramref name="filter"/>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		RegionLevel2 GetRegionLevel2(LocationFilter filter, out BusinessResult br);

		/// <summary>
		/// Create a <see cref="RegionLevel2"/> from the provided <see cref="RegionLevel2"/> if all required property are set (Code, Caption, Country)
		/// </summary>
		/// <param name="proposedRegionLevel2">The RegionLevel2 proposed</param>
		/// <returns>A standardized <see cref="RegionLevel2"/></returns>
		RegionLevel2 CreateRegionLevel2(RegionLevel2 proposedRegionLevel2);

		/// <summary>
		/// Save the provided <paramref name="regionLevel2"/> in data base
		/// </summary>
		/// <param name="regionLevel2">The RegionLevel2 to Save</param>
		BusinessResult SaveRegionLevel2(RegionLevel2 regionLevel2);

		/// <summary>
		/// Save the provided <paramref name="regionLevel2"/> in data base
		/// </summary>
		/// <param name="regionLevel2">The RegionLevel2 to Save</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SaveRegionLevel2(RegionLevel2 regionLevel2, out BusinessResult br);

		#endregion

		#region Managing the RegionLevel1 entity

		/// <summary>
		/// Gets all the <see cref="RegionLevel1">RegionLevel1s</see> corresponding to the provided <paramref name="filter"/>.
		/// </summary>
		/// <returns>A collection which can be empty if there is no <see cref="RegionLevel1"/> corresponding to the provided filter.</returns>
		BusinessResult<List<RegionLevel1>> GetRegionsLevel1(LocationFilter filter, QueryParamsBase queryParams);

		/// <summary>
		/// Gets all the <see cref="RegionLevel1">RegionLevel1s</see> corresponding to the provided <paramref name="filter"/>.
		/// </summary>
		/// <returns>A collection which can be empty if there is no <see cref="RegionLevel1"/> corresponding to the provided filter.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		List<RegionLevel1> GetRegionsLevel1(LocationFilter filter, QueryParamsBase queryParams, out BusinessResult br);

		/// <summary>
		/// Filters level-1 regions for a lookup control and returns the proposed completion text
		/// through autocompletion.
		/// </summary>
		IEnumerable<RegionLevel1> FilterRegionsLevel1(QueryFilterParams param, QueryFilterOptions options, out string autocompletion);

		/// <summary>
		/// Gets the <see cref="RegionLevel1"/> corresponding to the provided <paramref name="filter"/>
		/// </summary>
		BusinessResult<RegionLevel1> GetRegionLevel1(LocationFilter filter);

		/// <summary>
		/// Gets the <see cref="RegionLevel1"/> corresponding to the provided <paramref name="filter"/>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		RegionLevel1 GetRegionLevel1(LocationFilter filter, out BusinessResult br);

		/// <summary>
		/// Create a <see cref="RegionLevel1"/> from the provided <see cref="RegionLevel1"/> if all required property are set (Code, Caption, Country)
		/// </summary>
		/// <param name="proposedRegionLevel1">The RegionLevel1 proposed</param>
		/// <returns>A standardized <see cref="RegionLevel1"/></returns>
		RegionLevel1 CreateRegionLevel1(RegionLevel1 proposedRegionLevel1);

		/// <summary>
		/// Save the provided <paramref name="regionLevel1"/> in data base
		/// </summary>
		/// <param name="regionLevel1">The RegionLevel1 to Save</param>
		BusinessResult SaveRegionLevel1(RegionLevel1 regionLevel1);

		/// <summary>
		/// Save the provided <paramref name="regionLevel1"/> in data base
		/// </summary>
		/// <param name="regionLevel1">The RegionLevel1 to Save</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SaveRegionLevel1(RegionLevel1 regionLevel1, out BusinessResult br);

		#endregion

		#region Managing the City entity

		/// <summary>
		/// Gets all the <see cref="City">Cities</see> corresponding to the
		/// provided <paramref name="filter"/>.
		/// </summary>
		/// <returns>A collection which can be empty if there is no <see cref="City"/> corresponding to the provided filter.</returns>
		BusinessResult<List<City>> GetCities(LocationFilter filter, QueryParamsBase queryParams);

		/// <summary>
		/// Gets all the <see cref="City">Cities</see> corresponding to the
		/// provided <paramref name="filter"/>.
		/// </summary>
		/// <returns>A collection which can be empty if there is no <see cref="City"/> corresponding to the provided filter.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		List<City> GetCities(LocationFilter filter, QueryParamsBase queryParams, out BusinessResult br);

		/// <summary>
		/// Filters cities for a lookup control and returns the proposed completion text through
		/// autocompletion.
		/// </summary>
		IEnumerable<City> FilterCities(QueryFilterParams param, QueryFilterOptions options, out string autocompletion);

		/// <summary>
		/// Gets the <see cref="City"/> corresponding to the provided <paramref name="filter"/>
		/// </summary>
		BusinessResult<City> GetCity(LocationFilter filter);

		/// <summary>
		/// Gets the <see cref="City"/> corresponding to the provided <paramref name="filter"/>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		City GetCity(LocationFilter filter, out BusinessResult br);

		/// <summary>
		/// Create a <see cref="City"/> from the provided <see cref="City"/> if all required property are set (Name, Country)
		/// </summary>
		/// <param name="proposedCity">The City proposed</param>
		/// <returns>A standardized <see cref="City"/></returns>
		City CreateCity(City proposedCity);
		/// <summary>
		/// Create a Postalcode <see cref="City"/> from the provided <see cref="City"/> if all required property are set (Name, Country)
		/// </summary>
		/// <param name="proposedCity">The City proposed</param>
		/// <returns>A standardized <see cref="City"/></returns>
		City CreatePostalCodeCity(City proposedCity);

		/// <summary>
		/// Save the provided <paramref name="city"/> in data base
		/// </summary>
		/// <param name="city">The City to Save</param>
		BusinessResult SaveCity(City city);

		/// <summary>
		/// Save the provided <paramref name="city"/> in data base
		/// </summary>
		/// <param name="city">The City to Save</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SaveCity(City city, out BusinessResult br);
		/// <summary>
		/// Save a Postalcode City
		/// </summary>
		BusinessResult SavePostalCodeCity(City postalCodeCity);
		/// <summary>
		/// Save a Postalcode City
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SavePostalCodeCity(City postalCodeCity, out BusinessResult br);

		/// <summary>
		/// Verify if City is custom from provided city
		/// </summary>
		/// <param name="city">The city for verify if city is custom</param>
		/// <returns>true is city is custom</returns>
		bool IsCustomCity(City city);

		/// <summary>
		/// Verify if Postal code city is custom from provided city
		/// </summary>
		/// <param name="city">The city for verify if city is custom</param>
		/// <returns>true is city is custom</returns>
		bool IsCustomPostalCodeCity(City city);

		#endregion
	}
}
