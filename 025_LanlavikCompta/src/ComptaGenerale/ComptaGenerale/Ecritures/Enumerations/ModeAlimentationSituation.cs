namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// ModeAlimentationSituation
    /// </summary>
    public enum ModeAlimentationSituation
    {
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
