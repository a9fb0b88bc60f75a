using Lanlavik.CFGIP.General.Parametres.Tiers;
using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
    /// <summary>
    /// UIEntities des paramètres liés à l'incrustation d'une fiche tiers dans le dossier
    /// </summary>
    public class TiersCOParam
    {
        /// <summary>
        /// Role sur lequel se base la recherche (entreprise / associé / partenaires de l'entreprise)
        /// </summary>
        public EnumRoleTiers Role { get; set; }

        /// <summary>
        /// Guid du tiers sélectionné lors de l'incrustation
        /// </summary>
        public Guid TiersId { get; set; }

        /// <summary>
        /// Le code du tiers au format "XXXX"
        /// </summary>
        public string CodeTiers { get; set; }

        /// <summary>
        /// Guid du compte lié au tiers (si compte existe déjà dans Tortalia)
        /// </summary>
        public Guid? CompteId { get; set; }

        /// <summary>
        /// Le numéro du compte lié au tiers (si compte existe déjà dans Tortalia)
        /// </summary>
        public string NumeroCompte { get; set; }

        /// <summary>
        /// Indique si l'incrustation se fait pour une création d'entreprise
        /// </summary>
        public bool EstModeCreation { get; set; }

        /// <summary>
        /// Contient la dénomination du tiers au format "Nom Prenom" ou "Raison Sociale"
        /// </summary>
        public string DenominationTiers { get; set; }
    }
}
