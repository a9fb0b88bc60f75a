namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences
{
#region Using Directives

    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;

    using Lanlavik.Compta.ComptaGenerale.Administrations.Sollicitations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.WindowsHelper;
    using Lanlavik.Compta.WindowsHelper.Base;
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.UI.EntitiesContracts;

    using WindowsHelper;
#endregion

    #region Declarations des proxies
    /// <summary>
    /// Classe représentant le proxy de la vue <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.PrefRevisionForm"/>
    /// </summary>
    public class PrefRevisionFormProxy : UIFormProxy<PrefRevisionFormProxy>
    {    
        /// <summary>
        /// Constructeur.
        /// </summary>
        public PrefRevisionFormProxy()
            :base ("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.PrefRevisionForm")
        {
        }
    }
    #endregion
}
