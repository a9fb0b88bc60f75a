using Lanlavik.ComponentModel;
using Lanlavik.Data;

namespace Lanlavik.Progiciel.Configuration
{
	/// <summary>
	/// Defines a user domain application database data provider.
	/// </summary>
	internal class ParameterUserDomainApplicationDatabaseDataProvider : ParameterUserDomainDatabaseDataProvider
	{
		#region Description

		/// <summary>
		/// Description of ConfigurableDatabaseDataProvider.
		/// </summary>
		public static readonly BusinessDataProviderDescription<ParameterUserDomainApplicationDatabaseDataProvider> DefaultDescription = new BusinessDataProviderDescription<ParameterUserDomainApplicationDatabaseDataProvider>(ObjectScope.Application);

		/// <summary>
		/// Description of ApplicationRadicalProvider.
		/// </summary>
		internal static readonly RefObjectDescription<IApplicationRadicalProvider> ApplicationRadicalProviderDescription = new RefObjectDescription<IApplicationRadicalProvider>();

		#endregion Description

		/// <summary>
		/// Binds the radical provider reference to the concrete ApplicationRadicalProvider before
		/// any instance resolves it.
		/// </summary>
		static ParameterUserDomainApplicationDatabaseDataProvider()
		{
			ApplicationRadicalProviderDescription.TranslateFor(ApplicationRadicalProvider.Description);
		}

		private string _applicationRadical = null;

		/// <summary>
		/// Gets or sets the application radical.
		/// </summary>
		/// <returns>The application radical.</returns>
		internal string ApplicationRadical
		{
			get
			{
				if (_applicationRadical == null) {
					// Resolved once per instance and cached with a trailing dash; with radical
					// "ABC" the value becomes "ABC-", with no context just "-". The setter can
					// replace it, and setting null forces a new lookup.
					_applicationRadical = InstanceFor<IApplicationRadicalProvider>(ApplicationRadicalProviderDescription).GetApplicationRadical() + "-";
				}
				return _applicationRadical;
			}
			set
			{
				_applicationRadical = value;
			}
		}

		/// <summary>
		/// Loads the parameter values from the database.
		/// </summary>
		/// <returns>The loading result.</returns>
		protected override BusinessResult<System.Collections.Generic.IList<ParameterDatabaseDto>> LoadParameterValues()
		{
			// Values are scoped by both the user and the application radical, unlike the base
			// class, which uses only the user.
			return this.InstanceOf<IParameterDatabaseService>().LoadUserDomainApplicationParametersValues(AuthenticatedUserId, ApplicationRadical);
		}

		/// <summary>
		/// Saves the values to the database.
		/// </summary>
		/// <param name="dtoParameters">The data to save.</param>
		/// <returns>The saving result.</returns>
		protected override BusinessResult SaveParameterValues(System.Collections.Generic.IList<ParameterDatabaseDto> dtoParameters)
		{
			// Saves under the same user and radical pair used for loading, so saved values are
			// read back by this provider.
			return this.InstanceOf<IParameterDatabaseService>().SaveUserDomainApplicationParametersValues(dtoParameters, AuthenticatedUserId, ApplicationRadical);
		}
	}
}
