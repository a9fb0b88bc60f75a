namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.Enumerations
{
    /// <summary>
    /// TypeVirementMvts
    /// </summary>
    public enum TypeVirementMvts
    {
        VirementODs,
        Simple
    }
}
