namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de ScenarioActuPrefUtilService.
	/// </summary>
	public class ScenarioActuPrefUtilServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IScenarioActuPrefUtilService>
	{
		#region Constructeur

		/// <summary>
		/// No state is added; IScenarioActuPrefUtilService as type argument is all this proxy
		/// passes on.
		/// </summary>
		public ScenarioActuPrefUtilServiceProxy() : base()
		{ }

		#endregion
	}
}
