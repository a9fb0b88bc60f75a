/*
 * Wraps a DetailSynthese entity in a view that can be bound to the screen. Each static descriptor
 * names one entity value by a string, and each instance property reads or writes through GetValue
 * or SetValue with that descriptor. The static constructor runs once per type, before the type is
 * first used, and attaches the positive-amount rule to the three cumulative amounts. Comptabilise
 * and Periode get no rule.
 */
using static Lanlavik.Compta.ComptaGenerale.ComptaViewHelper;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats
{
    public class DetailSyntheseView : EntityViewBase<DetailSynthese>
    {
        #region Déclaration

        /// <summary>Représente un singleton unique de la vue.</summary>
        public static readonly EntityInstanceProperty<DetailSynthese, DetailSyntheseView> DetailSyntheseConsultationContratVisuelViewInstance = new EntityInstanceProperty<DetailSynthese, DetailSyntheseView>();
        /// <summary>Represente si le mois a été comptablisé ou non</summary>
        public static readonly EntityValueProperty<DetailSynthese, DetailSyntheseView, bool> ComptabiliseProperty = new EntityValueProperty<DetailSynthese, DetailSyntheseView, bool>("Comptabilise");
        /// <summary>
        /// These three cumulative amounts are declared without validation; the positive-amount rule
        /// is added later, in InitialiserRulesSaisie.
        /// </summary>
        public static readonly EntityValueProperty<DetailSynthese, DetailSyntheseView, decimal> MontantCumulComptabiliteProperty = new EntityValueProperty<DetailSynthese, DetailSyntheseView, decimal>("MontantCumulComptabilite");
        public static readonly EntityValueProperty<DetailSynthese, DetailSyntheseView, decimal> MontantCumulContratProperty = new EntityValueProperty<DetailSynthese, DetailSyntheseView, decimal>("MontantCumulContrat");
        public static readonly EntityValueProperty<DetailSynthese, DetailSyntheseView, decimal> MontantCumulEcartProperty = new EntityValueProperty<DetailSynthese, DetailSyntheseView, decimal>("MontantCumulEcart");
        public static readonly EntityValueProperty<DetailSynthese, DetailSyntheseView, System.DateTime> PeriodeProperty = new EntityValueProperty<DetailSynthese, DetailSyntheseView, System.DateTime>("Periode");

        #endregion Déclaration

        #region Implémentation

        /// <summary>
        /// C# runs every static field initializer before this body, so all descriptors already
        /// exist when InitialiserRulesSaisie uses them. Rule setup placed in a field initializer
        /// above the descriptors would instead see null fields.
        /// </summary>
        static DetailSyntheseView()
        {
            InitialiserRulesSaisie();
        }

        public DetailSyntheseView()
        {
        }

        #region ViewRules
        /// <summary>Permet de définir les règles de validation à appliquer.</summary>
        private static void InitialiserRulesSaisie()
        {
            // Montant is ComptaViewHelper.Montant, reached through the using static directive.
            // Each call configures the shared static descriptor once per type, not once per
            // instance.
            Montant.ParametrerPropertyMontantPositif(MontantCumulComptabiliteProperty);
            Montant.ParametrerPropertyMontantPositif(MontantCumulContratProperty);
            Montant.ParametrerPropertyMontantPositif(MontantCumulEcartProperty);
        }
        #endregion

        #endregion

        #region Propriétés publiques
        /// <summary>
        /// Each accessor only forwards to the base view with its descriptor, and no value is kept
        /// in a field of this class.
        /// </summary>
        public bool Comptabilise { get { return GetValue(ComptabiliseProperty); } set { SetValue(ComptabiliseProperty, value); } }
        public decimal MontantCumulComptabilite { get { return GetValue(MontantCumulComptabiliteProperty); } set { SetValue(MontantCumulComptabiliteProperty, value); } }
        public decimal MontantCumulContrat { get { return GetValue(MontantCumulContratProperty); } set { SetValue(MontantCumulContratProperty, value); } }
        public decimal MontantCumulEcart { get { return GetValue(MontantCumulEcartProperty); } set { SetValue(MontantCumulEcartProperty, value); } }
        public System.DateTime Periode { get { return GetValue(PeriodeProperty); } set { SetValue(PeriodeProperty, value); } }
        #endregion
    }
}
