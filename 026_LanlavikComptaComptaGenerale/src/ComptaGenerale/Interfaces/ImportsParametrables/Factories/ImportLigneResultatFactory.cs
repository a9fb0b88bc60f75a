/*
 * Turns a structured import line into a result row. It copies the line's state, break key, line id
 * and original line number, then merges the line's anomaly messages into a single description
 * string.
 */
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Factories
{
    /// <summary>
    /// Factory de l'objet ImportLigneResultat
    /// </summary>
    public static class ImportLigneResultatFactory
    {
        /// <summary>
        /// Initialiser un objet importLigneResultat à partir d'une ImportLigneInfoStructurees
        /// </summary>
        /// <param name="ligne">ImportLigneInfoStructurees servant à l'initialisation</param>
        /// <returns>L'import ligne résultat initialisé</returns>
        public static ImportLigneResultat InitialiserImportLigneResultat(ImportLigneInfoStructurees ligne)
        {
            var importLigneResultat = new ImportLigneResultat
            {
                DescriptionAnomalie = "",
                ListeChampResultat = new List<string>(),
                EtatLigne = ligne.EtatLigne,
                CleRupture = ligne.CleRupture,
                LigneId = ligne.ImportLigneId,
                NumeroLigneOrigine = ligne.NumeroLigneOrigine,
            };
            // Blank messages are dropped, the rest are ordered by severity and then deduplicated.
            // For example, A (severity 2), B (1) and A (1) sort to B, A, A and become "B, A". The
            // method throws if the line's anomaly list is null.
            var descriptionErreur = ligne.ListeImportAnomalie.Where(e=> !string.IsNullOrEmpty(e.MessageAnomalie)).OrderBy(e=>e.IpaAnomalieGravite).Select(s=>s.MessageAnomalie).Distinct().ToList();
            importLigneResultat.DescriptionAnomalie = string.Join(", ",descriptionErreur);
         
            return importLigneResultat;
        }
    }
}
