/*
 * Presents one charge line of a contract consultation: an account string, the nature of the
 * charge, three cumulative amounts and a link to a CompteContratView. Values sit behind static
 * descriptors named after entity members, and the instance properties forward to GetValue and
 * SetValue. The static constructor attaches the positive-amount rule to the three amounts once,
 * before the type is first used. The Module property narrows the base module to
 * ConsultationContratsModule, and CompteContrat can only be read.
 */
using static Lanlavik.Compta.ComptaGenerale.ComptaViewHelper;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats
{
    /// <summary>Décrit le métier concernant la situation des charges d'un contrat</summary>
    public class SituationChargesConsultationContratVisuelView : EntityViewBase<ConsultationContrat.EntitiesVisuel.SituationChargesConsultationContratVisuel>
    {
        #region Déclaration

        /// <summary>Représente un singleton unique de la vue.</summary>
        public static readonly EntityInstanceProperty<ConsultationContrat.EntitiesVisuel.SituationChargesConsultationContratVisuel, SituationChargesConsultationContratVisuelView> SituationChargesConsultationContratVisuelViewInstance = 
            new EntityInstanceProperty<ConsultationContrat.EntitiesVisuel.SituationChargesConsultationContratVisuel, SituationChargesConsultationContratVisuelView>();
        public static readonly EntityValueProperty<ConsultationContrat.EntitiesVisuel.SituationChargesConsultationContratVisuel, SituationChargesConsultationContratVisuelView, string> CompteProperty = 
            new EntityValueProperty<ConsultationContrat.EntitiesVisuel.SituationChargesConsultationContratVisuel, SituationChargesConsultationContratVisuelView, string>("Compte");
        /// <summary>
        /// Only these three amount descriptors receive the positive-amount rule. Compte,
        /// NatureCharge and CompteContrat are declared without any validation.
        /// </summary>
        public static readonly EntityValueProperty<ConsultationContrat.EntitiesVisuel.SituationChargesConsultationContratVisuel, SituationChargesConsultationContratVisuelView, decimal> MontantCumulComptabiliteProperty = 
            new EntityValueProperty<ConsultationContrat.EntitiesVisuel.SituationChargesConsultationContratVisuel, SituationChargesConsultationContratVisuelView, decimal>("MontantCumulComptabilite");
        public static readonly EntityValueProperty<ConsultationContrat.EntitiesVisuel.SituationChargesConsultationContratVisuel, SituationChargesConsultationContratVisuelView, decimal> MontantCumulContratProperty = 
            new EntityValueProperty<ConsultationContrat.EntitiesVisuel.SituationChargesConsultationContratVisuel, SituationChargesConsultationContratVisuelView, decimal>("MontantCumulContrat");
        public static readonly EntityValueProperty<ConsultationContrat.EntitiesVisuel.SituationChargesConsultationContratVisuel, SituationChargesConsultationContratVisuelView, decimal> MontantCumulEcartProperty = 
            new EntityValueProperty<ConsultationContrat.EntitiesVisuel.SituationChargesConsultationContratVisuel, SituationChargesConsultationContratVisuelView, decimal>("MontantCumulEcart");
        /// <summary>
        /// The charge nature is typed by the EnumNatureChargeConsultationContratVisuel enum and has
        /// no rule attached to it.
        /// </summary>
        public static readonly EntityValueProperty<ConsultationContrat.EntitiesVisuel.SituationChargesConsultationContratVisuel, SituationChargesConsultationContratVisuelView, ConsultationContrat.EntitiesVisuel.EnumNatureChargeConsultationContratVisuel> NatureChargeProperty = 
            new EntityValueProperty<ConsultationContrat.EntitiesVisuel.SituationChargesConsultationContratVisuel, SituationChargesConsultationContratVisuelView, ConsultationContrat.EntitiesVisuel.EnumNatureChargeConsultationContratVisuel>("NatureCharge");
        /// <summary>Represente le contrat associé</summary>
        public static readonly EntityReferenceProperty<ConsultationContrat.EntitiesVisuel.SituationChargesConsultationContratVisuel, SituationChargesConsultationContratVisuelView, CompteContrat, CompteContratView> CompteContratProperty = 
            new EntityReferenceProperty<ConsultationContrat.EntitiesVisuel.SituationChargesConsultationContratVisuel, SituationChargesConsultationContratVisuelView, CompteContrat, CompteContratView>("CompteContrat");

        #endregion Déclaration

        #region Implémentation

        /// <summary>
        /// Static field initializers all run before this body, so every descriptor is already
        /// non-null when InitialiserRulesSaisie registers rules on it.
        /// </summary>
        static SituationChargesConsultationContratVisuelView()
        {
            InitialiserRulesSaisie();
        }

        public SituationChargesConsultationContratVisuelView()
        {
        }

        #region ViewRules
        /// <summary>Permet de définir les règles de validation à appliquer.</summary>
        private static void InitialiserRulesSaisie()
        {
            // Montant means ComptaViewHelper.Montant, brought in by the using static directive.
            // Each call configures the shared static descriptor, so the rule is set once per type
            // and not once per view instance.
            Montant.ParametrerPropertyMontantPositif(MontantCumulComptabiliteProperty);
            Montant.ParametrerPropertyMontantPositif(MontantCumulContratProperty);
            Montant.ParametrerPropertyMontantPositif(MontantCumulEcartProperty);
        }
        #endregion

        #endregion

        #region Propriétés publiques
        /// <summary>
        /// Hides the base Module behind a narrower type. The as cast gives null, not an exception,
        /// when the base module is not a ConsultationContratsModule, so callers must check for null
        /// before using the result.
        /// </summary>
        public new ConsultationContratsModule Module { get { return base.Module as ConsultationContratsModule; } }

        /// <summary>
        /// These accessors only forward to the base view with their descriptor, and this class
        /// keeps no value in a field of its own.
        /// </summary>
        public string Compte { get { return GetValue(CompteProperty); } set { SetValue(CompteProperty, value); } }
        public decimal MontantCumulComptabilite { get { return GetValue(MontantCumulComptabiliteProperty); } set { SetValue(MontantCumulComptabiliteProperty, value); } }
        public decimal MontantCumulContrat { get { return GetValue(MontantCumulContratProperty); } set { SetValue(MontantCumulContratProperty, value); } }
        public decimal MontantCumulEcart { get { return GetValue(MontantCumulEcartProperty); } set { SetValue(MontantCumulEcartProperty, value); } }
        public ConsultationContrat.EntitiesVisuel.EnumNatureChargeConsultationContratVisuel NatureCharge { get { return GetValue(NatureChargeProperty); } set { SetValue(NatureChargeProperty, value); } }
        /// <summary>
        /// There is no setter, so the linked CompteContratView can be read here but not replaced
        /// through this property.
        /// </summary>
        public CompteContratView CompteContrat { get { return GetValue(CompteContratProperty); } }

        #endregion
    }
}
