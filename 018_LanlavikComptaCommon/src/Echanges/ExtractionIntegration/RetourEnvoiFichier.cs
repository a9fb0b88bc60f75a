using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration
{
	/// <summary>
	/// Classe de base représentant un message de retour de la méthode EnvoyerFichier du service d'échanges WCF en streaming
	/// </summary>
	[MessageContract]
	public class RetourEnvoiFichier : ResponseBase
	{
		#region Constructeurs

		/// <summary>
		/// Constructeur
		/// </summary>
		public RetourEnvoiFichier()
		{
		}
		#endregion
	}
}
