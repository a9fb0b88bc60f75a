/*
 * Twenty-one provenances numbered implicitly 0 to 20 in declaration order, with Automatique at 0
 * as the default.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Provenance d'un mouvement (de TVA notamment).
    /// </summary>
    public enum ProvenanceMouvement
    {
        Automatique,
        Ecriture,
        TvaCompte,
        Reglement,
        Classique,
        EcritureIVAConnexe,
        EcritureProrata,
        ModifieApresTvaDefaut,
        ModifieParUtilisateur,
        TVA,
        AffectationCodeTVA,
        EcritureRecapTVA,
        FournisseurReleveBancaire,
        Manuelle,
        MouvementTVA,
        MvtTvaAutoliquidation,
        Normale,
        ReCalculTauxTvaDepuisEcran,
        SaisieEcriture,
        TVARepresentationPourLiquidation,
        /// <summary>
        /// The last member is 20, so appending after it keeps every earlier value unchanged, unlike
        /// inserting in the middle.
        /// </summary>
        TvaImportationEcrituresExternes
    }
}
