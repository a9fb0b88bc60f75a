using Lanlavik.Diagnostics.Tracing;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Application cliente de la comptabilité : l'application du progiciel avec les informations de trace
    /// propres au dossier ouvert.
    /// </summary>
    public class COApplication : Lanlavik.Progiciel.Windows.Application
    {
        /// <summary>
        /// Complément porté par les traces d'exception (dossier ouvert) ; vide si aucun dossier n'est ouvert.
        /// </summary>
        public static string ComplementLogInformation { get; set; }

        /// <summary>
        /// Indique si une licence CalreLix (gestion interne) est enregistrée. Aucune partie du programme ne
        /// l'enregistre ici : elle reste fausse et les intégrations vers la gestion interne sont refusées.
        /// </summary>
        public static bool EstLicenceCalreLixEnregistree { get; }

        /// <summary>
        /// Composant de chat de l'application (conteneur du bouton de chat), lu par réflexion ; null tant
        /// qu'aucun composant de chat n'est installé.
        /// </summary>
        private object ChatBotOnTheApp { get; }

        /// <summary>
        /// Complément des traces d'exception : le dossier ouvert.
        /// </summary>
        public override string ExceptionLogInformation
        {
            get { return ComplementLogInformation ?? string.Empty; }
        }

        /// <summary>
        /// Informations communes des traces, rattachées au dossier de suivi de la télémétrie.
        /// </summary>
        protected override TraceContext CommonApplicationInformationsForLog
        {
            get
            {
                TraceContext traceContext = base.CommonApplicationInformationsForLog;
                traceContext.AppInsightsFolder = DiagnosticHelper.AppInsightsFolder;
                return traceContext;
            }
        }
    }
}
