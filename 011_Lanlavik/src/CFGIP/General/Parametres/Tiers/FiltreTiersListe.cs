using System;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Filtres à appliquer sur la liste des tiers
    /// </summary>
    public class FiltreTiersListe
    {
        /// <summary>
        /// Role du tiers à sélectionner
        /// </summary>
        public EnumRoleTiers RoleTiers { get; set; }

        /// <summary>
        /// Code du tiers à sélectionner
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Libellé du tiers à sélectionner
        /// </summary>
        public string Nom { get; set; }

        /// <summary>
        /// Code postal du tiers à sélectionner
        /// </summary>
        public string CodePostal { get; set; }

        /// <summary>
        /// Ville du tiers à sélectionner
        /// </summary>
        public string Commune { get; set; }

        /// <summary>
        /// Numéro de téléphone du tiers à sélectionner
        /// </summary>
        public string Telephone { get; set; }

        /// <summary>
        /// Indique si l'on ne doit pas remonter les tiers masqués
        /// </summary>
        public bool RecupererTiersMasques { get; set; }

        /// <summary>
        /// Permet de filtrer les tiers qui appartiennent à l'entreprise
        /// </summary>
        public Guid EntrepriseId { get; set; }

        /// <summary>
        /// Indique si l'on est en version individuelle
        /// </summary>
        public bool EstVersionIndividuelle { get; set; }

        /// <summary>
        /// Filtrer selon le code comptable
        /// </summary>
        public string Compte { get; set; }

        /// <summary>
        /// Indique si l'on souhaite récupérer que les tiers du périmètre du dossier
        /// </summary>
        public bool UniquementTiersDuPerimetreDossier { get; set; }

        /// <summary>
        /// Indique si on veut charger une liste de tiers complète ou non
        /// </summary>
        public bool EstChargementListeTiersComplete { get; set; }
    }
}
