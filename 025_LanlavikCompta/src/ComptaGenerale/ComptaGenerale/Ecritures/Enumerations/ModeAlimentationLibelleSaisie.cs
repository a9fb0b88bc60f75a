/*
 * A single-choice enum of twenty members numbered implicitly 0 to 19, so inserting one shifts the
 * value of every member after it.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Mode d'alimentation du libellé (ou du numéro) en saisie.
    /// </summary>
    public enum ModeAlimentationLibelleSaisie
    {
        /// <summary>
        /// Libelle is 0 and so the default of an unset field, while Vide is 1.
        /// </summary>
        Libelle,
        Vide,
        AucunLibelle,
        DernierLibelle,
        DernierMouvement,
        Libelle2,
        LibelleCompte,
        LibelleDuCompte,
        PremierMouvement,
        PreviousLibelle,
        AChaqueElement,
        LibelléDuCompteComptable,
        MemeLibelleCompteTva,
        MemeLibelleRef,
        MemeLibelleSaisie,
        Premier,
        PremierCompte,
        PremierElement,
        RecopieEnrichie,
        SaisiePermanenteSilencieux
    }
}
