using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Import
{
    /// <summary>
    /// Fabrique.
    /// </summary>
    public sealed class FabriqueClipboardQuantite : FabriqueImportClipboardHarmo<CorrespondanceQuantites>
    {
        /// <summary>
        /// Construire l'objet de sortie.
        /// </summary>
        /// <param name="champs">Champs de la ligne courante.</param>
        /// <returns>La sortie.</returns>
        protected override BusinessResult<CorrespondanceQuantites> Construire(string[] champs)
        {
            BusinessResult<CorrespondanceQuantites> resultatConstruction = base.Construire(champs);

            if (resultatConstruction.IsSuccess)
            {
                CorrespondanceQuantites entiteSortie = resultatConstruction.Value;

                // Defaults are set first, so a blank flag cell leaves the initialised value.
                ScenarioHarmonisationRules.InitialiserNouvelleCorrespondanceQuantites(entiteSortie);

                // Only one flag column follows the two codes: delete-old-code. A malformed cell
                // adds its error to the result.
                BusinessResult<bool?> valeurBooleenne = ObtenirValeurSuivante<bool>();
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
        public override BusinessResult Interagir(CorrespondanceQuantites entiteSortie, System.Collections.Generic.IEnumerable<CorrespondanceQuantites> listeEntiteSortie)
        {
            BusinessResult resultatInteragir = base.Interagir(entiteSortie, listeEntiteSortie);

            if (resultatInteragir.IsSuccess)
            {
                // On effectue les vérifications métier avant de valider l'entité
                resultatInteragir.Merge(ScenarioHarmonisationRules.ValiderCorrespondanceQuantite(entiteSortie));
            }

            return resultatInteragir;
        }
    }
}
