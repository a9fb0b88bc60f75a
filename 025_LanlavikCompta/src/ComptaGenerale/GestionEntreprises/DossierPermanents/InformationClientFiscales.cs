using System;
using System.ServiceModel;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
	/// <summary>
	///  Entité : InformationClientFiscales
	///  Information client repprésentant l'imputation des données consécutives aux 
	///  déclarations fiscales au niveau du tiers client (cf. liasse 2035).
	/// </summary>
	public class InformationClientFiscales
	{
		/// <summary>
		/// Date d'entrée dans le périmètre d'intégration fiscale courant
		/// </summary>
		public DateTime? DateEntree { get; set; }

		/// <summary>
		/// Date de sortie du périmètre d'intégration fiscale courant
		/// </summary>
		public DateTime? DateSortie { get; set; }

		/// <summary>
		/// Drapeau précisant que l’entreprise est en intégration fiscale
		/// </summary>
		public bool? EstIntegrationFiscale { get; set; }

		/// <summary>
		/// Périmètre d'intégration fiscale auquel appartient de l'entreprise
		/// </summary>
        public PerimetreIntegrationFiscale? Perimetre { get; set; }
	}
}
