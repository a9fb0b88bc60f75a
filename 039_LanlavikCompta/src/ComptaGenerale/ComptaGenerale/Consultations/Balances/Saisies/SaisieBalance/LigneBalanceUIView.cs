/*
 * Wraps one balance line, a LigneBalanceUI, in an entity view whose typed properties read and
 * write through static property descriptors by calling the base GetValue and SetValue. Every
 * descriptor is a static field keyed by a name string that matches its CLR property. The static
 * constructor then sets up display settings: the helper's amount setup for both cumulative amounts
 * and its quantity setup for both quantities. It also subscribes a handler to the instance
 * descriptor so that each new line starts with ClasseEcriId set to Debit.
 */
using System;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using static Lanlavik.Compta.ComptaGenerale.ComptaViewHelper;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Saisies.SaisieBalance
{
    /// <summary>
    /// View over LigneBalanceUI that adds no fields of its own. All state lives behind the
    /// descriptors declared below, reached through the base class accessors.
    /// </summary>
    public class LigneBalanceUIView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.LigneBalanceUI>
    {
        /// <summary>
        /// Descriptor for the view instance itself. The static constructor hooks its
        /// SetDefaultValues event, which is where new lines get their starting values.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.LigneBalanceUI, LigneBalanceUIView> LigneBalanceUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.LigneBalanceUI, LigneBalanceUIView>();
        /// <summary>
        /// Keyed by the name "NumeroCompte", the same as the CLR property that wraps it. The getter
        /// and setter below both pass this descriptor, so renaming one side alone would split them.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.LigneBalanceUI, LigneBalanceUIView, string> NumeroCompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.LigneBalanceUI, LigneBalanceUIView, string>("NumeroCompte");
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.LigneBalanceUI, LigneBalanceUIView, string> LibelleCompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.LigneBalanceUI, LigneBalanceUIView, string>("LibelleCompte");
        /// <summary>
        /// Typed decimal? so a missing debit total stays null rather than reading as zero. The
        /// static constructor passes it to the amount setup.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.LigneBalanceUI, LigneBalanceUIView, decimal?> CumulDebitProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.LigneBalanceUI, LigneBalanceUIView, decimal?>("CumulDebit");
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.LigneBalanceUI, LigneBalanceUIView, decimal?> CumulCreditProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.LigneBalanceUI, LigneBalanceUIView, decimal?>("CumulCredit");
        /// <summary>
        /// Nullable like the amounts, but the static constructor passes it to the quantity setup
        /// rather than the amount setup.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.LigneBalanceUI, LigneBalanceUIView, decimal?> Quantite1Property = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.LigneBalanceUI, LigneBalanceUIView, decimal?>("Quantite1");
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.LigneBalanceUI, LigneBalanceUIView, decimal?> Quantite2Property = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.LigneBalanceUI, LigneBalanceUIView, decimal?>("Quantite2");
        /// <summary>
        /// Non-nullable enum. New entities get Debit from the default-values handler below rather
        /// than relying on the enum's default member.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.LigneBalanceUI, LigneBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture> ClasseEcriIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.LigneBalanceUI, LigneBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture>("ClasseEcriId");
        /// <summary>
        /// Non-nullable Guid keyed by "CompteId". It is not passed to any of the setup calls in the
        /// static constructor.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.LigneBalanceUI, LigneBalanceUIView, global::System.Guid> CompteIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.LigneBalanceUI, LigneBalanceUIView, global::System.Guid>("CompteId");
        /// <summary>
        /// Runs once per type, after all static field initializers above. Every descriptor passed
        /// in here is therefore already assigned, and reordering the fields cannot make them null
        /// at this point.
        /// </summary>
        static LigneBalanceUIView()
        {
            // Credit and debit go through the same amount helper, so both cumulative columns share
            // one configuration.
            Montant.ParametrerPropertyMontant<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.LigneBalanceUI, LigneBalanceUIView>(LigneBalanceUIView.CumulCreditProperty);
            Montant.ParametrerPropertyMontant<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.LigneBalanceUI, LigneBalanceUIView>(LigneBalanceUIView.CumulDebitProperty);
            // Both quantity descriptors go through the quantity helper instead of the amount
            // helper used for the cumulative totals.
            Numerique.ParametrerPropertyQuantite<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.LigneBalanceUI, LigneBalanceUIView>(LigneBalanceUIView.Quantite1Property);
            Numerique.ParametrerPropertyQuantite<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.LigneBalanceUI, LigneBalanceUIView>(LigneBalanceUIView.Quantite2Property);
            // Because this sits in the static constructor, it runs once, so the handler is
            // attached exactly once however many views are created. The handler is static and
            // captures no view instance.
            LigneBalanceUIView.LigneBalanceUIViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<LigneBalanceUI, LigneBalanceUIView>>(LigneBalanceUIView.LigneBalanceUIViewInstance_SetDefaultValues);
        }

        /// <summary>
        /// Called when the instance descriptor raises SetDefaultValues. It sets one field on
        /// e.NewEntity and leaves every other field at whatever the entity already holds.
        /// </summary>
        private static void LigneBalanceUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<LigneBalanceUI, LigneBalanceUIView> e)
        {
            // Writes the entity directly through e.NewEntity rather than through this view's
            // ClasseEcriId property setter.
            e.NewEntity.ClasseEcriId = ClasseEcriture.Debit;
        }
        /// <summary>Gets or sets the value of the NumeroCompte property.</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NumeroCompte
        {
            get
            {
                // Reads the string stored under NumeroCompteProperty. The wrapper adds no
                // conversion or check.
                return base.GetValue<string>(LigneBalanceUIView.NumeroCompteProperty);
            }
            set
            {
                // Stores through the base SetValue with the same descriptor the getter reads, so a
                // value written here is what the getter returns.
                base.SetValue<string>(LigneBalanceUIView.NumeroCompteProperty, value);
            }
        }
        /// <summary>Gets or sets the value of the LibelleCompte property.</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleCompte
        {
            get
            {
                return base.GetValue<string>(LigneBalanceUIView.LibelleCompteProperty);
            }
            set
            {
                base.SetValue<string>(LigneBalanceUIView.LibelleCompteProperty, value);
            }
        }
        /// <summary>Gets or sets the value of the CumulDebit property.</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? CumulDebit
        {
            get
            {
                // Returns the nullable amount as stored. A caller must handle null separately from
                // zero.
                return base.GetValue<decimal?>(LigneBalanceUIView.CumulDebitProperty);
            }
            set
            {
                // Accepts null, so clearing the field is a valid write.
                base.SetValue<decimal?>(LigneBalanceUIView.CumulDebitProperty, value);
            }
        }
        /// <summary>Gets or sets the value of the CumulCredit property.</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? CumulCredit
        {
            get
            {
                return base.GetValue<decimal?>(LigneBalanceUIView.CumulCreditProperty);
            }
            set
            {
                base.SetValue<decimal?>(LigneBalanceUIView.CumulCreditProperty, value);
            }
        }
        /// <summary>Gets or sets the value of the Quantite1 property.</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? Quantite1
        {
            get
            {
                // Same pattern as the amounts, typed decimal?, read through Quantite1Property.
                return base.GetValue<decimal?>(LigneBalanceUIView.Quantite1Property);
            }
            set
            {
                base.SetValue<decimal?>(LigneBalanceUIView.Quantite1Property, value);
            }
        }
        /// <summary>Gets or sets the value of the Quantite2 property.</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? Quantite2
        {
            get
            {
                return base.GetValue<decimal?>(LigneBalanceUIView.Quantite2Property);
            }
            set
            {
                base.SetValue<decimal?>(LigneBalanceUIView.Quantite2Property, value);
            }
        }
        /// <summary>Gets or sets the value of the ClasseEcriId property.</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture ClasseEcriId
        {
            get
            {
                // Returns the enum held under ClasseEcriIdProperty. For a freshly created line
                // this is Debit, set by the default-values handler.
                return base.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture>(LigneBalanceUIView.ClasseEcriIdProperty);
            }
            set
            {
                base.SetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture>(LigneBalanceUIView.ClasseEcriIdProperty, value);
            }
        }
        /// <summary>Gets or sets the value of the CompteId property.</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid CompteId
        {
            get
            {
                // Reads the account Guid through CompteIdProperty, the last descriptor declared
                // above.
                return base.GetValue<global::System.Guid>(LigneBalanceUIView.CompteIdProperty);
            }
            set
            {
                base.SetValue<global::System.Guid>(LigneBalanceUIView.CompteIdProperty, value);
            }
        }
        /// <summary>
        /// Does no work of its own. The static constructor has already run by the time the first
        /// instance exists, so descriptors and the default-values hook are in place.
        /// </summary>
        public LigneBalanceUIView()
            : base()
        {
        }
    }
}
