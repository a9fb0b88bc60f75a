/*
 * Exposes Compte and MontantComptable of a CompteChargeEmpruntConsultationVisuel entity as typed
 * view properties. Each accessor reads and writes through a static EntityValueProperty descriptor
 * shared by all views of this type, using the GetValue and SetValue inherited from EntityViewBase.
 */
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt
{
    public class CompteChargeEmpruntConsultationVisuelView : EntityViewBase<CompteChargeEmpruntConsultationVisuel>
    {

        private static readonly EntityInstanceProperty<CompteChargeEmpruntConsultationVisuel, CompteChargeEmpruntConsultationVisuelView> CompteChargeEmpruntConsultationVisuelViewInstance = new EntityInstanceProperty<CompteChargeEmpruntConsultationVisuel, CompteChargeEmpruntConsultationVisuelView>();

        /// <summary>
        /// The string key passed to each descriptor is what ties it to an entity value, so renaming
        /// it without changing the entity side breaks the binding.
        /// </summary>
        public static readonly EntityValueProperty<CompteChargeEmpruntConsultationVisuel, CompteChargeEmpruntConsultationVisuelView, string> CompteProperty = new EntityValueProperty<CompteChargeEmpruntConsultationVisuel, CompteChargeEmpruntConsultationVisuelView, string>("Compte");

        /// <summary>
        /// The type is decimal?, so the view can carry a missing amount as null; a null amount is
        /// distinct from zero.
        /// </summary>
        public static readonly EntityValueProperty<CompteChargeEmpruntConsultationVisuel, CompteChargeEmpruntConsultationVisuelView, decimal?> MontantComptableProperty = new EntityValueProperty<CompteChargeEmpruntConsultationVisuel, CompteChargeEmpruntConsultationVisuelView, decimal?>("MontantComptable");

        #region Proprietes

        public string Compte
        {
            get
            {
                return this.GetValue(CompteProperty);
            }

            set
            {
                this.SetValue(CompteProperty, value);
            }
        }

        /// <summary>
        /// A reader must handle null here, because GetValue may return it for this nullable type.
        /// </summary>
        public decimal? MontantComptable
        {
            get
            {
                return this.GetValue(MontantComptableProperty);
            }

            set
            {
                this.SetValue(MontantComptableProperty, value);
            }
        }

        #endregion
    }
}
