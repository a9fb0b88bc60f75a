namespace Lanlavik.Windows.Controls.Web
{
    /// <summary>
    /// Fabrique de Web Engine.
    /// </summary>
    internal class ChromiumWebEngineForViewerFactory : WebEngineFactoryBase
    {
        /// <summary>
        /// L'instance of <see cref="ChromiumWebEngineForViewerFactory" />.
        /// </summary>
        private static ChromiumWebEngineForViewerFactory _instance;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ChromiumWebEngineForViewerFactory"/>.
        /// </summary>
        protected ChromiumWebEngineForViewerFactory()
            : base("Lanlavik.Windows.Web.Interop.ChromiumWebEngineForViewer")
        { }

        /// <summary>
        /// Instance où se trouve l'implémentation du Web Engine.
        /// </summary>
        /// <value>
        /// Instance issue de la classe <see cref="ChromiumWebEngineForViewerFactory" />.
        /// </value>
        public static ChromiumWebEngineForViewerFactory Instance
        {
            get
            {
                if (_instance == null)
                {
                    // Created on first access. Each new instance adds its own AssemblyResolve
                    // handler in the base constructor.
                    _instance = new ChromiumWebEngineForViewerFactory();
                }
                return _instance;
            }
            // Lets internal code such as tests substitute the factory. Assigning null makes the
            // next read build a new one.
            internal set
            {
                _instance = value;
            }
        }
    }
}
