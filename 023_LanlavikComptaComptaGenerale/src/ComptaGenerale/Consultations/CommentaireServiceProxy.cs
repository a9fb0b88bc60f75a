namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de CommentaireService.
	/// </summary>
	public class CommentaireServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<ICommentaireService>
	{
		#region Constructeur

		/// <summary>
		/// Only the ICommentaireService type argument sets which contract the inherited helper
		/// serves.
		/// </summary>
		public CommentaireServiceProxy() : base()
		{ }

		#endregion
	}
}
