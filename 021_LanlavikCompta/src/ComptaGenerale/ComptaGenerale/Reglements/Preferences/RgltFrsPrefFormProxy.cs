namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences
{
#region Using Directives


    using Lanlavik.Windows;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements;
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.Administrations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
#endregion

#region Declarations des proxies

    /// <summary>
    /// Classe représentant le proxy de la vue <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.RgltFrsPrefForm"/>
    /// </summary>
    public class RgltFrsPrefFormProxy : UIFormProxy<RgltFrsPrefFormProxy>
    {    
        /// <summary>
        /// Constructeur.
        /// </summary>
        public RgltFrsPrefFormProxy()
            :base ("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.RgltFrsPrefForm")
        {
        }
    }

#endregion
}
