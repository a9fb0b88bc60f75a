namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// This sits in the Lanlavik.Compta.Common namespace, yet its keys use the
    /// ComptaGenerale.Common.EchangeModule root.
    /// </summary>
    public static class EchangeCodes
    {
        private const string Namespace = "ComptaGenerale.Common";
        private const string ResourceName = "EchangeModule";
        private const string ResourceNameComplet = "ComptaGenerale.Common.EchangeModule";
        private const string Racine = "ComptaGenerale.Common.EchangeModule.";
        public static readonly string FichierEchangeInexistant = Racine + "FichierEchangeInexistant";
        /// <summary>
        /// Key for an exchange file whose version is higher than this application accepts.
        /// </summary>
        public static readonly string VersionFichierEchangeSuperieur = Racine + "VersionFichierEchangeSuperieur";
    }
}
