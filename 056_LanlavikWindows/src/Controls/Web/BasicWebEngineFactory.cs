namespace Lanlavik.Windows.Controls.Web
{
    /// <summary>
    /// Fabrique de Web Engine Basic.
    /// </summary>
    internal sealed class BasicWebEngineFactory : WebEngineFactoryBase
    {
        /// <summary>
        /// L'instance of <see cref="BasicWebEngineFactory" />.
        /// </summary>
        private static BasicWebEngineFactory _instance;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="BasicWebEngineFactory"/>.
        /// </summary>
        BasicWebEngineFactory() : base("ZALNETRO.Windows.Web.Interop.dll")
        { }

        /// <summary>
        /// Instance où se trouve l'implémentation du Web Engine Basic.
        /// </summary>
        /// <value>
        /// Instance issue de la classe <see cref="BasicWebEngineFactory" />.
        /// </value>
        public static BasicWebEngineFactory Instance
        {
            get
            {
                // Created on first access and then reused. Unlike the Chromium factories, there is
                // no setter to replace the instance.
                if (_instance == null)
                {
                    _instance = new BasicWebEngineFactory();
                }
                return _instance;
            }
        }
    }
}
