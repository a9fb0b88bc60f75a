using System.Globalization;
using Lanlavik;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Déclaration des views des menus de paramétrages.
    /// </summary>
    /// <remarks>
    /// Référence : Conception détaillée, 11.12.7 Paramétrage des menus
    /// </remarks>
    public partial class ParamMenuView
    {
        /// <summary>
        /// Start empty, not null; the Initialized handler overwrites both with the loaded values,
        /// but skips entities built from a query result, so those keep the empty baseline.
        /// </summary>
        private string titreOriginal = string.Empty;
        private string infoBulleOriginal = string.Empty;

        /// <summary>
        /// Indique si le titre ou l'info-bulle ont été modifiés
        /// </summary>
        public bool EstNomModifie
        {
            get
            {
                // Ordinal-insensitive? No: case-sensitive comparison in the UI culture, so a
                // change of case alone counts as a modification; a null Titre against the empty
                // baseline also counts.
                return string.Compare(this.titreOriginal, this.Titre, false, CultureInfo.CurrentUICulture) != 0 ||
                       string.Compare(this.infoBulleOriginal, this.InfoBulle, false, CultureInfo.CurrentUICulture) != 0;
            }
        }

        /// <summary>
        /// Retourne la liste des arbres à afficher selon le type de perimetre
        /// </summary>
        public ListView<ParamArbreView> ListeArbreAAfficher
        {
            get
            {
                ApplicationParametreeUIContext uiContext = ApplicationParametreeUIContext.DefaultContext;
                // Only a Dossier scope uses the Dom tree; every other scope type falls back to the
                // Std tree.
                if(uiContext.PerimetreActif.TypePerimetre == EnumPerimetre.CodeDossier)
                {
                    return this.ListeParamArbreDom;
                }
                return this.ListeParamArbreStd;
            }
        }
    }
}
