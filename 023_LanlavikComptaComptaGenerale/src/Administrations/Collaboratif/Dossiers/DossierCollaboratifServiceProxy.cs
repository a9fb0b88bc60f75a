namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Dossiers
{
	/// <summary>
	/// Classe <c>DossierCollaboratifServiceProxy</c> 
	/// </summary>
	public class DossierCollaboratifServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IDossierCollaboratifService>
	{
		#region Constructeurs

		/// <summary>
		/// Constructeur
		/// </summary>
		public DossierCollaboratifServiceProxy()
		{
		}

		#endregion
	}
}
