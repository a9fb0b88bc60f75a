namespace Lanlavik.CFGIP.Common.Rules
{
    using System;
    using System.IO;
    using Lanlavik.Data.SqlClient;

    /// <summary>
    /// Routines de nommage des bases de données
    /// </summary>
    public static class RoutineBDDRules 
    {
        /// <summary>
        /// Donne le nom sous lequel est stockée la base réellement dans la base de données
        /// Par exemple si le chemin de la base est "C:\Bases\{COMPTA}" le nom donné sera "C_Bases_COMPTA"
        /// 
        /// Méthode porté de QuidAvantMigrations.DonneNomPhysique
        /// </summary>
        /// <param name="cheminBase">Chemin complet de la base</param>
        /// <returns>Le nom de la base tel que donné dans la base de données</returns>
        public static string DonneNomPhysique(string cheminBase)
        {
            // The last path segment is expected to be wrapped in braces, as in "{COMPTA}".
            var nomDeLaBase = Path.GetFileName(cheminBase);
            // This drops the first and last characters of the segment whatever they are, so
            // "{COMPTA}" becomes "COMPTA". A segment shorter than 2 characters throws
            // ArgumentOutOfRangeException, and a segment of exactly 2 leaves an empty name. A path
            // with no directory part makes GetDirectoryName return null, and Path.Combine then
            // throws.
            var nom = Path.Combine(Path.GetDirectoryName(cheminBase), nomDeLaBase.Substring(1, nomDeLaBase.Length - 2));
            // The ":\" replacement must run first. Otherwise the drive colon would survive and
            // give "C:_Bases_COMPTA" instead of "C_Bases_COMPTA". Example: "C:\Bases\COMPTA"
            // becomes "C_Bases\COMPTA", then "C_Bases_COMPTA".
            return nom.Replace(@":\", "_").Replace("\\", "_");
        }

        /// <summary>
        /// Donne le nom sous lequel est stockée la base réellement dans la base de données
        /// Par exemple si le nom logique de la base est "C:\Bases\COMPTA" le nom donné sera "C_Bases_COMPTA"
        /// 
        /// Méthode porté de QuidAvantMigrations.DonneNomPhysique
        /// </summary>
        /// <param name="nomLogique">Nom de la base tel que donné dans la colonne NomLogique de la table Listebases</param>
        /// <returns>Le nom de la base tel que donné dans la base de données</returns>
        public static string DonneNomPhysiqueDepuisNomLogique(string nomLogique)
        {
            // The input is expected without braces. This applies the same ordered replacements as
            // DonneNomPhysique, so DonneNomPhysiqueDepuisNomLogique(DonneNomLogique(x)) equals
            // DonneNomPhysique(x).
            return nomLogique.Replace(@":\", "_").Replace("\\", "_");
        }

        /// <summary>
        /// Retourne le nom tel que la base est définie dans le pseudo-catalogue (Table dbo.Listebases)
        /// Ce nom sera donc pour tous les sites un pseudo-chemin car il commence par '{' et fini par '}'
        /// </summary>
        /// <param name="cheminBase">Le chemin système de la base (comme c'est stocké dans la base de données à travers la propriété quidGatewayRetouch.mcBase)</param>
        /// <returns>Le non logique de la base de données (comme c'est stocké dans la colonne NomLogique de la table R83ListeBases)</returns>
        public static string DonneNomLogique(string cheminBase)
        {
            var nomDeLaBase = Path.GetFileName(cheminBase);
            // Same brace stripping as DonneNomPhysique, but the separators are kept. Example:
            // "C:\Bases\{COMPTA}" gives "C:\Bases\COMPTA".
            var nom = Path.Combine(Path.GetDirectoryName(cheminBase), nomDeLaBase.Substring(1, nomDeLaBase.Length - 2));
            return nom;
        }

        /// <summary>
        /// Vérifie si un schéma existe ou non sur la connexion à laquelle est connectée l'application courante
        /// </summary>
        /// <param name="nomBaseLogique">Nom de la base logique à vérifier</param>
        /// <param name="nomSchema">Nom du schéma à vérifier</param>
        /// <returns>true s'il existe pour la base, false sinon</returns>
        public static bool SchemaExiste(string nomBaseLogique, string nomSchema)
        {
            // A new SqlHelper is created on every call. Whether the schema name is matched with or
            // without regard to case depends on the dictionary that GetSchemasVersion returns.
            return new SqlHelper().GetSchemasVersion(nomBaseLogique).ContainsKey(nomSchema);
        }

        /// <summary>
        /// Donne le nom sous lequel est stockée la base de sauvegarde dans la base de données
        /// Par exemple si le chemin de la base est C:\Bases Nom de la base tel que répertorié dans la base de données QUID est REFREFQUID
        /// </summary>
        /// <param name="cheminBase">Chemin complet de la base</param>
        /// <returns>Le nom de la base de sauvegarde</returns>
        public static string DonneNomSauvegarde(string cheminBase)
        {
            // Only the last segment is used and the directory is discarded.
            var nomDeLaBase = Path.GetFileName(cheminBase);
            // Example: "C:\Bases\{REFREFQUID}" gives "REFREFQUID". A segment shorter than 2
            // characters throws.
            var nom = nomDeLaBase.Substring(1, nomDeLaBase.Length - 2);
            return nom;
        }

        /// <summary>
        /// Retourner le nom logique de la base de sauvegarde a partir du nom logique de la base principale de sauvegarde
        /// </summary>
        /// <param name="nomLogiqueBasePrincipaleDeSauvegarde">nom logique base principale</param>
        /// <returns>Le nom de la base logique de sauvegarde Valdico</returns>
        public static string DonneNomLogiqueSauvegardeValDico(string nomLogiqueBasePrincipaleDeSauvegarde)
        {
            // This is the same rule as DonneNomLogiqueValDico. Example: "C:\Bases\COMPTA" gives
            // "C:\Bases\COMPTA\VALDICO".
            return Path.Combine(nomLogiqueBasePrincipaleDeSauvegarde, "VALDICO");
        }

        /// <summary>
        /// Retourner le nom physique de la base de sauvegarde a partir du nom physique de la base principale de sauvegarde
        /// </summary>
        /// <param name="nomPhysiqueBasePrincipaleDeSauvegarde">nom physique base principale</param>
        /// <returns>Le nom physique de la base de sauvegarde Valdico</returns>
        public static string DonneNomPhysiqueSauvegardeValDico(string nomPhysiqueBasePrincipaleDeSauvegarde)
        {
            // This is the same rule as DonneNomPhysiqueValDico. The suffix matches what
            // DonneNomPhysiqueDepuisNomLogique produces from the logical VALDICO name:
            // "C_Bases_COMPTA_VALDICO".
            return nomPhysiqueBasePrincipaleDeSauvegarde + "_VALDICO";
        }

        /// <summary>
        /// Donne le nom  sous lequel est stocké le fichier LDF sur le disque
        /// Par exemple si le nom donné par la base de donné pour le chemin de la base est REFREFQUID, le nom donné sera REFREFQUID_log.ldf
        /// </summary>
        /// <param name="nomPhysique">Nom de la base de données (après avoir enlevé '{' et '}')</param>
        /// <returns>Le nom du fichier LDF sous lequel le fichier est stocké</returns>
        public static string DonneFileLDF(string nomPhysique)
        {
            return nomPhysique + "_log.ldf";
        }

        /// <summary>
        /// Donne le nom sous lequel est stocké le fichier MDF sur le disque
        /// Par exemple si le nom donné par la base de données pour le chemin de la base est REFREFQUID, le nom donné sera REFREFQUID.mdf
        /// </summary>
        /// <param name="nomPhysique">Nom de la base de données (après avoir enlever '{' et '}')</param>
        /// <returns>Le nom du fichier MDF sous lequel le fichier est stocké</returns>
        public static string DonneFileMDF(string nomPhysique)
        {
            return nomPhysique + ".mdf";
        }

        /// <summary>
        /// Donne le nom du fichier à restorer pour un nom logique donné
        /// </summary>
        /// <param name="nomLogique">Nom logique de la base</param>
        /// <returns>Le nom du fichier de backup</returns>
        public static string DonneNomBackup(string nomLogique)
        {
            // The separators are removed, not replaced with "_". Example: "C:\Bases\COMPTA" gives
            // "CBasesCOMPTA". ":\" is removed first, so the colon goes with it; removing "\" first
            // would leave "C:BasesCOMPTA".
            return nomLogique.Replace(":\\", string.Empty).Replace("\\", string.Empty);
        }

        /// <summary>
        /// Donne le nom physique de la base de validation dictionnaire
        /// </summary>
        /// <param name="nomPhysiqueBasePrincipale">Nom physique de la base principale</param>
        /// <returns>Le nom physique de la base de validation dictionnaire</returns>
        public static string DonneNomPhysiqueValDico(string nomPhysiqueBasePrincipale)
        {
            return nomPhysiqueBasePrincipale + "_VALDICO";
        }

        /// <summary>
        /// Donne le nom logique de la base de validation dictionnaire
        /// </summary>
        /// <param name="nomLogiqueBasePrincipale">Nom logique de la base principale</param>
        /// <returns>Le nom logique de la base de validation dictionnaire</returns>
        public static string DonneNomLogiqueValDico(string nomLogiqueBasePrincipale)
        {
            // Path.Combine adds a separator only if the base does not already end with one. This
            // keeps the logical VALDICO name a subpath of the main logical name.
            return Path.Combine(nomLogiqueBasePrincipale, "VALDICO");
        }

        /// <summary>
        /// Donne le chemin du fichier de log de la base concernée
        /// </summary>
        /// <param name="repertoireBaseLocal">Chemin du repertoire des bases en local.</param>
        /// <param name="dataBaseName">Nom physique de la base concernée</param>
        /// <returns>Le chemin complet du fichier LDF</returns>
        public static string GetPathFileLDF(string repertoireBaseLocal, string dataBaseName)
        {
            // Both null and empty fall back to the server directory. A string of spaces does not
            // fall back and is passed to Path.Combine as is.
            if (string.IsNullOrEmpty(repertoireBaseLocal))
            {
                // par défaut, on utilise le répertoire des bases du serveur
                repertoireBaseLocal = new SqlHelper().DatabaseDirectoryPath;
            }

            // Example: with "D:\Data" and "C_Bases_COMPTA", the result is
            // "D:\Data\C_Bases_COMPTA_log.ldf".
            return Path.Combine(repertoireBaseLocal, DonneFileLDF(dataBaseName));
        }

        /// <summary>
        /// Donne le chemin du fichier de données de la base concernée
        /// </summary>
        /// <param name="repertoireBaseLocal">Chemin du repertoire des bases en local.</param>
        /// <param name="dataBaseName">Nom physique de la base concernée</param>
        /// <returns>Le chemin complet du fichier MDF</returns>
        public static string GetPathFileMDF(string repertoireBaseLocal, string dataBaseName)
        {
            // Same fallback rule as GetPathFileLDF. Both paths therefore land in the same
            // directory when no local directory is given.
            if (string.IsNullOrEmpty(repertoireBaseLocal))
            {
                // par défaut, on utilise le répertoire des bases du serveur
                repertoireBaseLocal = new SqlHelper().DatabaseDirectoryPath;
            }

            // Example: with "D:\Data" and "C_Bases_COMPTA", the result is
            // "D:\Data\C_Bases_COMPTA.mdf".
            return Path.Combine(repertoireBaseLocal, DonneFileMDF(dataBaseName));
        }
                
        /// <summary>
        /// Noms de schéma utilisés
        /// </summary>
        public static class NomSchema
        {
            /// <summary>
            /// Schéma de la Quid
            /// </summary>
            public const string Quid = "QUID";            
        }        
    }
}
