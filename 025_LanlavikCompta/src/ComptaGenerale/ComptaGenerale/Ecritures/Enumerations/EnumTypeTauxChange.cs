namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// EnumTypeTauxChange
    /// </summary>
    public enum EnumTypeTauxChange
    {
        Bancaire
    }
}
