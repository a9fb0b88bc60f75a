namespace Lanlavik.Progiciel.Data.Documents.PlatformConnector
{
    /// <summary>
    /// Fabrique du connecteur à la plate-forme documentaire : elle fournit le connecteur commun au poste.
    /// </summary>
    public sealed class DocumentPlatformConnectorFactory
    {
        private readonly object _verrou = new object();
        private IDocumentPlatformConnector _connecteurGlobal;

        /// <summary>
        /// Instance unique de la fabrique.
        /// </summary>
        public static DocumentPlatformConnectorFactory Instance { get; } = new DocumentPlatformConnectorFactory();

        private DocumentPlatformConnectorFactory()
        {
        }

        /// <summary>
        /// Connecteur commun au poste, créé au premier appel.
        /// </summary>
        public IDocumentPlatformConnector GlobalConnectorInstance()
        {
            lock (_verrou)
            {
                if (_connecteurGlobal == null)
                {
                    _connecteurGlobal = new DocumentPlatformConnector();
                }

                return _connecteurGlobal;
            }
        }
    }
}
