/*
 * Adds to the period lookup view a display-only string property, TypePeriodeVVP, that holds the
 * localized resource text of the TypePeriode enum value. A static handler on the instance
 * property's Initialized event passes control to the view carried in the event arguments. That
 * view then fills in the text unless the trigger is Cancel.
 */
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Listes
{
    public partial class PeriodeLookupUIView
    {
        public static readonly ViewBase<PeriodeLookupUI>.ViewValueProperty<PeriodeLookupUIView,string> TypePeriodeVVPProperty = new ViewValueProperty<PeriodeLookupUIView,string> ("TypePeriodeVVP");
        
        public PeriodeLookupUIView()
        {
            // The event lives on the static PeriodeLookupUIViewInstance field, and every
            // constructed view runs this code, so removing the handler before adding it keeps a
            // single subscription.
            PeriodeLookupUIViewInstance.Initialized -= OnPeriodeLookupUIViewInstanceInitialized;
            PeriodeLookupUIViewInstance.Initialized += OnPeriodeLookupUIViewInstanceInitialized;
        }

        /// <summary>
        /// Being static, it has no view of its own, so it uses e.EntityView as the target.
        /// </summary>
        private static void OnPeriodeLookupUIViewInstanceInitialized(object sender, EntityInstancePropertyInitializedEventArgs<PeriodeLookupUI, PeriodeLookupUIView> e)
        {
            e.EntityView.PeriodeLookupUIViewInstance_Initialized(sender, e);
        }

        /// <summary>
        /// On a Cancel trigger the label is not recomputed, so it keeps its last value.
        /// </summary>
        private void PeriodeLookupUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<PeriodeLookupUI, PeriodeLookupUIView> e)
        {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Cancel)
            {
                return;
            }
            e.EntityView.TypePeriodeVVP = EnumHelper.GetResourceString<EnumTypePeriode>(e.EntityView.TypePeriode);
        }

        public string TypePeriodeVVP
        {
            get
            {
                return base.GetValue<string>(TypePeriodeVVPProperty);
            }
            set
            {
                base.SetValue(TypePeriodeVVPProperty, value);
            }
        }
        
	}
} 
