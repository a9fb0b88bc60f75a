using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Diagnostics;

namespace Lanlavik.Progiciel.Configuration
{
	/// <summary>
	/// Defines a user domain database data provider.
	/// </summary>
	internal class ParameterUserDomainDatabaseDataProvider : BusinessDataProviderBase, IParameterDatabaseDataProvider
	{
		#region Description

		/// <summary>
		/// Description of ParameterUserDomainDatabaseDataProvider.
		/// </summary>
		public static readonly BusinessDataProviderDescription<ParameterUserDomainDatabaseDataProvider> DefaultDescription = new BusinessDataProviderDescription<ParameterUserDomainDatabaseDataProvider>(ObjectScope.Application);

		/// <summary>
		/// Description of ParameterUserDomainDatabaseDataProvider Cache.
		/// </summary>
		internal static readonly CacheDescription<string, ParameterDatabaseDto> UserDomainDatabaseCacheDescription = new CacheDescription<string, ParameterDatabaseDto>(ObjectScope.Application);

		/// <summary>
		/// Description of AuthenticatedUserProvider.
		/// </summary>
		internal static readonly RefObjectDescription<IAuthenticatedUserProvider> AuthenticatedUserProviderDescription = new RefObjectDescription<IAuthenticatedUserProvider>();

		/// <summary>
		/// Binds the user provider reference to the concrete AuthenticatedUserProvider before any
		/// instance resolves it.
		/// </summary>
		static ParameterUserDomainDatabaseDataProvider()
		{
			AuthenticatedUserProviderDescription.TranslateFor(AuthenticatedUserProvider.Description);
		}

		#endregion Description

		#region Properties

		/// <summary>
		/// Gets the database parameters cache values.
		/// </summary>
		private Cache<string, ParameterDatabaseDto> CacheDomainDatabase
		{
			// Cache is singleton-scoped per description; the derived application provider shares
			// this same description and so the same cache as the plain user-domain provider.
			get { return InstanceFor<Cache<string, ParameterDatabaseDto>>(UserDomainDatabaseCacheDescription); }
		}

		/// <summary>
		/// Gets the authenticated user id.
		/// </summary>
		protected Guid AuthenticatedUserId
		{
			get
			{
				// Resolved on every access, so the id follows the current client context and is
				// Guid.Empty when no user is signed in.
				return InstanceFor<IAuthenticatedUserProvider>(AuthenticatedUserProviderDescription).GetAuthenticatedUserId();
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Initializes service data cache.
		/// </summary>
		private void InitializeCache()
		{
			// Loads only while the cache is not marked Loaded; a failed load leaves it unloaded so
			// the next read retries.
			if (CacheDomainDatabase.State != CacheState.Loaded) {
				// load cached data (no validation and no authorization, already done at login)
				BusinessResult<IList<ParameterDatabaseDto>> operationResult = LoadParameterValues();
				if (operationResult.IsSuccess) {
					// fill cache
					if (operationResult.Value != null) {
						// A null value from a successful call still marks the cache loaded but
						// leaves it empty.
						CacheDomainDatabase.Add(operationResult.Value);
					}
					CacheDomainDatabase.State = CacheState.Loaded;
				}
				else {
					//else not important cause default values will be used 
					Trace.WriteLine(
						string.Format(CultureInfo.InvariantCulture,
									  "{0}.InitializeCache : {1}",
									  GetType().Name,
									  operationResult.GetAllViolationMessages()),
						TraceLevel.Verbose);
				}
			}
		}

		/// <summary>
		/// Loads the parameter values from the database.
		/// </summary>
		/// <returns>The loading result.</returns>
		protected virtual BusinessResult<System.Collections.Generic.IList<ParameterDatabaseDto>> LoadParameterValues()
		{
			return this.InstanceOf<IParameterDatabaseService>().LoadUserDomainParametersValues(AuthenticatedUserId);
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
			// A missing path returns null so callers fall back to defaults.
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

			// Nothing is saved with no pending values or with no signed-in user, whose id would be
			// Guid.Empty; neither case raises an error.
			if (propertiesToSave.Count == 0 || AuthenticatedUserId.Equals(Guid.Empty)) {
				return;
			}

			// Goes through the virtual SaveParameterValues so the application-scoped subclass
			// saves under its radical.
			BusinessResult operationResult = SaveParameterValues(CreateParameterDatabaseDtoList(propertiesToSave));

			// Clearing forces a full reload on the next read, so saved values are read back from
			// the service.
			if (operationResult.IsSuccess) {
				//update cache synchronously
				CacheDomainDatabase.Clear();
			}
			else if (!operationResult.IsSuccess) {
				// The type name in the trace tells this class apart from its derived provider.
				Trace.WriteLine(
						string.Format(CultureInfo.InvariantCulture,
									  "{0}.SaveValuesToDatabase : {1}",
									  GetType().Name,
									  operationResult.GetAllViolationMessages()),
						TraceLevel.Verbose);
			}
		}

		/// <summary>
		/// Saves the values to the database.
		/// </summary>
		/// <param name="dtoParameters">The data to save.</param>
		/// <returns>The saving result.</returns>
		protected virtual BusinessResult SaveParameterValues(System.Collections.Generic.IList<ParameterDatabaseDto> dtoParameters)
		{
			return this.InstanceOf<IParameterDatabaseService>().SaveUserDomainParametersValues(dtoParameters, AuthenticatedUserId);
		}

		/// <summary>
		/// Creates the parameter database data to save list.
		/// </summary>
		/// <param name="propertiesToSave">The properties to save.</param>
		/// <returns>The data to save list.</returns>
		private static IList<ParameterDatabaseDto> CreateParameterDatabaseDtoList(Dictionary<string, string> propertiesToSave)
		{
			return propertiesToSave.Select(property =>
				new ParameterDatabaseDto { ParameterPath = property.Key, ParameterValue = property.Value }).ToList();
		}

		#endregion Methods
	}
}
