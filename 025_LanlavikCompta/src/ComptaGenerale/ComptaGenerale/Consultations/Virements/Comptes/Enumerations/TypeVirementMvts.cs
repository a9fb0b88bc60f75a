namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.Enumerations
{
    /// <summary>
    /// Enumération TypeVirementMvts (valeurs nommées par le code).
    /// </summary>
    public enum TypeVirementMvts
    {
        VirementODs,
        Simple
    }
}
