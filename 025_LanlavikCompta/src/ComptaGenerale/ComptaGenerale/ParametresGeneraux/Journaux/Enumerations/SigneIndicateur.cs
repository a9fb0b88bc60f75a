namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations
{
    /// <summary>
    /// Enumération SigneIndicateur (valeurs nommées par le code).
    /// </summary>
    public enum SigneIndicateur
    {
        SignePlus,
        SigneDiviser,
        SigneMoins,
        SigneMultplier
    }
}
