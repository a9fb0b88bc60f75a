namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de RechercheEcrituresService.
	/// </summary>
	public class RechercheEcrituresServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IRechercheEcrituresService>
	{
		#region Constructeur

		/// <summary>
		/// Only the IRechercheEcrituresService type argument distinguishes this proxy from the
		/// others in the suite.
		/// </summary>
		public RechercheEcrituresServiceProxy() : base()
		{ }

		#endregion
	}
}
