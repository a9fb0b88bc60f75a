namespace Lanlavik.Progiciel.Licence
{
    /// <summary>
    /// Identifiants des fonctions soumises à droits de la licence du client.
    /// </summary>
    public static class LicenceFunctions
    {
        /// <summary>
        /// Mise à jour de la licence installée.
        /// </summary>
        public const string RightLicenceUpdate = "Licence.Update";
    }
}
