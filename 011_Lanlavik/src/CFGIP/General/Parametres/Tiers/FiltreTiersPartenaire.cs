using System;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Filtres à appliquer sur la liste des tiers partenaires
    /// </summary>
    public class FiltreTiersPartenaire
    {
        /// <summary>
        /// Code du tiers à sélectionner
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Libellé du tiers à sélectionner
        /// </summary>
        public string Nom { get; set; }

        /// <summary>
        /// Numéro de téléphone du tiers à sélectionner
        /// </summary>
        public string Telephone { get; set; }

        /// <summary>
        /// Code postal du tiers à sélectionner
        /// </summary>
        public string CodePostal { get; set; }

        /// <summary>
        /// Ville du tiers à sélectionner
        /// </summary>
        public string Commune { get; set; }

        /// <summary>
        /// Sélectionner que les clients
        /// </summary>
        public bool EstClient { get; set; }

        /// <summary>
        /// Sélectionner que les fournisseurs
        /// </summary>
        public bool EstFournisseur { get; set; }

        /// <summary>
        /// Sélectionner que les salariés
        /// </summary>
        public bool EstSalarie { get; set; }

        /// <summary>
        /// Sélectionner que les coopérateurs
        /// </summary>
        public bool EstCooperateur { get; set; }

        /// <summary>
        /// Indique si l'on souhaite récupérer que les tiers du périmètre du dossier
        /// </summary>
        public bool UniquementTiersDuPerimetreDossier { get; set; }

        /// <summary>
        /// Permet de filtrer les tiers qui appartiennent à l'entreprise
        /// </summary>
        public Guid EntrepriseId { get; set; }

        /// <summary>
        /// Indique si l'on est en version individuelle
        /// </summary>
        public bool EstVersionIndividuelle { get; set; }
    }
}
