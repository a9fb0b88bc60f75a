namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de RepartitionActiviteService.
	/// </summary>
	public class RepartitionActiviteServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IRepartitionActiviteService>
	{
		#region Constructeur

		/// <summary>
		/// No fields or setup; IRepartitionActiviteService is named only through the base class
		/// type argument.
		/// </summary>
		public RepartitionActiviteServiceProxy() : base()
		{ }

		#endregion
	}
}
