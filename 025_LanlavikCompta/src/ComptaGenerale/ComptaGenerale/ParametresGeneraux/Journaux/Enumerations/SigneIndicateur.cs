namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations
{
    /// <summary>
    /// SigneIndicateur
    /// </summary>
    public enum SigneIndicateur
    {
        SignePlus,
        SigneDiviser,
        SigneMoins,
        SigneMultplier
    }
}
