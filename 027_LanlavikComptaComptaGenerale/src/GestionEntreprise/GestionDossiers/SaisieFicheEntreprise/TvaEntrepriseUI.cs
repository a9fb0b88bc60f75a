using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise
{
    /// <summary>
    /// VAT tab of the company. Each VAT choice (liability, return regime, when VAT becomes due,
    /// periodicity) comes as a triple: the value, an option type, and a start date. All are
    /// nullable, so an unset choice stays distinct from a default enum value.
    /// </summary>
    public class TvaEntrepriseUI
    {
        /// <summary>
        /// Id du tiers.
        /// </summary>
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Information d'assujetissement (Soumis TVA / Déclaré / Réalisateur/ Non soumis TVA)
        /// </summary>
        public InformationAssujetissement? InformationAssujetissementId { get; set; }

        /// <summary>
        /// Choix d'assujetissement (Soumis TVA / Déclaré / Réalisateur/ Non soumis TVA)
        /// </summary>
        public TypeChoixOption? OptionAssujetissementId { get; set; }
   
        /// <summary>
        /// Date de début de l'assujetissement à la TVA
        /// </summary>
        public DateTime? AssujetissementDateDebut { get; set; }

        /// <summary>
        /// Régime fiscal.
        /// </summary>
        public RegimeDeclarationTVA? RegimeDeclarationTVAId { get; set; }

        /// <summary>
        /// Type de choix option du Régime fiscal
        /// </summary>
        public TypeChoixOption? OptionRegimeDeclarationTVA { get; set; }

        /// <summary>
        /// Date de début du régime fiscal
        /// </summary>
        public DateTime? RegimeDeclarationTVADateDebut { get; set; }

        /// <summary>
        /// Type de TVA de l'entreprise
        /// </summary>
        public TypeExigibiliteTVA? ExigibiliteTVAId { get; set; }

        /// <summary>
        /// Type de choix option du type de TVA
        /// </summary>
        public TypeChoixOption? OptionExigibiliteId { get; set; }

        /// <summary>
        /// Date du choix du type de TVA
        /// </summary>
        public DateTime? ExigibiliteDateDebut { get; set; }

        /// <summary>
        /// Périodicité de TVA de l'entreprise
        /// </summary>
        public PeriodiciteTVA? PeriodiciteTVAId { get; set; }

        /// <summary>
        /// Type de choix option sur la TVA
        /// </summary>
        public TypeChoixOption? OptionPeriodiciteId { get; set; }

        /// <summary>
        /// Date de l'option sur la TVA
        /// </summary>
        public DateTime? PeriodiciteDateDebut { get; set; }

        /// <summary>
        /// Jour limite de dépot de la TVA
        /// </summary>
        public string JourLimiteDepot { get; set; }

        /// <summary>
        /// Réalisation des déclarations de TVA
        /// </summary>
        public RealisationDeclarationTVA? RealisationDeclarationTVAId { get; set; }
    }
}
