namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Droits
{
	/// <summary>
	/// Classe <c>DroitCollaboratifServiceProxy</c> 
	/// </summary>
	public class DroitCollaboratifServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IDroitCollaboratifService>
	{
		#region Constructeurs

		/// <summary>
		/// Constructeur
		/// </summary>
		public DroitCollaboratifServiceProxy()
		{
		}

		#endregion
	}
}
