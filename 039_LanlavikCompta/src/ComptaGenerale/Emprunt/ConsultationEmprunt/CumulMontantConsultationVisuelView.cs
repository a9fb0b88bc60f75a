/*
 * Shows, for one calculation set, the accumulated amount from the accounting against the
 * accumulated loan amount, and derives their difference and a display colour from them. The two
 * stored amounts and the set identifier go through the inherited GetValue and SetValue, each keyed
 * by a static descriptor. Ecart is never stored: it is recomputed on every read from the two
 * amounts. The brush property is in turn computed from Ecart, and DependOn attributes name what
 * each derived value is built from. The static constructor passes both amount descriptors to
 * ComptaViewHelper.Montant.ParametrerPropertyMontantPositif once, when the type is initialized.
 */
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;
using System.ComponentModel;
using Lanlavik;
using System.Xml.Serialization;
using System.Dynamic;





namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt
{
    /// <summary>
    ///  Vue de l'entité <see cref=" Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.CumulMontantConsultationVisuel "/>
    /// </summary>
    public class CumulMontantConsultationVisuelView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.CumulMontantConsultationVisuel>
    {


        public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.CumulMontantConsultationVisuel, CumulMontantConsultationVisuelView> CumulMontantConsultationVisuelViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.CumulMontantConsultationVisuel, CumulMontantConsultationVisuelView>();



        /// <summary>
        /// Identifiant du set de calcul
        /// </summary>
        public int SituationId
        {

            // The set identifier is an int, stored under the descriptor named "SituationId".
            get { return GetValue<int>(SituationIdProperty); }
            set { SetValue<int>(SituationIdProperty, value); }

        }

        /// <summary>
        /// Cumul issus du code comptable
        /// </summary>
        public decimal CumulComptabilite
        {

            // The accounting total is read as a decimal through CumulComptabiliteProperty, one of
            // the two descriptors configured in the static constructor.
            get { return GetValue<decimal>(CumulComptabiliteProperty); }
            set { SetValue<decimal>(CumulComptabiliteProperty, value); }

        }

        /// <summary>
        /// Cumul de l'emprunt
        /// </summary>
        public decimal CumulEmprunt
        {

            get { return GetValue<decimal>(CumulEmpruntProperty); }
            set { SetValue<decimal>(CumulEmpruntProperty, value); }

        }

        /// <summary>
        /// Ecart entre le cumul comptable et le cumul de l'emprunt
        /// </summary>
        [DependOn(nameof(CumulComptabilite))]
        [DependOn(nameof(CumulEmprunt))]
        public decimal Ecart
        {
            // The difference is computed on every read. For example, CumulComptabilite 1200.50
            // minus CumulEmprunt 1000.00 gives 200.50, and reversing the two amounts gives
            // -200.50. Either result is nonzero, so the brush below turns red for both.
            get => CumulComptabilite - CumulEmprunt;
        }

        /// <summary>
        /// Le texte pour les colonnes ecart afficher en rouge pour les ecart, noir pour les montants a 0
        /// </summary>
        [DependOn(nameof(Ecart))]
        public System.Windows.Media.SolidColorBrush EmpruntMontantEcartBrush
        {
            get
            {
                // Decimal comparison ignores scale, so a difference of 0.00 equals decimal.Zero
                // and falls through to black. Any other value, positive or negative, returns red.
                if (Ecart != decimal.Zero)
                {
                    return System.Windows.Media.Brushes.Red;
                }
                // Black is returned only when both totals are exactly equal.
                return System.Windows.Media.Brushes.Black;
            }
        }




        /// <summary>
        /// Description de la propriété "SituationId"
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.CumulMontantConsultationVisuel, CumulMontantConsultationVisuelView, int> SituationIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.CumulMontantConsultationVisuel, CumulMontantConsultationVisuelView, int>("SituationId");


        /// <summary>
        /// Description de la propriété "CumulComptabilite"
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.CumulMontantConsultationVisuel, CumulMontantConsultationVisuelView, decimal> CumulComptabiliteProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.CumulMontantConsultationVisuel, CumulMontantConsultationVisuelView, decimal>("CumulComptabilite");


        /// <summary>
        /// Description de la propriété "CumulEmprunt"
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.CumulMontantConsultationVisuel, CumulMontantConsultationVisuelView, decimal> CumulEmpruntProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.CumulMontantConsultationVisuel, CumulMontantConsultationVisuelView, decimal>("CumulEmprunt");



        #region Locks
        /// <summary>
        /// A static constructor runs after all static field initializers of the class. Both amount
        /// descriptors therefore already exist when they are passed to the helper.
        /// </summary>
        static CumulMontantConsultationVisuelView()
        {
            // The two amount descriptors are configured once per type, not per instance, through
            // the helper named for positive amounts. SituationIdProperty is not passed to the
            // helper.
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(CumulComptabiliteProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(CumulEmpruntProperty);
        }
        #endregion

    }
}
