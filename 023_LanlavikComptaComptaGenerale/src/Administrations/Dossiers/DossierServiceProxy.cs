namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
	/// <summary>
	/// Classe <c>DossierServiceProxy</c> 
	/// </summary>
	public class DossierServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IDossierService>
	{
		#region Constructeurs

		/// <summary>
		/// Constructeur
		/// </summary>
		public DossierServiceProxy()
		{
		}

		#endregion
	}
}
