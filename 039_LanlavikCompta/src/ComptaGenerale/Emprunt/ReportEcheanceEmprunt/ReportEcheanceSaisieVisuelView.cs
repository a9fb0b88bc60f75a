using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ReportEcheanceEmprunt
{
    /// <summary>
    /// This bindable view is for a deferred instalment entry. Its values are read and written
    /// through the static property descriptors, whose names must match the properties of
    /// ReportEcheanceSaisieVisuel.
    /// </summary>
    public class ReportEcheanceSaisieVisuelView : EntityViewBase<ReportEcheanceSaisieVisuel>
    {
        /// <summary>
        /// Instance of IEntityInstanceProperty
        /// </summary>
        public static readonly EntityInstanceProperty<ReportEcheanceSaisieVisuel, ReportEcheanceSaisieVisuelView> ReportEcheanceSaisieVisuelViewInstance = new EntityInstanceProperty<ReportEcheanceSaisieVisuel, ReportEcheanceSaisieVisuelView>();

        /// <summary>
        /// Propriété de mapping sur "DateEcheance"
        /// </summary>
        public static readonly EntityValueProperty<ReportEcheanceSaisieVisuel, ReportEcheanceSaisieVisuelView, DateTime> DateEcheanceProperty = new EntityValueProperty<ReportEcheanceSaisieVisuel, ReportEcheanceSaisieVisuelView, DateTime>("DateEcheance");

        /// <summary>
        /// Propriété de mapping sur "DatePrelevement"
        /// </summary>
        public static readonly EntityValueProperty<ReportEcheanceSaisieVisuel, ReportEcheanceSaisieVisuelView, DateTime?> DatePrelevementProperty = new EntityValueProperty<ReportEcheanceSaisieVisuel, ReportEcheanceSaisieVisuelView, DateTime?>("DatePrelevement");

        /// <summary>
        /// Obtient ou assigne la valeur de la propriété "DateEcheance" d'un "ReportEcheanceSaisieVisuelView".
        /// </summary>
        public DateTime DateEcheance
        {
            // DateEcheance is not nullable, so an unset entity value comes back as the DateTime
            // default, not as null.
            get { return GetValue(DateEcheanceProperty); }
            set { SetValue(DateEcheanceProperty, value); }
        }

        /// <summary>
        /// Obtient ou assigne la valeur de la propriété "DatePrelevement" d'un "ReportEcheanceSaisieVisuelView".
        /// </summary>
        public DateTime? DatePrelevement
        {
            // DatePrelevement is nullable, so a deferred instalment may have no debit date.
            get { return GetValue(DatePrelevementProperty); }
            set { SetValue(DatePrelevementProperty, value); }
        }
    }
}
