/*
 * Adds a selection flag to ParametreActualisationView, declared through a ViewValueProperty rather
 * than an entity descriptor. A static handler on the view's Initialized event sets the flag back
 * to false when initialization is cancelled.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon
{
    public partial class ParametreActualisationView : Lanlavik.Windows.Data.EntityViewBase<ParametreActualisation>
    {
        /// <summary>
        /// Subscribes to the static instance property's Initialized event once for the type, so
        /// the handler runs once per initialization on the view the event names.
        /// </summary>
        static ParametreActualisationView()
        {
			ParametreActualisationViewInstance.Initialized += ParametreActualisationViewInstance_Initialized;
        }

        /// <summary>
        /// Only the Cancel trigger changes anything here; it clears EstSelectionne on e.EntityView.
        /// </summary>
        private static void ParametreActualisationViewInstance_Initialized(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<ParametreActualisation, ParametreActualisationView> e)
        {
            // SetValues returns early and leaves the flag untouched. Any other trigger that is not
            // Cancel falls through and also changes nothing.
            if (e.Trigger == Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedTrigger.SetValues)
                return;

            if (e.Trigger == Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedTrigger.Cancel)
                e.EntityView.EstSelectionne = false;
        }

        /// <summary>
        /// Constructed with the name "EstSelectionne", false and ViewPropertyOptions.None. False is
        /// also the value the Cancel branch writes back.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ParametreActualisation>.ViewValueProperty<ParametreActualisationView, bool> EstSelectionneProperty = new Lanlavik.Windows.Data.Internal.ViewBase<ParametreActualisation>.ViewValueProperty<ParametreActualisationView, bool>("EstSelectionne", false, Lanlavik.Windows.Data.PropertyDescription.ViewPropertyOptions.None);

        /// <summary>
        /// Reads and writes go through EstSelectionneProperty, so the Cancel handler and any other
        /// caller see the same stored value.
        /// </summary>
        public bool EstSelectionne
        {
            get { return GetValue<bool>(EstSelectionneProperty); }
            set { SetValue<bool>(EstSelectionneProperty, value); }
        }
    }
}
