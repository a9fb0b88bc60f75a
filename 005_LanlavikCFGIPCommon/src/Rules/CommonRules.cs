namespace Lanlavik.CFGIP.Common.Rules
{
    using System.IO;
    using System.Reflection;

    /// <summary>
    /// Règles communes aux applications.
    /// </summary>
    public static class CommonRules
    {
        /// <summary>
        /// Numéro de version de l'application (version de l'assembly).
        /// </summary>
        public static string NumeroVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// Nom du fichier de correspondance déposé dans un répertoire de bases : il donne le chemin
        /// physique de ce répertoire vu depuis le serveur SQL.
        /// </summary>
        public const string NomFichierCorrespondanceRepertoire = "Correspondance.txt";

        /// <summary>
        /// Lit le fichier de correspondance du répertoire donné et retourne le chemin physique qu'il contient.
        /// Sans fichier (ou fichier vide), le répertoire donné est retourné tel quel.
        /// </summary>
        /// <param name="repertoire">Le répertoire vu depuis le poste</param>
        /// <returns>Le répertoire vu depuis le serveur SQL</returns>
        public static string LireFichierCorrespondanceRepertoire(string repertoire)
        {
            if (string.IsNullOrEmpty(repertoire))
            {
                return repertoire;
            }
            string fichier = Path.Combine(repertoire, NomFichierCorrespondanceRepertoire);
            if (!File.Exists(fichier))
            {
                return repertoire;
            }
            foreach (string ligne in File.ReadAllLines(fichier))
            {
                if (!string.IsNullOrWhiteSpace(ligne))
                {
                    return ligne.Trim();
                }
            }
            return repertoire;
        }
    }
}
