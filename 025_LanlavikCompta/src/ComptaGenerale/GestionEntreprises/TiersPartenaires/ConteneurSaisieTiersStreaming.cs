namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
	using System.Collections.Generic;
	using Lanlavik.CFGIP.General.Parametres.Tiers;
	using System.ServiceModel;
	using Lanlavik.ServiceModel.Streaming;

	/// <summary>
	/// Permet d'échanger des conteneurs de saisie de tiers avec le service en streaming
	/// </summary>
	public class ConteneurSaisieTiersStreaming : ParametersBase
	{
		/// <summary>
		/// The list travels in a message header, so a large list makes the header larger and is not
		/// streamed.
		/// </summary>
		[MessageHeader]
		public List<ConteneurSaisieTiers> ListeConteneurSaisieTiers { get; set; }
	}
}
