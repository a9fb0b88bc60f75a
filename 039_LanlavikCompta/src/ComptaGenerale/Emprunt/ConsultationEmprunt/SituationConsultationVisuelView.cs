/*
 * Wraps a SituationConsultationVisuel entity for display, exposing its id, label and simulation
 * flag as read/write properties and one cumul-amount view as a read-only reference. Each property
 * goes through a static descriptor named after it, read with GetValue and written with SetValue.
 */
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt
{
    /// <summary>
    /// Entité visuelle SituationConsultationVisuel
    /// </summary>
    public class SituationConsultationVisuelView : EntityViewBase<SituationConsultationVisuel>
    {
        public static readonly EntityInstanceProperty<SituationConsultationVisuel, SituationConsultationVisuelView> SituationConsultationVisuelViewInstance =
            new EntityInstanceProperty<SituationConsultationVisuel, SituationConsultationVisuelView>();

        /// <summary>
        /// The descriptor names passed as strings are equal to the property names they back: Id,
        /// Libelle, Simulation and CumulMontant.
        /// </summary>
        public static readonly EntityValueProperty<SituationConsultationVisuel, SituationConsultationVisuelView, int> IdProperty =
            new EntityValueProperty<SituationConsultationVisuel, SituationConsultationVisuelView, int>("Id");
        public static readonly EntityValueProperty<SituationConsultationVisuel, SituationConsultationVisuelView, string> LibelleProperty =
            new EntityValueProperty<SituationConsultationVisuel, SituationConsultationVisuelView, string>("Libelle");
        public static readonly EntityValueProperty<SituationConsultationVisuel, SituationConsultationVisuelView, bool> SimulationProperty =
            new EntityValueProperty<SituationConsultationVisuel, SituationConsultationVisuelView, bool>("Simulation");
        /// <summary>
        /// Declared as a reference to a single CumulMontantConsultationVisuelView, whereas the
        /// radical view holds a list of them, one per situation.
        /// </summary>
        public static readonly EntityReferenceProperty<SituationConsultationVisuel, SituationConsultationVisuelView, CumulMontantConsultationVisuel, CumulMontantConsultationVisuelView> CumulMontantProperty =
            new EntityReferenceProperty<SituationConsultationVisuel, SituationConsultationVisuelView, CumulMontantConsultationVisuel, CumulMontantConsultationVisuelView>("CumulMontant");

        public int Id
        {
            get { return this.GetValue(IdProperty); }
            set { this.SetValue(IdProperty, value); }
        }

        public string Libelle
        {
            get { return this.GetValue(LibelleProperty); }
            set { this.SetValue(LibelleProperty, value); }
        }

        public bool Simulation
        {
            get { return this.GetValue(SimulationProperty); }
            set { this.SetValue(SimulationProperty, value); }
        }

        /// <summary>
        /// Only a getter is exposed, so the referenced view is obtained through the descriptor and
        /// cannot be replaced through this property.
        /// </summary>
        public CumulMontantConsultationVisuelView CumulMontant
        {
            get { return this.GetValue(CumulMontantProperty); }
        }
    }
}
