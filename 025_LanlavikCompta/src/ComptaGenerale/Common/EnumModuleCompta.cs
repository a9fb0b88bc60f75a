namespace Lanlavik.Compta.ComptaGenerale.Common
{
    /// <summary>
    /// Module de la comptabilité.
    /// </summary>
    public enum EnumModuleCompta
    {
        Emprunt,
        ContratLocation,
        Loyers
    }
}
