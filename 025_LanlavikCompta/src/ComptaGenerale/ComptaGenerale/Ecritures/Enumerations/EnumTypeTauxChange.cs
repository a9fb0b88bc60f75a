namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Enumération EnumTypeTauxChange (valeurs nommées par le code).
    /// </summary>
    public enum EnumTypeTauxChange
    {
        Bancaire
    }
}
