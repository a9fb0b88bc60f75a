/*
 * Describes one line of an instalment split as a bindable view over
 * EcheancePourEclatementSaisieVisuel: a date and four amounts exposed through static property
 * descriptors, plus a computed total. The static constructor configures the amount descriptors and
 * hooks date validation, so both apply to every instance of the class. When a date is about to
 * change, the handler reaches the parent split view, checks the proposed date against the date of
 * the instalment being split, and copies any rule violations onto this line's DateOrigine entry.
 * The parent split view also uses this class for its origin instalment.
 */
using System;

using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEclatementEcheance.EntitiesVisuel;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEclatementEcheance
{
    /// <summary>
    /// Element de l'éclatement d'une échéance
    /// </summary>
    public class EcheancePourEclatementSaisieVisuelView : EntityViewBase<EcheancePourEclatementSaisieVisuel>
    {
        /// <summary>
        /// These descriptors are static and shared by all instances, and each instance reads and
        /// writes through GetValue/SetValue with them. The string passed is the property name,
        /// which the date handler later sees as e.Property.Name.
        /// </summary>
        public readonly static EntityValueProperty<EcheancePourEclatementSaisieVisuel, EcheancePourEclatementSaisieVisuelView, DateTime> DateOrigineProperty = new EntityValueProperty<EcheancePourEclatementSaisieVisuel, EcheancePourEclatementSaisieVisuelView, DateTime>("DateOrigine");
        public readonly static EntityValueProperty<EcheancePourEclatementSaisieVisuel, EcheancePourEclatementSaisieVisuelView, decimal> MontantCapitalProperty = new EntityValueProperty<EcheancePourEclatementSaisieVisuel, EcheancePourEclatementSaisieVisuelView, decimal>("MontantCapital");
        public readonly static EntityValueProperty<EcheancePourEclatementSaisieVisuel, EcheancePourEclatementSaisieVisuelView, decimal> MontantInteretsProperty = new EntityValueProperty<EcheancePourEclatementSaisieVisuel, EcheancePourEclatementSaisieVisuelView, decimal>("MontantInterets");
        public readonly static EntityValueProperty<EcheancePourEclatementSaisieVisuel, EcheancePourEclatementSaisieVisuelView, decimal> MontantAssuranceProperty = new EntityValueProperty<EcheancePourEclatementSaisieVisuel, EcheancePourEclatementSaisieVisuelView, decimal>("MontantAssurance");
        public readonly static EntityValueProperty<EcheancePourEclatementSaisieVisuel, EcheancePourEclatementSaisieVisuelView, decimal> MontantAutresFraisProperty = new EntityValueProperty<EcheancePourEclatementSaisieVisuel, EcheancePourEclatementSaisieVisuelView, decimal>("MontantAutresFrais");

        /// <summary>
        /// Instance pour l'initialisation des valeurs par défaut
        /// </summary>
        public readonly static EntityInstanceProperty<EcheancePourEclatementSaisieVisuel, EcheancePourEclatementSaisieVisuelView> EcheanceEclatementSaisieVisuelViewInstance = new EntityInstanceProperty<EcheancePourEclatementSaisieVisuel, EcheancePourEclatementSaisieVisuelView>();

        /// <summary>
        /// statique
        /// </summary>
        static EcheancePourEclatementSaisieVisuelView()
        {
            // Each amount descriptor goes through ParametrerPropertyMontantPositif once, here in
            // the static constructor, so the setting is in place before any instance is built. A
            // new amount property would need the same call.
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantCapitalProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantAssuranceProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantAutresFraisProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantInteretsProperty);

            // Because the subscription is made in the static constructor, the handler is attached
            // once per type rather than once per instance, and it runs for every line's date
            // change.
            DateOrigineProperty.Changing += DateOrigineProperty_Changing;
        }

        /// <summary>
        /// Runs before a DateOrigine value is accepted. It assumes that e is an
        /// InputPropertyDescriptorEventArgs and that the line's ParentView is the split view. The
        /// proposed date is then checked by VerifierDateEcheanceEclatement against the origin
        /// instalment's date.
        /// </summary>
        private static void DateOrigineProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EcheancePourEclatementSaisieVisuel, EcheancePourEclatementSaisieVisuelView, DateTime> e)
        {
            InputPropertyDescriptorEventArgs<EcheancePourEclatementSaisieVisuel, EcheancePourEclatementSaisieVisuelView> args = e as InputPropertyDescriptorEventArgs<EcheancePourEclatementSaisieVisuel, EcheancePourEclatementSaisieVisuelView>;
            var ez = args.EntityView.ParentView as EclatementEcheanceSaisieVisuelView;
            // noLigneSaisie is the origin instalment of the parent split, and its DateOrigine is
            // the reference date for the check.
            var noLigneSaisie = ez.EcheanceOrigine;        
            BusinessResult businessResult;
            EcheancierComptaRules.VerifierDateEcheanceEclatement(e.ProposedValue, noLigneSaisie.DateOrigine, out businessResult);
            // on recopie les erreurs vers la vue
            if (businessResult.HasViolations())
            {
                // Violations are merged into the entry keyed by this line's entity and the
                // changing property's name, so they appear on the date field of the row being
                // edited. When the check finds none, the view's result is left untouched.
                e.BusinessResult.EntitiesRef[args.EntityView.Entity].PropertiesRef[e.Property.Name].Violations.Merge(businessResult.AllViolations());
            }
        }


        /// <summary>
        /// Date origine
        /// </summary>
        public DateTime DateOrigine
        {
            get { return GetValue(DateOrigineProperty); }
            set { SetValue(DateOrigineProperty, value); }
        }
        /// <summary>
        /// Montant capital
        /// </summary>
        public decimal MontantCapital
        {
            get { return GetValue(MontantCapitalProperty); }
            set { SetValue(MontantCapitalProperty, value); }
        }
        /// <summary>
        /// Montant intérêts
        /// </summary>
        public decimal MontantInterets
        {
            get { return GetValue(MontantInteretsProperty); }
            set { SetValue(MontantInteretsProperty, value); }
        }
        /// <summary>
        /// Montant assurance
        /// </summary>
        public decimal MontantAssurance
        {
            get { return GetValue(MontantAssuranceProperty); }
            set { SetValue(MontantAssuranceProperty, value); }
        }
        /// <summary>
        /// Montant autres frais
        /// </summary>
        public decimal MontantAutresFrais
        {
            get { return GetValue(MontantAutresFraisProperty); }
            set { SetValue(MontantAutresFraisProperty, value); }
        }

        /// <summary>
        /// The DependOn attributes name the four amounts this total is derived from, so a change to
        /// any of them refreshes it. The value is not stored; CalculerMontantEcheance recomputes it
        /// on each read.
        /// </summary>
        [DependOn("MontantCapital")]
        [DependOn("MontantInterets")]
        [DependOn("MontantAssurance")]
        [DependOn("MontantAutresFrais")]
        public decimal TotalMontants
        {
            get
            {
                return EcheancierRules.CalculerMontantEcheance(MontantCapital, MontantInterets, MontantAssurance, MontantAutresFrais);
            }
        }

    }
}
