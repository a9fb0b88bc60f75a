 namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AnnulationTeletransmissionTVA
 {

  public class DeclarationTVATiersView : Lanlavik.Windows.Data.EntityViewBase<DeclarationTVATiers>
  {

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<DeclarationTVATiers, DeclarationTVATiersView> DeclarationTVATiersViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<DeclarationTVATiers, DeclarationTVATiersView>();

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, string> CodeLettrageProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, string>(nameof(CodeLettrage));

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid> CompteIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid>(nameof(CompteId));

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid> DeclTVACodeIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid>(nameof(DeclTVACodeId));

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid> DeclTVAIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid>(nameof(DeclTVAId));

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid> DossierIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid>(nameof(DossierId));

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid> IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid>(nameof(Id));

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantHTAffecteCreditProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(nameof(MontantHTAffecteCredit));

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantHTAffecteDebitProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(nameof(MontantHTAffecteDebit));

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantHTRegulCreditProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(nameof(MontantHTRegulCredit));

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantHTRegulDebitProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(nameof(MontantHTRegulDebit));

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantHTRepartiCreditProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(nameof(MontantHTRepartiCredit));

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantHTRepartiDebitProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(nameof(MontantHTRepartiDebit));

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantTTCAffecteCreditProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(nameof(MontantTTCAffecteCredit));

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantTTCAffecteDebitProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(nameof(MontantTTCAffecteDebit));

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantTTCARepartirCreditProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(nameof(MontantTTCARepartirCredit));

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantTTCARepartirDebitProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(nameof(MontantTTCARepartirDebit));

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantTVAAffecteCreditProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(nameof(MontantTVAAffecteCredit));

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantTVAAffecteDebitProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(nameof(MontantTVAAffecteDebit));

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantTVARegulCreditProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(nameof(MontantTVARegulCredit));

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantTVARegulDebitProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(nameof(MontantTVARegulDebit));

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantTVARepartiCreditProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(nameof(MontantTVARepartiCredit));

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantTVARepartiDebitProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(nameof(MontantTVARepartiDebit));

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> PourcentageHTAffecteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(nameof(PourcentageHTAffecte));

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> PourcentageTVAAffecteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(nameof(PourcentageTVAAffecte));

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid> DeclTVASyntheseIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid>(nameof(DeclTVASyntheseId));

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.DateTime>> DateValeurLettrageProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.DateTime>>(nameof(DateValeurLettrage));

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<bool>> EstIgnoreProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<bool>>(nameof(EstIgnore));

        static DeclarationTVATiersView() { }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeLettrage
        {
            get
            {
                return GetValue<string>(CodeLettrageProperty);
            }

            set
            {
                SetValue<string>(CodeLettrageProperty, value);
            }

        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid CompteId
        {
            get
            {
                return GetValue<System.Guid>(CompteIdProperty);
            }

            set
            {
                SetValue<System.Guid>(CompteIdProperty, value);
            }

        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DeclTVACodeId
        {
            get
            {
                return GetValue<System.Guid>(DeclTVACodeIdProperty);
            }

            set
            {
                SetValue<System.Guid>(DeclTVACodeIdProperty, value);
            }

        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DeclTVAId
        {
            get
            {
                return GetValue<System.Guid>(DeclTVAIdProperty);
            }

            set
            {
                SetValue<System.Guid>(DeclTVAIdProperty, value);
            }

        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get
            {
                return GetValue<System.Guid>(DossierIdProperty);
            }

            set
            {
                SetValue<System.Guid>(DossierIdProperty, value);
            }

        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return GetValue<System.Guid>(IdProperty);
            }

            set
            {
                SetValue<System.Guid>(IdProperty, value);
            }

        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantHTAffecteCredit
        {
            get
            {
                return GetValue<System.Nullable<decimal>>(MontantHTAffecteCreditProperty);
            }

            set
            {
                SetValue<System.Nullable<decimal>>(MontantHTAffecteCreditProperty, value);
            }

        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantHTAffecteDebit
        {
            get
            {
                return GetValue<System.Nullable<decimal>>(MontantHTAffecteDebitProperty);
            }

            set
            {
                SetValue<System.Nullable<decimal>>(MontantHTAffecteDebitProperty, value);
            }

        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantHTRegulCredit
        {
            get
            {
                return GetValue<System.Nullable<decimal>>(MontantHTRegulCreditProperty);
            }

            set
            {
                SetValue<System.Nullable<decimal>>(MontantHTRegulCreditProperty, value);
            }

        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantHTRegulDebit
        {
            get
            {
                return GetValue<System.Nullable<decimal>>(MontantHTRegulDebitProperty);
            }

            set
            {
                SetValue<System.Nullable<decimal>>(MontantHTRegulDebitProperty, value);
            }

        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantHTRepartiCredit
        {
            get
            {
                return GetValue<System.Nullable<decimal>>(MontantHTRepartiCreditProperty);
            }

            set
            {
                SetValue<System.Nullable<decimal>>(MontantHTRepartiCreditProperty, value);
            }

        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantHTRepartiDebit
        {
            get
            {
                return GetValue<System.Nullable<decimal>>(MontantHTRepartiDebitProperty);
            }

            set
            {
                SetValue<System.Nullable<decimal>>(MontantHTRepartiDebitProperty, value);
            }

        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTTCAffecteCredit
        {
            get
            {
                return GetValue<System.Nullable<decimal>>(MontantTTCAffecteCreditProperty);
            }

            set
            {
                SetValue<System.Nullable<decimal>>(MontantTTCAffecteCreditProperty, value);
            }

        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTTCAffecteDebit
        {
            get
            {
                return GetValue<System.Nullable<decimal>>(MontantTTCAffecteDebitProperty);
            }

            set
            {
                SetValue<System.Nullable<decimal>>(MontantTTCAffecteDebitProperty, value);
            }

        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTTCARepartirCredit
        {
            get
            {
                return GetValue<System.Nullable<decimal>>(MontantTTCARepartirCreditProperty);
            }

            set
            {
                SetValue<System.Nullable<decimal>>(MontantTTCARepartirCreditProperty, value);
            }

        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTTCARepartirDebit
        {
            get
            {
                return GetValue<System.Nullable<decimal>>(MontantTTCARepartirDebitProperty);
            }

            set
            {
                SetValue<System.Nullable<decimal>>(MontantTTCARepartirDebitProperty, value);
            }

        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVAAffecteCredit
        {
            get
            {
                return GetValue<System.Nullable<decimal>>(MontantTVAAffecteCreditProperty);
            }

            set
            {
                SetValue<System.Nullable<decimal>>(MontantTVAAffecteCreditProperty, value);
            }

        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVAAffecteDebit
        {
            get
            {
                return GetValue<System.Nullable<decimal>>(MontantTVAAffecteDebitProperty);
            }

            set
            {
                SetValue<System.Nullable<decimal>>(MontantTVAAffecteDebitProperty, value);
            }

        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVARegulCredit
        {
            get
            {
                return GetValue<System.Nullable<decimal>>(MontantTVARegulCreditProperty);
            }

            set
            {
                SetValue<System.Nullable<decimal>>(MontantTVARegulCreditProperty, value);
            }

        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVARegulDebit
        {
            get
            {
                return GetValue<System.Nullable<decimal>>(MontantTVARegulDebitProperty);
            }

            set
            {
                SetValue<System.Nullable<decimal>>(MontantTVARegulDebitProperty, value);
            }

        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVARepartiCredit
        {
            get
            {
                return GetValue<System.Nullable<decimal>>(MontantTVARepartiCreditProperty);
            }

            set
            {
                SetValue<System.Nullable<decimal>>(MontantTVARepartiCreditProperty, value);
            }

        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVARepartiDebit
        {
            get
            {
                return GetValue<System.Nullable<decimal>>(MontantTVARepartiDebitProperty);
            }

            set
            {
                SetValue<System.Nullable<decimal>>(MontantTVARepartiDebitProperty, value);
            }

        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> PourcentageHTAffecte
        {
            get
            {
                return GetValue<System.Nullable<decimal>>(PourcentageHTAffecteProperty);
            }

            set
            {
                SetValue<System.Nullable<decimal>>(PourcentageHTAffecteProperty, value);
            }

        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> PourcentageTVAAffecte
        {
            get
            {
                return GetValue<System.Nullable<decimal>>(PourcentageTVAAffecteProperty);
            }

            set
            {
                SetValue<System.Nullable<decimal>>(PourcentageTVAAffecteProperty, value);
            }

        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DeclTVASyntheseId
        {
            get
            {
                return GetValue<System.Guid>(DeclTVASyntheseIdProperty);
            }

            set
            {
                SetValue<System.Guid>(DeclTVASyntheseIdProperty, value);
            }

        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateValeurLettrage
        {
            get
            {
                return GetValue<System.Nullable<System.DateTime>>(DateValeurLettrageProperty);
            }

            set
            {
                SetValue<System.Nullable<System.DateTime>>(DateValeurLettrageProperty, value);
            }

        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstIgnore
        {
            get
            {
                return GetValue<System.Nullable<bool>>(EstIgnoreProperty);
            }

            set
            {
                SetValue<System.Nullable<bool>>(EstIgnoreProperty, value);
            }

        }
  }
 }
