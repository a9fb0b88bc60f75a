using System;
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Description d'une table qui possède un Id Fonctionnel écriture.
    /// </summary>
    public class DescriptionTableIdFonctionnelEcriture
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        public String NomTable { get; set; }

        /// <summary>
        /// Nom de la colonne qui contient la valeur de SiteCreation
        /// </summary>
        public String NomColonneSiteCreation { get; set; }

        /// <summary>
        /// Nom de la colonne qui contient la valeur de CollaCreation
        /// </summary>
        public String NomColonneCollaCreation { get; set; }

        /// <summary>
        /// Nom de la colonne qui contient la valeur de DateCreation
        /// </summary>
        public String NomColonneDateCreation { get; set; }

        /// <summary>
        /// Nom de la colonne qui contient la valeur de NoOrdre
        /// </summary>
        public String NomColonneNoOrdre { get; set; }

        /// <summary>
        /// Nom de la colonne qui contient la valeur de ProvenanceEcriture
        /// </summary>
        public String NomColonneProvenance { get; set; }
    }
}
