/*
 * Adds a boolean EstSelectionne to this view, declared as a ViewValueProperty, unlike the
 * EntityValueProperty descriptors behind Code and Libelle in the generated part of this partial
 * class.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.EnvoiEtalonsPlateforme.PublicationEtalonsPlateforme
{
    public partial class DossierEtalonPourEnvoiPlateformeUIView : Lanlavik.Windows.Data.EntityViewBase<DossierEtalonPourEnvoiPlateformeUI>
    {
        /// <summary>
        /// One static descriptor is shared by all instances, and each view's value is read and
        /// written through it by GetValue and SetValue.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<DossierEtalonPourEnvoiPlateformeUI>.ViewValueProperty<DossierEtalonPourEnvoiPlateformeUIView, bool> EstSelectionneProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.DossierEtalonPourEnvoiPlateformeUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.EnvoiEtalonsPlateforme.PublicationEtalonsPlateforme.DossierEtalonPourEnvoiPlateformeUIView, bool>("EstSelectionne");


        /// <summary>
        /// Holds the selection state of one row in the view.
        /// </summary>
        public bool EstSelectionne
        {
			get
            {
				return this.GetValue<bool>(DossierEtalonPourEnvoiPlateformeUIView.EstSelectionneProperty);
            }
            set
            {
				this.SetValue<bool>(DossierEtalonPourEnvoiPlateformeUIView.EstSelectionneProperty, value);
            }
        }
    }
}
