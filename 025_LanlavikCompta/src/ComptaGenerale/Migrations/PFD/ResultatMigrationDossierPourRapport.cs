using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.PFD
{
    /// <summary>
    /// Contient l'ensemble des fichiers a migrer pour un dossier
    /// </summary>
    public class ResultatMigrationDossierPourRapport
    {
        /// <summary>
        /// Nombre total de documents dans le dossier
        /// </summary>
        public int NbTotalDocument { get; set; }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Code du dossier
        /// </summary>
        public string CodeDossier { get; set; }

        /// <summary>
        /// Liste des documents non migres
        /// </summary>
        public List<DocumentMigrationPFD> ListeDocumentNonMigre { get; set; }
    }
}
