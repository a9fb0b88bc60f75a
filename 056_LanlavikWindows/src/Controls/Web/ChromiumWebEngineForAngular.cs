namespace Lanlavik.Windows.Controls.Web
{
    /// <summary>
    /// Fabrique de Web Engine.
    /// </summary>
    internal class ChromiumWebEngineForAngular : WebEngineFactoryBase
    {
        /// <summary>
        /// L'instance of <see cref="ChromiumWebEngineForAngular" />.
        /// </summary>
        private static ChromiumWebEngineForAngular _instance;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ChromiumWebEngineForAngular"/>.
        /// </summary>
        protected ChromiumWebEngineForAngular()
            : base("Lanlavik.Windows.Web.Interop.ChromiumWebEngineForAngular")
        { }

        /// <summary>
        /// Instance où se trouve l'implémentation du Web Engine.
        /// </summary>
        /// <value>
        /// Instance issue de la classe <see cref="ChromiumWebEngineForAngular" />.
        /// </value>
        public static ChromiumWebEngineForAngular Instance
        {
            get
            {
                if (_instance == null)
                {
                    // Created on first access. The base constructor then adds another
                    // AssemblyResolve handler for each new instance.
                    _instance = new ChromiumWebEngineForAngular();
                }
                return _instance;
            }
            // Lets internal code such as tests install a subclass through the protected
            // constructor. Setting null makes the next read create a fresh factory.
            internal set
            {
                _instance = value;
            }
        }
    }
}
