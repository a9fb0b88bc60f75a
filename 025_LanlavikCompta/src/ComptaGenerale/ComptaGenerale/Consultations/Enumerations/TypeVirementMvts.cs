namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations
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
