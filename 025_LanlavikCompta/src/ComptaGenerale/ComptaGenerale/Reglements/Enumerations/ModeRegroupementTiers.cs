namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations
{
    /// <summary>
    /// Enumération ModeRegroupementTiers (valeurs nommées par le code).
    /// </summary>
    public enum ModeRegroupementTiers
    {
        Compte,
        RegroupementParTiers,
        CompteReglement,
        CompteTiers
    }
}
