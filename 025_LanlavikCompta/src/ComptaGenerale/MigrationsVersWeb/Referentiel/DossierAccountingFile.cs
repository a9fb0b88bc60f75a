using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Referentiel
{
    /// <summary>
    /// Dossier
    /// </summary>
    public class DossierAccountingFile
    {
        /// <summary>
        /// Code du dossier pris en compte
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Libellé du dossier pris en compte
        /// </summary>
        public string Libelle { get; set; }

        /// <summary>
        /// Liste des exercices du dossier
        /// </summary>
        public List<ExerciceAccountingFile> Exercices { get; set; }
    }
}
