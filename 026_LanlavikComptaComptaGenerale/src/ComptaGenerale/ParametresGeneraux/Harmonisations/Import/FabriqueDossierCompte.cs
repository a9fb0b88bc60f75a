/*
 * Turns an account of the dossier into an account correspondence: the old code is the account
 * number and auxiliary handling follows the account type, while the other options keep their
 * initial values.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Import
{
    /// <summary>
    /// Classe pour l'import des comptes du dossier.
    /// </summary>
    public sealed class FabriqueDossierCompte : FabriqueImportDossierHarmo<Compte, CorrespondanceComptes>
    {
        /// <summary>
        /// Construire.
        /// </summary>
        /// <param name="entiteEntree">Entité en entrée.</param>
        /// <returns>Objet métier.</returns>
        protected override BusinessResult<CorrespondanceComptes> Construire(Compte entiteEntree)
        {
            var resultat = base.Construire(entiteEntree);

            ScenarioHarmonisationRules.InitialiserNouvelleCorrespondanceComptes(resultat.Value);

            resultat.Value.AncienCode = entiteEntree.CompteInfosBase.Compte;

            // Overrides the initial value: true for an Auxiliaire account, false for any other
            // type.
            resultat.Value.EstTraitementCptAuxiliaires = entiteEntree.CompteInfosBase.TypeCompte == TypeCompte.Auxiliaire;

            return resultat;
        }
    }
}
