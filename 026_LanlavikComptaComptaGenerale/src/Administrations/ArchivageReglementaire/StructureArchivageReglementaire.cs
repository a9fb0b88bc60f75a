using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ArchivageReglementaire
{
    /// <summary>
    /// Each value is turned into an archive file by GenererArchive.
    /// </summary>
    public enum EnumConcept
    {
        FEC
    }

    /// <summary>
    /// Classe contenant la structure d'un concept d'archivage réglementaire
    /// </summary>
    public class StructureArchivageReglementaire
    {
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public StructureArchivageReglementaire()
        {
            this.ListeDescriptionColonne = new List<DescriptionStructureArchivageReglementaire>();
        }

        #region Propriétés

        /// <summary>
        /// Liste des colonnes du concept
        /// </summary>
        public List<DescriptionStructureArchivageReglementaire> ListeDescriptionColonne { get; set; }

        /// <summary>
        /// Type de concept pris en charge
        /// </summary>
        public EnumConcept TypeConcept { get; set; }

        #endregion Propriétés
    }
}
