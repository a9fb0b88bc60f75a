/*
 * Defines the string keys for common error messages, such as SQL constraint, file, installation
 * and licence errors. Each key is built by appending a suffix to one dotted root, so every key
 * reads "Common.CommonErrors.<Name>".
 */
namespace Lanlavik.Compta.Common
{
    public static class CommonErrorsCodes
    {
        private const string Namespace = "Common";
        private const string ResourceName = "CommonErrors";
        private const string ResourceNameComplet = "Common.CommonErrors";
        /// <summary>
        /// Racine is ResourceNameComplet plus a trailing dot, and every key below is built on it.
        /// The dot keeps the suffix separate: SqlForeignKey becomes
        /// "Common.CommonErrors.SqlForeignKey".
        /// </summary>
        private const string Racine = "Common.CommonErrors.";

        /// <summary>
        /// These fields are static readonly rather than const, so their values are set when the
        /// class is initialized. They therefore cannot be used as switch case labels or attribute
        /// arguments.
        /// </summary>
        public static readonly string SqlConstraint = Racine + "SqlConstraint";
        public static readonly string SqlCustomError = Racine + "SqlCustomError";
        public static readonly string SqlForeignKey = Racine + "SqlForeignKey";
        public static readonly string SqlPrimaryKey = Racine + "SqlPrimaryKey";
        public static readonly string SqlOther = Racine + "SqlOther";
        public static readonly string SqlIndexUnique = Racine + "SqlIndexUnique";
        public static readonly string IOFichierErreur = Racine + "IOFichierErreur";
        public static readonly string ErreurCheminInstallIMAppliNonTrouve = Racine + "ErreurCheminInstallIMAppliNonTrouve";
        public static readonly string ErreurInstallUNC = Racine + "ErreurInstallUNC";
        public static readonly string ErreurInstanceSQLNonTrouvee = Racine + "ErreurInstanceSQLNonTrouvee";
        public static readonly string ErreurTachePlanifieeDejaExistante = Racine + "ErreurTachePlanifieeDejaExistante";
        public static readonly string ErreurLicenceGINonActivee = Racine + "ErreurLicenceGINonActivee";        
    }
}
