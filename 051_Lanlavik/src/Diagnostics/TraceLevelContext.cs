using Lanlavik.Configuration;

namespace Lanlavik.Diagnostics
{
    /// <summary>
    /// Niveaux de trace configurés : l'argument TRACELEVEL de la ligne de commande et le paramètre
    /// TraceLevel des sections Diagnostic et Service du fichier Parameter.Setup.config.
    /// </summary>
    internal class TraceLevelContext : ITraceLevelContext
    {
        public string CommandLineTraceLevel
        {
            get { return CommandLineHelper.GetValueFlag("TRACELEVEL"); }
        }

        public string DiagnosticSectionTraceLevel
        {
            get { return SetupParameters.Default.Diagnostic.TraceLevel; }
        }

        public string ServiceSectionTraceLevel
        {
            get { return SetupParameters.Default.Service.TraceLevel; }
        }
    }
}
