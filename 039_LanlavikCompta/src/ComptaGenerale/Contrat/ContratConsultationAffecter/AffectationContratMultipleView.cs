using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.ContratConsultationAffecter
{
    /// <summary>
    /// Représente l'affectation multiple de contrat
    /// </summary>
    public class AffectationContratMultipleView : EntityViewBase<AffectationContratMultiple>
    {
        #region Définitions publiques statiques

        /// <summary>
        /// Instance property through which the binding layer reaches this view model.
        /// </summary>
        public static readonly EntityInstanceProperty<AffectationContratMultiple, AffectationContratMultipleView> AffectationContratMultipleViewInstance =
            new EntityInstanceProperty<AffectationContratMultiple, AffectationContratMultipleView>();

        /// <summary>
        /// Label description tied by name to the Libelle member of AffectationContratMultiple;
        /// like the other descriptions it is a static field.
        /// </summary>
        private static readonly EntityValueProperty<AffectationContratMultiple, AffectationContratMultipleView, string> LibelleProperty =
            new EntityValueProperty<AffectationContratMultiple, AffectationContratMultipleView, string>("Libelle");

        #endregion

        #region Propriétés Observables

        /// <summary>
        /// Label of the multiple assignment, read and written through LibelleProperty.
        /// </summary>
        public string Libelle
        {
            get { return GetValue<string>(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }

        #endregion
    }
}
