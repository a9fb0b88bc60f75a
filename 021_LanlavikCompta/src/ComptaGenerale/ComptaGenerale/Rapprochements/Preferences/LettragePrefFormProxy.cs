namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Preferences
{
#region Using Directives
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements;
    using Lanlavik.Windows;
#endregion

#region Declarations des proxies
    /// <summary>
    /// Classe représentant le proxy de la vue <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Preferences.LettragePrefForm"/>
    /// </summary>
    public class LettragePrefFormProxy : UIFormProxy<LettragePrefFormProxy>
    {    
        /// <summary>
        /// Constructeur.
        /// </summary>
        public LettragePrefFormProxy()
            :base ("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Preferences.LettragePrefForm")
        {
        }
    }
#endregion
}
