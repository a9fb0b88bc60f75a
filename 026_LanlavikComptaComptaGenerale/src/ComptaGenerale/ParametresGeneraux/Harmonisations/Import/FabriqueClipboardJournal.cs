/*
 * Builds a journal correspondence from one pasted clipboard line and checks it before it joins the
 * list. Construire lets the generic base read the old and new codes, resets the entity to its
 * journal defaults, then reads three more values in turn: label carry-over, contra-account
 * carry-over and deletion of the old code. Interagir first runs the generic duplicate and order
 * step, and adds the journal rules only if that step passed.
 */
using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Import
{
    /// <summary>
    /// Fabrique.
    /// </summary>
    public sealed class FabriqueClipboardJournal : FabriqueImportClipboardHarmo<CorrespondanceJournaux>
    {
        /// <summary>
        /// Construire l'objet de sortie.
        /// </summary>
        /// <param name="champs">Champs de la ligne courante.</param>
        /// <returns>La sortie.</returns>
        protected override BusinessResult<CorrespondanceJournaux> Construire(string[] champs)
        {
            BusinessResult<CorrespondanceJournaux> resultatConstruction = base.Construire(champs);

            if (resultatConstruction.IsSuccess)
            {
                CorrespondanceJournaux entiteSortie = resultatConstruction.Value;

                // Defaults are set before the booleans are read, so a cell that yields null leaves
                // the default in place rather than forcing false.
                ScenarioHarmonisationRules.InitialiserNouvelleCorrespondanceJournaux(entiteSortie);

                // These reads run in sequence after the two codes read by the base Construire, so
                // reordering the three blocks changes which column feeds which property.
                BusinessResult<bool?> valeurBooleenne = ObtenirValeurSuivante<bool>();
                // A failed read adds its errors to the line's result but does not stop the later
                // reads, so every bad column of the line is reported together.
                resultatConstruction.Merge(valeurBooleenne);
                if (valeurBooleenne.IsSuccess)
                {
                    if (valeurBooleenne.Value != null)
                    {
                        entiteSortie.EstRepriseLibelle = (bool)valeurBooleenne.Value;
                    }
                }

                valeurBooleenne = ObtenirValeurSuivante<bool>();
                resultatConstruction.Merge(valeurBooleenne);
                if (valeurBooleenne.IsSuccess)
                {
                    if (valeurBooleenne.Value != null)
                    {
                        entiteSortie.EstRepriseCompteContrepartie = (bool)valeurBooleenne.Value;
                    }
                }

                valeurBooleenne = ObtenirValeurSuivante<bool>();
                resultatConstruction.Merge(valeurBooleenne);
                if (valeurBooleenne.IsSuccess)
                {
                    if (valeurBooleenne.Value != null)
                    {
                        entiteSortie.EstSupprimerAncienCode = (bool)valeurBooleenne.Value;
                    }
                }
            }

            return resultatConstruction;
        }

        /// <summary>
        /// Controle les rêgles métier après avoir créé l'instance de l'objet de sortie.
        /// </summary>
        /// <param name="entiteSortie">Les propriétés de l'objet de sortie.</param>
        /// <param name="listeEntiteSortie">La liste courante.</param>
        /// <returns>Résultat du contrôle.</returns>
        public override BusinessResult Interagir(CorrespondanceJournaux entiteSortie, System.Collections.Generic.IEnumerable<CorrespondanceJournaux> listeEntiteSortie)
        {
            BusinessResult resultatInteragir = base.Interagir(entiteSortie, listeEntiteSortie);

            // The journal rules run only when the base found no duplicate old code, so a
            // duplicated line reports only the duplicate error.
            if (resultatInteragir.IsSuccess)
            {
                // On effectue les vérifications métier avant de valider l'entité
                resultatInteragir.Merge(ScenarioHarmonisationRules.ValiderCorrespondanceJournal(entiteSortie));
            }

            return resultatInteragir;
        }
    }
}
