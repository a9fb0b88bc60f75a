/*
 * Exposes four accessibility-configuration settings of a PreferenceConfigAccessibilite entity as
 * view properties. No accessor holds state of its own. Each reads or writes through the base
 * class's GetValue and SetValue, passing the matching static descriptor declared at the end of the
 * class, so a new setting needs both a property and a descriptor.
 */
using System.Collections.Generic;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage
{
    public class PreferenceConfigAccessibiliteView : EntityViewBase<PreferenceConfigAccessibilite>
    {
        public PreferenceConfigAccessibiliteView()
        {
                
        }
        /// <summary>
        /// Typed as object, so callers must cast the returned value to the setting's real type.
        /// </summary>
        public object ValeurActivation
        {
            get { return GetValue(ValeurActivationProperty); }
            set { SetValue(ValeurActivationProperty, value); }
        }
        public object ValeurDesactivation
        {
            get { return GetValue(ValeurDesactivationProperty); }
            set { SetValue(ValeurDesactivationProperty, value); }
        }
        public object ValeurParDefautSiNonActif
        {
            get { return GetValue(ValeurParDefautSiNonActifProperty); }
            set { SetValue(ValeurParDefautSiNonActifProperty, value); }
        }
        /// <summary>
        /// Its descriptor is typed with Dictionary&lt;object, object&gt;, which is why this getter
        /// returns without a cast, unlike the object-typed settings.
        /// </summary>
        public Dictionary<object, object> ValeursImposees
        {
            get { return GetValue(ValeursImposeesProperty); }
            set { SetValue(ValeursImposeesProperty, value); }
        }


        /// <summary>
        /// Descriptor typed with this entity and view pair; unlike the four value descriptors
        /// below, it is built without a property name.
        /// </summary>
        public static readonly EntityInstanceProperty<PreferenceConfigAccessibilite, PreferenceConfigAccessibiliteView> PreferenceConfigAccessibiliteViewInstance = new EntityInstanceProperty<PreferenceConfigAccessibilite, PreferenceConfigAccessibiliteView>();

        /// <summary>
        /// The string argument is the name of the property this descriptor backs, and the same
        /// holds for the three below.
        /// </summary>
        public static readonly EntityValueProperty<PreferenceConfigAccessibilite, PreferenceConfigAccessibiliteView, object> ValeurActivationProperty
            = new EntityValueProperty<PreferenceConfigAccessibilite, PreferenceConfigAccessibiliteView, object>("ValeurActivation");
        public static readonly EntityValueProperty<PreferenceConfigAccessibilite, PreferenceConfigAccessibiliteView, object> ValeurDesactivationProperty
            = new EntityValueProperty<PreferenceConfigAccessibilite, PreferenceConfigAccessibiliteView, object>("ValeurDesactivation");
        public static readonly EntityValueProperty<PreferenceConfigAccessibilite, PreferenceConfigAccessibiliteView, object> ValeurParDefautSiNonActifProperty
            = new EntityValueProperty<PreferenceConfigAccessibilite, PreferenceConfigAccessibiliteView, object>("ValeurParDefautSiNonActif");
        public static readonly EntityValueProperty<PreferenceConfigAccessibilite, PreferenceConfigAccessibiliteView, Dictionary<object, object>> ValeursImposeesProperty
            = new EntityValueProperty<PreferenceConfigAccessibilite, PreferenceConfigAccessibiliteView, Dictionary<object, object>>("ValeursImposees");
    }
}
