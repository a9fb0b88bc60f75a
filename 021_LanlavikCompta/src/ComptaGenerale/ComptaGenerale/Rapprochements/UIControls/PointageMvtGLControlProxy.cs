namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIControls
{
#region Using Directives
    using Lanlavik.Windows;
#endregion

#region Declarations des proxies
    /// <summary>
    /// Classe représentant le proxy de la vue <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIControls.PointageMvtGLControl"/>
    /// </summary>
    public class PointageMvtGLControlProxy : UIFormProxy<PointageMvtGLControlProxy>
    {    
        /// <summary>
        /// Constructeur.
        /// </summary>
        public PointageMvtGLControlProxy()
            :base ("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIControls.PointageMvtGLControl")
        {
        }
    }
#endregion
}
