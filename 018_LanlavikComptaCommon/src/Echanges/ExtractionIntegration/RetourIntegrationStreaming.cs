using System.ServiceModel;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration
{
	/// <summary>
	/// Classe de base représentant un message de retour de la méthode d'intégration du service d'échanges WCF en streaming
	/// </summary>
	[MessageContract]
	public class RetourIntegrationStreaming<TResultat> : RetourEnvoiFichier
	{
		#region Propriétés d'accesseurs

		/// <summary>
		/// Valeur du résultat transmis
		/// </summary>
		[MessageHeader()]
		public TResultat Resultat { get; set; }
		#endregion

		#region Constructeurs

		/// <summary>
		/// Constructeur
		/// </summary>
		public RetourIntegrationStreaming()
		{
		}
		#endregion
	}
}
