namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de PrefAdminGeneralesService.
	/// </summary>
	public class PrefAdminGeneralesServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IPrefAdminGeneralesService>
	{
		#region Constructeur

		/// <summary>
		/// Empty body; only IPrefAdminGeneralesService as type argument selects the contract
		/// reached.
		/// </summary>
		public PrefAdminGeneralesServiceProxy() : base()
		{ }

		#endregion
	}
}
