namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations
{
    /// <summary>
    /// ModeRegroupementTiers
    /// </summary>
    public enum ModeRegroupementTiers
    {
        Compte,
        RegroupementParTiers,
        CompteReglement,
        CompteTiers
    }
}
