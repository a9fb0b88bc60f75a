namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences
{
	/// <summary>
	/// Classe <c>PrefComptaCollaboratifServiceProxy</c> 
	/// </summary>
	public class PrefComptaCollaboratifServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IPrefComptaCollaboratifService>
	{
		#region Constructeurs

		/// <summary>
		/// Constructeur
		/// </summary>
		public PrefComptaCollaboratifServiceProxy()
		{
		}

		#endregion
	}
}
