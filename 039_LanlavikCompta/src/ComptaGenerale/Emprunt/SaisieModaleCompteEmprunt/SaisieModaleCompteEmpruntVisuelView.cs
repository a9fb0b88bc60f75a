/*
 * Backs a modal entry form for a loan account's number and label. A static constructor builds the
 * shared property descriptors, then sets their length limits and attaches label validation. The
 * label is checked by the same rule at two points: when a new value is proposed, and when the
 * whole instance is validated. Any rule violations are merged into the event's business result and
 * attached to the label property.
 */
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Liste;
using Lanlavik.Compta.ComptaGenerale.Emprunt.DataProviders;
using Lanlavik.Compta.Common;
using Lanlavik.ComponentModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieModaleCompteEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieModaleCompteEmprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieModaleCompteEmprunt
{
    public class SaisieModaleCompteEmpruntVisuelView : EntityViewBase<SaisieModaleCompteEmpruntVisuel>
    {
        public static readonly EntityInstanceProperty<SaisieModaleCompteEmpruntVisuel, SaisieModaleCompteEmpruntVisuelView> SaisieModaleCompteEmpruntVisuelViewInstance;
        static SaisieModaleCompteEmpruntVisuelView()
        {
            SaisieModaleCompteEmpruntVisuelViewInstance = new EntityInstanceProperty<SaisieModaleCompteEmpruntVisuel, SaisieModaleCompteEmpruntVisuelView>();
            NumeroProperty = new EntityValueProperty<SaisieModaleCompteEmpruntVisuel, SaisieModaleCompteEmpruntVisuelView, string>(nameof(Numero));
            LibelleProperty = new EntityValueProperty<SaisieModaleCompteEmpruntVisuel, SaisieModaleCompteEmpruntVisuelView, string>(nameof(Libelle));

            // The descriptors must be created before these two calls, because both calls
            // dereference them.
            InitialiserRulesSaisie();
            IntialiserEvenementsProperty();
        }

        private static void InitialiserRulesSaisie()
        {
            // This runs once, at type initialization, so the limit reflects the account-number
            // size of whichever dossier is current when the type is first used.
            NumeroProperty.MaxLength = (int)Compta.ComptaGenerale.ContextDossierCourantHelper.Instance.TailleNumeroCompte;
            LibelleProperty.MaxLength = CompteEmpruntRules.LibelleLongueurMaximale;
        }

        private static void IntialiserEvenementsProperty()
        {
            LibelleProperty.Changing += LibelleProperty_Changing;
            // Hooking the instance-level validation as well re-checks the label when the whole
            // view is validated, not only when the label is edited.
            SaisieModaleCompteEmpruntVisuelViewInstance.Validating += SaisieModaleCompteEmpruntVisuelViewInstance_Validating;
        }

        private static void SaisieModaleCompteEmpruntVisuelViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<SaisieModaleCompteEmpruntVisuel, SaisieModaleCompteEmpruntVisuelView> e)
        {
            // Starts null and is passed by ref, so the rule check can supply its own result.
            BusinessResult businessResultValidation = null;

            // Validation Libelle
            CompteEmpruntRules.VerifierLibelle(e.EntityView.Libelle, ref businessResultValidation);
            // Violations are attached to the label property, so they show up against that field
            // rather than the whole form.
            ViewHelper.MergeViolations(e.BusinessResult, businessResultValidation, e.EntityView, LibelleProperty);
        }

        private static void LibelleProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<SaisieModaleCompteEmpruntVisuel, SaisieModaleCompteEmpruntVisuelView, string> e)
        {
            // Validation Libelle
            var view = e.EntityView;
            BusinessResult businessResultValidation = null;
            // This checks the proposed value, not the current Libelle, because the change has not
            // yet been applied when Changing fires.
            CompteEmpruntRules.VerifierLibelle(e.ProposedValue, ref businessResultValidation);
            ViewHelper.MergeViolations(e.BusinessResult, businessResultValidation, view, LibelleProperty);
        }

        public string Numero
        {
            get { return GetValue<string>(NumeroProperty); }
            // Unlike Libelle, no per-change check is attached here; the only constraint is the max
            // length set at initialization.
            set
            {
                SetValue<string>(NumeroProperty, value);
            }
        }
        public string Libelle
        {
            get { return GetValue<string>(LibelleProperty); }
            set { SetValue<string>(LibelleProperty, value); }
        }
        public static readonly EntityValueProperty<SaisieModaleCompteEmpruntVisuel, SaisieModaleCompteEmpruntVisuelView, string> NumeroProperty;
        public static readonly EntityValueProperty<SaisieModaleCompteEmpruntVisuel, SaisieModaleCompteEmpruntVisuelView, string> LibelleProperty;
    }
}
