using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Import
{
    /// <summary>
    /// Classe pour l'import des quantités du dossier.
    /// </summary>
    public class FabriqueDossierQuantite : FabriqueImportDossierHarmo<Quantite, CorrespondanceQuantites>
    {
        /// <summary>
        /// Construire.
        /// </summary>
        /// <param name="entiteEntree">Entité en entrée.</param>
        /// <returns>Objet métier.</returns>
        protected override BusinessResult<CorrespondanceQuantites> Construire(Quantite entiteEntree)
        {
            var resultat = base.Construire(entiteEntree);

            // Defaults are set first; only the old code comes from the record, and the new code
            // stays unset.
            ScenarioHarmonisationRules.InitialiserNouvelleCorrespondanceQuantites(resultat.Value);

            resultat.Value.AncienCode = entiteEntree.Code;

            return resultat;
        }
    }
}
