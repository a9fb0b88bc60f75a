namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Nature de l'écriture saisie (relevé bancaire simple, ...).
    /// </summary>
    public enum NatureEcriture
    {
        ReleveSimple
    }
}
