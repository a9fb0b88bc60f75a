using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise
{
    /// <summary>
    /// Tax tab of the company. TauxDecote is not nullable and defaults to 0 when nothing is
    /// entered. IntegrationFiscale is the detail object that goes with the
    /// EstIntegrationFiscaleActive flag. RegimeFiscal is a raw short code, not an enum.
    /// </summary>
    public class FiscaliteEntrepriseUI
    {
        /// <summary>
        /// Catégorie de revenu de l'entreprise
        /// </summary>
        public string CategorieRevenu { get; set; }

        /// <summary>
        /// Régime fiscal de l'entreprise
        /// </summary>
        public short? RegimeFiscal { get; set; }

        /// <summary>
        /// Option du régime fiscal de l'entreprise
        /// </summary>
        public TypeChoixOption? OptionRegimeFiscalId { get; set; }

        /// <summary>
        /// Date de passage au régime réel de l'entreprise
        /// </summary>
        public DateTime? DatePassageReel { get; set; }

        /// <summary>
        /// L'entreprise est soumise à l'impôt de sociétés[oui/non]
        /// </summary>
        public bool EstSoumisIS { get; set; }

        /// <summary>
        /// L'entreprise a des stocks cdj[oui/non]
        /// </summary>
        public bool EstStockCdj { get; set; }

        /// <summary>
        /// Les stocks sont calculés en fonction de la marge dégagée[oui/non]
        /// </summary>
        public bool EstStockCalculeSurMarge { get; set; }

        /// <summary>
        /// Pourcentage de décote appliqué à l'entreprise
        /// </summary>
        public decimal TauxDecote { get; set; }

        /// <summary>
        /// L'entreprise doit écreter lorsqu'il y a variation de prix dans les stocks[oui/non]
        /// </summary>
        public bool EstEcretementVariationPrix { get; set; }

        /// <summary>
        /// Option intégration fiscale de l'entreprise
        /// </summary>
        public bool EstIntegrationFiscaleActive { get; set; }

        /// <summary>
        /// Objet d'intégration fiscale de l'entreprise
        /// </summary>
        public IntegrationFiscale IntegrationFiscale { get; set; }
    }
}
