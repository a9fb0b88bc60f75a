using System;

namespace Lanlavik.Progiciel.Data.Documents.PlatformConnector
{
    /// <summary>
    /// Fabrique du connecteur à la plate-forme documentaire : elle retient le type enregistré au démarrage
    /// et fournit le connecteur commun au poste.
    /// </summary>
    public sealed class DocumentPlatformConnectorFactory
    {
        private readonly object _verrou = new object();
        private Func<IDocumentPlatformConnector> _creation;
        private IDocumentPlatformConnector _connecteurGlobal;

        /// <summary>
        /// Instance unique de la fabrique.
        /// </summary>
        public static DocumentPlatformConnectorFactory Instance { get; } = new DocumentPlatformConnectorFactory();

        private DocumentPlatformConnectorFactory()
        {
        }

        /// <summary>
        /// Enregistre le type du connecteur ; il remplace celui enregistré avant lui.
        /// </summary>
        /// <typeparam name="TConnector">Type du connecteur.</typeparam>
        public void Register<TConnector>() where TConnector : class, IDocumentPlatformConnector, new()
        {
            lock (_verrou)
            {
                _creation = () => new TConnector();
                _connecteurGlobal = null;
            }
        }

        /// <summary>
        /// Connecteur commun au poste, créé au premier appel depuis le type enregistré.
        /// </summary>
        /// <exception cref="InvalidOperationException">Aucun connecteur n'est enregistré.</exception>
        public IDocumentPlatformConnector GlobalConnectorInstance()
        {
            lock (_verrou)
            {
                if (_connecteurGlobal == null)
                {
                    if (_creation == null)
                    {
                        throw new InvalidOperationException("No document platform connector is registered.");
                    }

                    _connecteurGlobal = _creation();
                }

                return _connecteurGlobal;
            }
        }
    }
}
