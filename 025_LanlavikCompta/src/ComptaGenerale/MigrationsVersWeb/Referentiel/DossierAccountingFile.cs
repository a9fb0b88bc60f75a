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

        /// <summary>
        /// Le dossier est-il soumis à l'impôt sur les sociétés ?
        /// </summary>
        public bool IsSubjectToCorporateTax { get; set; }
    }
}
