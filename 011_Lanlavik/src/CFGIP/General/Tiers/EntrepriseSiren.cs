/*
 * Holds a company's identification and address data, keyed by a Siren and Nic pair, as plain
 * get/set properties with no serialization attributes and no logic.
 */
using Lanlavik.CFGIP.General.Parametres.Tiers;
using System;

namespace Lanlavik.CFGIP.General.Tiers
{
    public class EntrepriseSiren
    {
        public string Siren { get; set; }

        public string Nic { get; set; }

        public string Libelle { get; set; }

        public Guid? Titre { get; set; }

        public string Nom { get; set; }

        public string Prenom { get; set; }

        public string Adresse { get; set; }

        public string ComplementAdresse { get; set; }

        public string CodePostal { get; set; }

        public string Ville { get; set; }

        public string CodeInsee { get; set; }

        public string Activite { get; set; }

        public string FormeJuridique { get; set; }

        public string CodeAPE2 { get;set; }

        public string NrTva { get; set; }

        public string DistributionSpeciale { get; set; }

        public string Cedex { get; set; }

        public string LibelleCedex { get; set; }

        /// <summary>
        /// The creation date is kept as text, so any parsing or format check happens wherever it is
        /// read.
        /// </summary>
        public string DateCreation { get; set; }

        /// <summary>
        /// A plain bool, so it is false when never set.
        /// </summary>
        public bool EstEntrepreneurIndividuel { get; set; }

        public string NomComplet { get; set; }
    }
}
