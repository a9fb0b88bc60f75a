namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Mode de permanence d'une donnée en saisie d'écritures.
    /// </summary>
    public enum ModePermanenceEcri
    {
        Non,
        SaisieMasquee,
        Saisissable,
        Ecriture,
        PermanenceAvecLettrageChoixCaptageAECloture,
        PlanComptable,
        SaisieFacultative,
        SaisieObligatoire
    }
}
