/*
 * Presents a ComplementsEcheanceEmprunt entity as an EntityViewBase view holding a due date and a
 * status. As in the other view class, each value has a static named descriptor plus an instance
 * property routed through the inherited GetValue and SetValue, with no local storage.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt
{
	using Lanlavik.Compta.ComptaGenerale.Emprunt;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;

	public class ComplementsEcheanceEmpruntView : EntityViewBase<ComplementsEcheanceEmprunt>
	{
        public static readonly EntityInstanceProperty<ComplementsEcheanceEmprunt, ComplementsEcheanceEmpruntView> ComplementsEcheanceEmpruntViewInstance = new EntityInstanceProperty<ComplementsEcheanceEmprunt, ComplementsEcheanceEmpruntView>();

        /// <summary>
        /// The due date is nullable, so a view can exist with no date set.
        /// </summary>
        public static readonly EntityValueProperty<ComplementsEcheanceEmprunt, ComplementsEcheanceEmpruntView, System.Nullable<System.DateTime>> DateEcheanceProperty = new EntityValueProperty<ComplementsEcheanceEmprunt, ComplementsEcheanceEmpruntView, System.Nullable<System.DateTime>>("DateEcheance");

        public System.Nullable<System.DateTime> DateEcheance
        {
            get { return GetValue(DateEcheanceProperty); }
            set { SetValue(DateEcheanceProperty, value); }
        }


        /// <summary>
        /// Statut is not nullable, unlike DateEcheance and the enum values of the account view, so
        /// this view has no way to express a missing status.
        /// </summary>
        public static readonly EntityValueProperty<ComplementsEcheanceEmprunt, ComplementsEcheanceEmpruntView, EnumStatutEcheanceEmprunt> StatutProperty = new EntityValueProperty<ComplementsEcheanceEmprunt, ComplementsEcheanceEmpruntView, EnumStatutEcheanceEmprunt>("Statut");

        public EnumStatutEcheanceEmprunt Statut
        {
            get { return GetValue(StatutProperty); }
            set { SetValue(StatutProperty, value); }
        }
    }
}
