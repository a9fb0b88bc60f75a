namespace Lanlavik.Compta.ComptaGenerale.Common
{
    /// <summary>
    /// Langue de l'application.
    /// </summary>
    public enum LangueApplication
    {
        Fr,
        En,
        Alle,
        Es,
        It,
        Nl,
        Por
    }
}
