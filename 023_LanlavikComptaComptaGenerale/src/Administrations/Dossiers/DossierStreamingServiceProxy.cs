namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
	/// <summary>
	/// Classe <c>DossierStreamingServiceProxy</c> 
	/// </summary>
	public class DossierStreamingServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IDossierStreamingService>
	{
		#region Constructeurs

		/// <summary>
		/// Constructeur
		/// </summary>
		public DossierStreamingServiceProxy()
		{
		}

		#endregion
	}
}
