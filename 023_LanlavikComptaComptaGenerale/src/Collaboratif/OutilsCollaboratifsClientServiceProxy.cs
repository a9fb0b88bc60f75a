
namespace Lanlavik.Compta.ComptaGenerale.Collaboratif
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de OutilsCollaboratifsClientService.
	/// </summary>
	public class OutilsCollaboratifsClientServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IOutilsCollaboratifsClientService>
	{
		#region Constructeur

		/// <summary>
		/// Parameterless; IOutilsCollaboratifsClientService as type argument alone decides the
		/// contract the inherited helper serves.
		/// </summary>
		public OutilsCollaboratifsClientServiceProxy() : base()
		{ }

		#endregion
	}
}
