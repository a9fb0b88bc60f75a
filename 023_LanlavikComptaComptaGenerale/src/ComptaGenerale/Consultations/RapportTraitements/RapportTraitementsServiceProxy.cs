namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de RapportTraitementsService.
	/// </summary>
	public class RapportTraitementsServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IRapportTraitementsService>
	{
		#region Constructeur

		/// <summary>
		/// No state is added, so calls to IRapportTraitementsService rely only on the inherited
		/// base helper.
		/// </summary>
		public RapportTraitementsServiceProxy() : base()
		{ }

		#endregion Constructeur
	}
}
