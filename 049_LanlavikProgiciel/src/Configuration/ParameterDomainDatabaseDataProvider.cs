using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Diagnostics;

namespace Lanlavik.Progiciel.Configuration
{
	/// <summary>
	/// Defines a domain parameter database data provider.
	/// </summary>
	internal class ParameterDomainDatabaseDataProvider : BusinessDataProviderBase, IParameterDatabaseDataProvider
	{

		#region Description

		/// <summary>
		/// Description of ParameterDatabaseDataProvider.
		/// </summary>
		public static readonly BusinessDataProviderDescription<ParameterDomainDatabaseDataProvider> DefaultDescription = new BusinessDataProviderDescription<ParameterDomainDatabaseDataProvider>(ObjectScope.Application);

		/// <summary>
		/// Description of ParameterDatabaseDataProvider Cache.
		/// </summary>
		internal static readonly CacheDescription<string, ParameterDatabaseDto> DomainDatabaseCacheDescription = new CacheDescription<string, ParameterDatabaseDto>(ObjectScope.Application);

		#endregion Description

		#region Properties

		/// <summary>
		/// Gets the database parameters cache values.
		/// </summary>
		private Cache<string, ParameterDatabaseDto> CacheDomainDatabase
		{
			get { return InstanceFor<Cache<string, ParameterDatabaseDto>>(DomainDatabaseCacheDescription); }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Initializes service data cache.
		/// </summary>
		private void InitializeCache()
		{
			// The cache is singleton-scoped and loaded once; after a failed load the state stays
			// unloaded, so the next read tries the service again.
			if (CacheDomainDatabase.State != CacheState.Loaded) {
				// load cached data (no validation and no authorization, already done at login)
				BusinessResult<IList<ParameterDatabaseDto>> operationResult = this.InstanceOf<IParameterDatabaseService>().LoadDomainParametersValues();
				if (operationResult.IsSuccess) {
					// fill cache
					if (operationResult.Value != null) {
						// A successful but null result still marks the cache loaded, so later
						// reads find nothing and return null without calling the service.
						CacheDomainDatabase.Add(operationResult.Value);
					}
					CacheDomainDatabase.State = CacheState.Loaded;
				}
				else if (!operationResult.IsSuccess) //else not important cause default values will be used 
				{
					// A failed load is only traced at Debug level; reads then return null and
					// callers fall back to their defaults.
					Trace.WriteLine(
						string.Format(CultureInfo.InvariantCulture,
									  "ParameterDomainDatabaseDataProvider.InitializeCache : {0}",
									  operationResult.GetAllViolationMessages()),
						TraceLevel.Verbose);
				}
			}
		}

		/// <summary>
		/// Gets a value from database by its property path.
		/// </summary>
		/// <param name="propertyPath">The property path.</param>
		/// <returns>The specific value.</returns>
		public string GetValueFromDatabase(string propertyPath)
		{
			string value = null;

			InitializeCache();

			ParameterDatabaseDto parameterDto;
			// Lookup is by technical key, the parameter path; a missing path gives null, not an
			// exception.
			if (CacheDomainDatabase.TryGetByTechnicalKey(propertyPath, out parameterDto)) {
				value = parameterDto.ParameterValue;
			}

			return value;
		}

		/// <summary>
		/// Saves the values to the database.
		/// </summary>
		/// <param name="propertiesToSave">The properties to save.</param>
		public void SaveValuesToDatabase(Dictionary<string, string> propertiesToSave)
		{
			Requires.NotNull(propertiesToSave, "propertiesToSave");

			// An empty dictionary makes no service call and leaves the cache untouched.
			if (propertiesToSave.Count == 0) {
				return;
			}

			BusinessResult operationResult = this.InstanceOf<IParameterDatabaseService>().SaveDomainParametersValues(CreateParameterDatabaseDtoList(propertiesToSave));

			// On success the whole cache is cleared rather than patched, so the next read reloads
			// every value from the service.
			if (operationResult.IsSuccess) {
				//update cache synchronously
				CacheDomainDatabase.Clear();
			}
			else if (!operationResult.IsSuccess) {
				// On failure the cache keeps its old values and nothing is thrown to the caller.
				Trace.WriteLine(
						string.Format(CultureInfo.InvariantCulture,
									  "ParameterDomainDatabaseDataProvider.SaveValuesToDatabase : {0}",
									  operationResult.GetAllViolationMessages()),
					TraceLevel.Verbose);
			}
		}

		/// <summary>
		/// Creates the parameter database data to save list.
		/// </summary>
		/// <param name="propertiesToSave">The properties to save.</param>
		/// <returns>The data to save list.</returns>
		private static IList<ParameterDatabaseDto> CreateParameterDatabaseDtoList(Dictionary<string, string> propertiesToSave)
		{
			var dataList = new List<ParameterDatabaseDto>();

			foreach (var property in propertiesToSave) {
				// One entry per dictionary key, so each path is sent at most once.
				dataList.Add(new ParameterDatabaseDto { ParameterPath = property.Key, ParameterValue = property.Value });
			}

			return dataList;
		}

		#endregion Methods
	}
}
