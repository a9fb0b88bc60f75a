using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Import
{
    /// <summary>
    /// Classe pour l'import des journaux du dossier.
    /// </summary>
    public class FabriqueDossierJournal : FabriqueImportDossierHarmo<Journal, CorrespondanceJournaux>
    {
        /// <summary>
        /// Construire.
        /// </summary>
        /// <param name="entiteEntree">Entité en entrée.</param>
        /// <returns>Objet métier.</returns>
        protected override BusinessResult<CorrespondanceJournaux> Construire(Journal entiteEntree)
        {
            var resultat = base.Construire(entiteEntree);

            // Defaults are set first; the new code is left for the user to fill in.
            ScenarioHarmonisationRules.InitialiserNouvelleCorrespondanceJournaux(resultat.Value);

            resultat.Value.AncienCode = entiteEntree.Code;

            return resultat;
        }
    }
}
