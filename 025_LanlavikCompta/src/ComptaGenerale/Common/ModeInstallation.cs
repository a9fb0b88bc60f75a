namespace Lanlavik.Compta.ComptaGenerale.Common
{
    /// <summary>
    /// Mode d'installation (type de contrat) transmis avec le résultat de mise à jour d'un module.
    /// </summary>
    public enum ModeInstallation
    {
    }
}
