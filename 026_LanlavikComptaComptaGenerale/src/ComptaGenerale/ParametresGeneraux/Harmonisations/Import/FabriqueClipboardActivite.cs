using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Import
{
    /// <summary>
    /// Fabrique.
    /// </summary>
    public sealed class FabriqueClipboardActivite : FabriqueImportClipboardHarmo<CorrespondanceActivites>
    {
        /// <summary>
        /// Construire l'objet de sortie.
        /// </summary>
        /// <param name="champs">Champs de la ligne courante.</param>
        /// <returns>La sortie.</returns>
        protected override BusinessResult<CorrespondanceActivites> Construire(string[] champs)
        {
            BusinessResult<CorrespondanceActivites> resultatConstruction = base.Construire(champs);

            if (resultatConstruction.IsSuccess)
            {
                CorrespondanceActivites entiteSortie = resultatConstruction.Value;

                // Defaults are set before the optional flag columns are read, so a blank cell
                // keeps the default instead of leaving the property unset.
                ScenarioHarmonisationRules.InitialiserNouvelleCorrespondanceActivites(entiteSortie);

                // Pasted row layout after the two codes: delete-old-code flag, then
                // take-missing-quantities flag. A malformed cell adds its error to the result, and
                // an empty cell leaves the value set by the initialisation above.
                BusinessResult<bool?> valeurBooleenne = ObtenirValeurSuivante<bool>();
                resultatConstruction.Merge(valeurBooleenne);
                if (valeurBooleenne.IsSuccess)
                {
                    if (valeurBooleenne.Value != null)
                    {
                        entiteSortie.EstSupprimerAncienCode = (bool)valeurBooleenne.Value;
                    }
                }

                valeurBooleenne = ObtenirValeurSuivante<bool>();
                resultatConstruction.Merge(valeurBooleenne);
                if (valeurBooleenne.IsSuccess)
                {
                    if (valeurBooleenne.Value != null)
                    {
                        entiteSortie.EstRepriseQuantitesInexistantes = (bool)valeurBooleenne.Value;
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
        public override BusinessResult Interagir(CorrespondanceActivites entiteSortie, System.Collections.Generic.IEnumerable<CorrespondanceActivites> listeEntiteSortie)
        {
            BusinessResult resultatInteragir = base.Interagir(entiteSortie, listeEntiteSortie);

            if (resultatInteragir.IsSuccess)
            {
                // On effectue les vérifications métier avant de valider l'entité
                resultatInteragir.Merge(ScenarioHarmonisationRules.ValiderCorrespondanceActivite(entiteSortie));
            }

            return resultatInteragir;
        }
    }
}
