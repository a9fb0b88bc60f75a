using System;
using System.IO;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Configuration;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.PFD
{
    /// <summary>
    /// Classe helper pour l'exécuteur de migration des documents du PFD.
    /// </summary>
    public static class ExecuteurMigrationDocumentRules
    {
        /// <summary>
        /// Permet de récupérer les informations du document à copier.
        /// </summary>
        /// <param name="documentMigration">Le document à copier le document</param>
        /// <param name="dossier">Le dossier dans lequel copier le document</param>
        /// <returns>Les informations de copie du document</returns>
        public static string CreerCheminDeCopie(DocumentMigrationPFD documentMigration, Dossier dossier)
        {
            string racineChemin;
            // Uses the process working directory in this mode, otherwise the folder that holds the
            // database file, so the result depends on where the process was started.
            if (ApplicationRules.EstConfigurationModeFAH(SetupParameters.Default.Client.ConfigurationTypeDefault))
            {
                racineChemin = Environment.CurrentDirectory;
            }
            else
            {
                racineChemin = Path.GetDirectoryName(ClientContext.Current.DataBaseName);
            }

            // The folder name is year then month of the period end; a period ending in March 2023
            // gives 202303.
            string formattedDate = documentMigration.DateFinPeriode.ToString("yyyyMM", System.Globalization.CultureInfo.CurrentCulture);

            // For example, folder code D01 gives GED\D01\202303\COMPTA\file.pdf under the root;
            // backslashes are fixed, so this targets Windows paths.
            StringBuilder cheminAccGed = new StringBuilder().AppendFormat(@"GED\{0}\{1}\COMPTA\{2}", dossier.Code, formattedDate, documentMigration.NomFichier);
            return Path.Combine(racineChemin, cheminAccGed.ToString());
        }
    }
}
