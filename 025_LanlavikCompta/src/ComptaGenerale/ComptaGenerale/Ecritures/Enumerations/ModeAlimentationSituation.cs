/*
 * Sixteen members with implicit values 0 to 15, none given an explicit number.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Enumération ModeAlimentationSituation (valeurs nommées par le code).
    /// </summary>
    public enum ModeAlimentationSituation
    {
        /// <summary>
        /// Calcul, at 0, is what an uninitialised value of this type reads as.
        /// </summary>
        Calcul,
        AuMomentDuCalcul,
        Automatique,
        Ecritures,
        Manually,
        Saisie,
        AlimentationAutomatique,
        AlimentationManuelle,
        Associe,
        Auto,
        BalanceSituation,
        Calendaire,
        GestionAmortissements,
        Manuel,
        ModePreparatoire,
        OUVERTURE
    }
}
