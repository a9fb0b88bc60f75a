using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Import
{
    /// <summary>
    /// Classe pour l'import des TVAs du dossier.
    /// </summary>
    public class FabriqueDossierTva : FabriqueImportDossierHarmo<TVA, CorrespondanceTVA>
    {
        /// <summary>
        /// Construire.
        /// </summary>
        /// <param name="entiteEntree">Entité en entrée.</param>
        /// <returns>Objet métier.</returns>
        protected override BusinessResult<CorrespondanceTVA> Construire(TVA entiteEntree)
        {
            var resultat = base.Construire(entiteEntree);

            // Defaults are set first; only the old code comes from the VAT record, and the new
            // code stays unset.
            ScenarioHarmonisationRules.InitialiserNouvelleCorrespondanceTVA(resultat.Value);

            resultat.Value.AncienCode = entiteEntree.Code;

            return resultat;
        }
    }
}
