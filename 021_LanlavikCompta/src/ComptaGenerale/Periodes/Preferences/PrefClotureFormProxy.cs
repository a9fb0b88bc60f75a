using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Preferences
{
    /// <summary>
    /// FormProxy de l'écran des paramètres de clôture des comptes
    /// <para>Il s'agit de gérer diverses caractéristiques d'un compte dans le cadre de la clôture</para>
    /// </summary>
    public class PrefClotureFormProxy : UIFormProxy<PrefClotureFormProxy>
    {
        /// <summary>
        /// Proxy with no functions of its own. The form type name must match the closing
        /// preferences form.
        /// </summary>
        public PrefClotureFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.PrefClotureForm")
        {
        }
    }
}
