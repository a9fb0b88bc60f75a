using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.DemanderCodeTempoPI;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive
{
    /// <summary>
    /// Résultat de l'export des données vers la plateforme : code temporaire obtenu, jetons de
    /// publication des dossiers et messages d'erreur cumulés.
    /// </summary>
    public class ResultatExportDonneesVersPFI
    {
        /// <summary>
        /// Code temporaire obtenu de la plateforme pour l'import des données exportées
        /// </summary>
        public CodeTemporaire CodeTemporairePFI { get; set; }

        /// <summary>
        /// Jetons de publication, par code de dossier exporté
        /// </summary>
        public Dictionary<string, string> DictionnaireTokensDossiers { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Messages d'erreur des exports, cumulés
        /// </summary>
        public string MessagesErreurs { get; set; }
    }
}
