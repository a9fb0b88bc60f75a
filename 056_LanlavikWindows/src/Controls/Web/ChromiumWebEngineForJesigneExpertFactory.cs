namespace Lanlavik.Windows.Controls.Web
{
    /// <summary>
    /// Fabrique de Web Engine.
    /// </summary>
    internal class ChromiumWebEngineForJesigneExpertFactory : WebEngineFactoryBase
    {
        /// <summary>
        /// L'instance of <see cref="ChromiumWebEngineForJesigneExpertFactory" />.
        /// </summary>
        private static ChromiumWebEngineForJesigneExpertFactory _instance;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ChromiumWebEngineForJesigneExpertFactory"/>.
        /// </summary>
        protected ChromiumWebEngineForJesigneExpertFactory()
            : base("Lanlavik.Windows.Web.Interop.ChromiumWebEngineForJesigneExpert")
        { }

        /// <summary>
        /// Instance où se trouve l'implémentation du Web Engine.
        /// </summary>
        /// <value>
        /// Instance issue de la classe <see cref="ChromiumWebEngineForJesigneExpertFactory" />.
        /// </value>
        public static ChromiumWebEngineForJesigneExpertFactory Instance
        {
            get
            {
                if (_instance == null)
                {
                    // Created on first access. Each new instance adds its own AssemblyResolve
                    // handler in the base constructor.
                    _instance = new ChromiumWebEngineForJesigneExpertFactory();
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
