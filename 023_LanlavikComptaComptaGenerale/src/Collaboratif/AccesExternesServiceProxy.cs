
namespace Lanlavik.Compta.ComptaGenerale.Collaboratif
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de AccesExternesService.
	/// </summary>
	public class AccesExternesServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IAccesExternesService>
	{
		#region Constructeur

		/// <summary>
		/// Only IAccesExternesService as type argument distinguishes this proxy; the body adds
		/// nothing.
		/// </summary>
		public AccesExternesServiceProxy() : base()
		{ }

		#endregion
	}
}
