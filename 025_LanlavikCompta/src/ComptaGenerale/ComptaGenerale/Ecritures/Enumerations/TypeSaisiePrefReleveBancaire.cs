/*
 * Twenty-three bank statement entry preferences with implicit values 0 to 22 and no Flags
 * attribute.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Préférence de saisie des relevés bancaires.
    /// </summary>
    public enum TypeSaisiePrefReleveBancaire
    {
        DeviseAlternativeAffichee,
        /// <summary>
        /// Values are sequential, not powers of two: OR-ing this member (1) with APIBanqueFluxTemps
        /// (2) gives 3, which is AffichageCodeOperation.
        /// </summary>
        DeviseAlternativeSaisieAutorisee,
        APIBanqueFluxTemps,
        AffichageCodeOperation,
        AffichageDateValeur,
        AffichageLibelleCompte,
        AffichageMontants,
        CalculAutomatiqueTVA,
        CodeModePaiement,
        ComptesAuLibelleRepris,
        IncrementAutoNumeroPiece,
        LibelleContrepartieAutogeneree,
        LibelleTVAAutogeneree,
        LimitationListeComptesMvt,
        NumeroContrepartieAutogeneree,
        RepriseLibellePlanComptable,
        SaisieAssistee,
        SaisieDateFacture,
        SaisieMontantsTVA,
        SaisieNumeroPiece,
        TendanceLibelleSaisie,
        TypeLibelleRecoAutoId,
        /// <summary>
        /// UtilisationComptesAssocies is last, at 22.
        /// </summary>
        UtilisationComptesAssocies
    }
}
