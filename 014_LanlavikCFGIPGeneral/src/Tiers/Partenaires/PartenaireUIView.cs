/*
 * Exposes the right type a partner screen requires for modification, computed from the view's
 * adding state.
 */
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.Common;

namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    public partial class PartenaireUIView
    {

        #region Propriétés du droit

        /// <summary>
        /// Droit sur la modification
        /// </summary>
        [DependOn("IsAdding")]
        public RightType ModificationRightType
        {
            // Marked DependOn IsAdding so that bindings re-read it when the view switches between
            // adding and editing.
            get
            {
                if (this.IsAdding)
                {
                    return RightType.Update;
                }
                else
                {
                    return RightType.Update;
                }
            }
        }
        #endregion //Propriétés du droit
    }
}
