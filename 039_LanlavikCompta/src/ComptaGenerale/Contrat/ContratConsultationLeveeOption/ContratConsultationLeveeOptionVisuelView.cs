/*
 * Wraps a contract option-exercise entity for binding and exposes its buyout date and buyout
 * amount as nullable properties. Each property reads and writes through a static description whose
 * string argument names the entity member. The inherited GetValue and SetValue move the value, so
 * the view keeps no field of its own.
 */
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.ContratConsultationLeveeOption
{
    /// <summary>
    /// Représente le ViewModel de la levée d'option d'un contrat
    /// </summary>
    public class ContratConsultationLeveeOptionVisuelView : EntityViewBase<ContratConsultationLeveeOptionVisuel>
    {
        #region Définitions publiques statiques

        public static readonly EntityInstanceProperty<ContratConsultationLeveeOptionVisuel, ContratConsultationLeveeOptionVisuelView> ContratConsultationLeveeOptionVisuelViewInstance =
            new EntityInstanceProperty<ContratConsultationLeveeOptionVisuel, ContratConsultationLeveeOptionVisuelView>();

        /// <summary>
        /// The string must match the member name on ContratConsultationLeveeOptionVisuel, and the
        /// DateTime? type lets the date stay empty.
        /// </summary>
        public static readonly EntityValueProperty<ContratConsultationLeveeOptionVisuel, ContratConsultationLeveeOptionVisuelView, DateTime?> DateRachatProperty =
            new EntityValueProperty<ContratConsultationLeveeOptionVisuel, ContratConsultationLeveeOptionVisuelView, DateTime?>("DateRachat");

        /// <summary>
        /// The amount follows the same pattern and is kept as Decimal?, so a missing amount stays
        /// distinct from zero.
        /// </summary>
        public static readonly EntityValueProperty<ContratConsultationLeveeOptionVisuel, ContratConsultationLeveeOptionVisuelView, Decimal?> MontantRachatProperty =
            new EntityValueProperty<ContratConsultationLeveeOptionVisuel, ContratConsultationLeveeOptionVisuelView, Decimal?>("MontantRachat");

        #endregion

        #region Propriétés Observables

        public DateTime? DateRachat
        {
            get { return GetValue<DateTime?>(DateRachatProperty); }
            set { SetValue(DateRachatProperty, value); }
        }

        public Decimal? MontantRachat
        {
            get { return GetValue<Decimal?>(MontantRachatProperty); }
            set { SetValue(MontantRachatProperty, value); }
        }

        #endregion

    }
}
