using Lanlavik;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Déclaration des views des logos de paramétrages.
    /// </summary>
    /// <remarks>
    /// Référence : Conception détaillée, 11.12.11 ParamLogo
    /// </remarks>
    public partial class ParamLogoView
    {
        /// <summary>
        /// Indique si le logo peut être modifié dans le périmètre actif
        /// </summary>
        public bool DroitModification
        {
            get
            {
                // A null EstLivre counts as not delivered; a delivered logo is never editable,
                // even in its own scope.
                return !this.Contenu.EstLivre.GetValueOrDefault() && GuidHelper.IsEqual(this.PerimetreId, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
            }
        }
    }
}
