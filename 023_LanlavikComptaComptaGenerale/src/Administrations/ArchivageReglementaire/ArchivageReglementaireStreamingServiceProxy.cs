using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ArchivageReglementaire
{
	/// <summary>
	/// Classe <c>ArchivageReglementaireStreamingServiceProxy</c> 
	/// </summary>
	public class ArchivageReglementaireStreamingServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IArchivageReglementaireStreamingService>
	{
		#region Constructeurs

		/// <summary>
		/// Constructeur
		/// </summary>
		public ArchivageReglementaireStreamingServiceProxy()
		{
		}

		#endregion
	}
}
