/*
 * Adds a view-only flag, DoitBloquerModuleImmoWeb, to the company-selection row, along with three
 * display values derived from it. When the flag is set the row shows italic style, gray text and a
 * tooltip read from the application resources. Otherwise it shows normal style, black text and no
 * tooltip. The derived values are recomputed on every read and hold no state of their own.
 */
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
    /// <summary>
    /// Vue <code>EntiteChoixEntreprise</code>
    /// </summary>
    public partial class EntiteChoixEntrepriseView
    {
        #region DoitBloquerModuleImmoWeb

        /// <summary>
        /// Registered under the name "DoitBloquerModuleImmoWeb", which must match the property name
        /// below.
        /// </summary>
        public static readonly ViewValueProperty<EntiteChoixEntrepriseView, bool> DoitBloquerModuleImmoWebProperty = new ViewValueProperty<EntiteChoixEntrepriseView, bool>("DoitBloquerModuleImmoWeb");

        /// <summary>
        /// Oui pour afficher la sélection des entreprises en italique grisé, avec une info-bulle, lorsque le module Immoweb est bloqué.
        /// </summary>
        public bool DoitBloquerModuleImmoWeb
        {
            get { return GetValue<bool>(DoitBloquerModuleImmoWebProperty); }
            set { SetValue(DoitBloquerModuleImmoWebProperty, value); }
        }

        public System.Windows.FontStyle SelectionReadOnlyFontStyle
        {
            get
            {
                return DoitBloquerModuleImmoWeb ? System.Windows.FontStyles.Italic : System.Windows.FontStyles.Normal;
            }
        }

        public System.Windows.Media.SolidColorBrush SelectionReadOnlyForeground
        {
            get
            {
                return DoitBloquerModuleImmoWeb ? System.Windows.Media.Brushes.Gray : System.Windows.Media.Brushes.Black;
            }
        }

        public string BlocageImmoWebTooltip
        {
            get
            {
                // Returns null when the flag is not set, so no tooltip text is supplied.
                return DoitBloquerModuleImmoWeb ? Lanlavik.ApplicationResources.Instance.GetString("ChoixEntreprise.ChoixEntrepriseLookup.SelectionBloqueeImmoWebInfoBulle") : null;
            }
        }
        #endregion

    }
}
