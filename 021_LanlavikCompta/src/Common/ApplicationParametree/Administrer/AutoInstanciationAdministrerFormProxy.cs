namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using Lanlavik;
    using Lanlavik.Windows;

    /// <summary>
    /// Proxy du formulaire AutoInstanciationAdministrerForm
    /// </summary>
    public class AutoInstanciationAdministrerFormProxy : UIFormProxy<AutoInstanciationAdministrerFormProxy>
    {
        /// <summary>
        /// Initialisation d'une instance de AutoInstanciationAdministrerFormProxy.
        /// </summary>
        public AutoInstanciationAdministrerFormProxy()
            : base(
                    "CO.ComptaGenerale.UI", "Lanlavik.Compta.Common.ApplicationParametree.Administrer.AutoInstanciationAdministrerForm")
        {
        }
    }
}
