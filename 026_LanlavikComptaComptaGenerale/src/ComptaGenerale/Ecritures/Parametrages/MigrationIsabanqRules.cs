namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    using System;
    using System.IO;

    /// <summary>
    /// Regles metiers liées à la migration Isabanque
    /// </summary>
    public static class MigrationIsabanqRules
    {
        /// <summary>
        /// Vérifie que le répertoire passé en parametre soit valide
        ///     - Ne soit pas null ou vide
        ///     - Existe
        /// </summary>
        /// <param name="repertoire">Repertoire à contrôler</param>
        /// <returns>Vrai si le repertoire est valide</returns>
        public static bool EstRepertoireIsabanqueValide(string repertoire)
        {
            // Checks that the folder exists and holds the executable directly inside it.
            string nomExe = "Isabanq.exe";
            if (string.IsNullOrWhiteSpace(repertoire) || !Directory.Exists(repertoire))
            {
                return false;
            }
            else
            {
                // Appends a backslash so the file name joins onto the folder; the path is built
                // with Windows separators.
                if (!repertoire.EndsWith("\\", StringComparison.CurrentCulture))
                {
                    repertoire = repertoire + "\\";
                }

                return File.Exists(repertoire + nomExe);
            }
        }
    }
}
