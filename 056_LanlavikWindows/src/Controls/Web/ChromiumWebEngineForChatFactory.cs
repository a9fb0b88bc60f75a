namespace Lanlavik.Windows.Controls.Web
{
    /// <summary>
    /// Fabrique de Web Engine.
    /// </summary>
    internal class ChromiumWebEngineForChatFactory : WebEngineFactoryBase
    {
        /// <summary>
        /// L'instance of <see cref="ChromiumWebEngineForChatFactory" />.
        /// </summary>
        private static ChromiumWebEngineForChatFactory _instance;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ChromiumWebEngineForChatFactory"/>.
        /// </summary>
        protected ChromiumWebEngineForChatFactory()
            : base("Lanlavik.Windows.Web.Interop.ChromiumWebEngineForChat")
        { }

        /// <summary>
        /// Instance où se trouve l'implémentation du Web Engine.
        /// </summary>
        /// <value>
        /// Instance issue de la classe <see cref="ChromiumWebEngineForChatFactory" />.
        /// </value>
        public static ChromiumWebEngineForChatFactory Instance
        {
            get
            {
                if (_instance == null)
                {
                    // Created on first access. Each new instance adds its own AssemblyResolve
                    // handler in the base constructor.
                    _instance = new ChromiumWebEngineForChatFactory();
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
