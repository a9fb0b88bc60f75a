/*
 * Wraps a contract termination entity for binding and exposes one nullable value, the termination
 * date. The property goes through the static description below, which binds to the entity member
 * by the name DateResiliation. The inherited GetValue and SetValue move the value between view and
 * entity.
 */
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.ContratConsultationResiliation
{
    /// <summary>
    /// Représente le ViewModel de la résiliation d'un contrat
    /// </summary>
    public class ContratConsultationResiliationVisuelView : EntityViewBase<ContratConsultationResiliationVisuel>
    {
        #region Définitions publiques statiques

        public static readonly EntityInstanceProperty<ContratConsultationResiliationVisuel, ContratConsultationResiliationVisuelView> ContratConsultationResiliationVisuelViewInstance =
            new EntityInstanceProperty<ContratConsultationResiliationVisuel, ContratConsultationResiliationVisuelView>();

        /// <summary>
        /// The DateTime? type lets a contract with no termination date show as empty.
        /// </summary>
        public static readonly EntityValueProperty<ContratConsultationResiliationVisuel, ContratConsultationResiliationVisuelView, DateTime?> DateResiliationProperty =
            new EntityValueProperty<ContratConsultationResiliationVisuel, ContratConsultationResiliationVisuelView, DateTime?>("DateResiliation");

        #endregion

        #region Propriétés Observables

        public DateTime? DateResiliation
        {
            get { return GetValue<DateTime?>(DateResiliationProperty); }
            set { SetValue(DateResiliationProperty, value); }
        }

        #endregion

    }
}
