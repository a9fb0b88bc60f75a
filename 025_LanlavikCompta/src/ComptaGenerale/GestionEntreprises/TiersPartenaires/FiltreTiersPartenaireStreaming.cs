namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
	using System;
	using Lanlavik.CFGIP.General.Parametres.Tiers;
	using System.ServiceModel;
	using Lanlavik.ServiceModel.Streaming;
	using GestionEntreprises.TiersPartenaires;

	/// <summary>
	/// Filtre de tiers partenaire au format attendu par la couche de son utilisation. Container pour utiliser le streaming avec IWS
	/// </summary>
	[MessageContract]
	public class FiltreTiersPartenaireStreaming : ParametersBase
	{
		/// <summary>
		/// Filtre de recherche de tiers partenaires
		/// </summary>
		[MessageHeader]
		public FiltreTiersPartenaire Filtre { get; set; }

		/// <summary>
		/// Périmètre où effectuer la recherche
		/// </summary>
		[MessageHeader]
		public Guid PerimetreId { get; set; }
	}
}
