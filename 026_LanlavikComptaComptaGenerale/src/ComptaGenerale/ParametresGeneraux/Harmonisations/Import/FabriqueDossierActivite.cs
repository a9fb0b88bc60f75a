/*
 * Turns an activity of the current dossier into an activity correspondence whose old code is the
 * activity's assembled code, with the other settings left at their initial values.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Import
{
    /// <summary>
    /// Classe pour l'import des activités du dossier.
    /// </summary>
    public class FabriqueDossierActivite : FabriqueImportDossierHarmo<Activite, CorrespondanceActivites>
    {
        /// <summary>
        /// Construire.
        /// </summary>
        /// <param name="entiteEntree">Entité en entrée.</param>
        /// <returns>Objet métier.</returns>
        protected override BusinessResult<CorrespondanceActivites> Construire(Activite entiteEntree)
        {
            var resultat = base.Construire(entiteEntree);

            ScenarioHarmonisationRules.InitialiserNouvelleCorrespondanceActivites(resultat.Value);

            // Assigned after initialisation, so the dossier's code is the one the correspondence
            // keeps.
            resultat.Value.AncienCode = CodeActiviteRules.AssemblerCodeActivite(entiteEntree.CodeActivite);

            return resultat;
        }
    }
}
