namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA {
    using System;
    using System.Windows;
    using System.CodeDom.Compiler;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    public class DeclarationTVATiersView : EntityViewBase<DeclarationTVATiers> {
        
        /// <summary>
        /// The instance property describing DeclarationTVATiersView.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DeclarationTVATiers, DeclarationTVATiersView> DeclarationTVATiersViewInstance = new EntityInstanceProperty<DeclarationTVATiers, DeclarationTVATiersView>();
        
        /// <summary>
        /// The value property describing CodeLettrage.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, string> CodeLettrageProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, string>(@"CodeLettrage");
        
        /// <summary>
        /// The value property describing CompteId.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid> CompteIdProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid>(@"CompteId");
        
        /// <summary>
        /// The value property describing DeclTVACodeId.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid> DeclTVACodeIdProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid>(@"DeclTVACodeId");
        
        /// <summary>
        /// The value property describing DeclTVAId.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid> DeclTVAIdProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid>(@"DeclTVAId");
        
        /// <summary>
        /// The value property describing DossierId.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid> DossierIdProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid>(@"DossierId");
        
        /// <summary>
        /// The value property describing Id.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid> IdProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid>(@"Id");
        
        /// <summary>
        /// The value property describing MontantHTAffecteCredit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantHTAffecteCreditProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(@"MontantHTAffecteCredit");
        
        /// <summary>
        /// The value property describing MontantHTAffecteDebit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantHTAffecteDebitProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(@"MontantHTAffecteDebit");
        
        /// <summary>
        /// The value property describing MontantHTRegulCredit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantHTRegulCreditProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(@"MontantHTRegulCredit");
        
        /// <summary>
        /// The value property describing MontantHTRegulDebit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantHTRegulDebitProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(@"MontantHTRegulDebit");
        
        /// <summary>
        /// The value property describing MontantHTRepartiCredit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantHTRepartiCreditProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(@"MontantHTRepartiCredit");
        
        /// <summary>
        /// The value property describing MontantHTRepartiDebit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantHTRepartiDebitProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(@"MontantHTRepartiDebit");
        
        /// <summary>
        /// The value property describing MontantTTCAffecteCredit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantTTCAffecteCreditProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(@"MontantTTCAffecteCredit");
        
        /// <summary>
        /// The value property describing MontantTTCAffecteDebit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantTTCAffecteDebitProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(@"MontantTTCAffecteDebit");
        
        /// <summary>
        /// The value property describing MontantTTCARepartirCredit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantTTCARepartirCreditProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(@"MontantTTCARepartirCredit");
        
        /// <summary>
        /// The value property describing MontantTTCARepartirDebit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantTTCARepartirDebitProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(@"MontantTTCARepartirDebit");
        
        /// <summary>
        /// The value property describing MontantTVAAffecteCredit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantTVAAffecteCreditProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(@"MontantTVAAffecteCredit");
        
        /// <summary>
        /// The value property describing MontantTVAAffecteDebit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantTVAAffecteDebitProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(@"MontantTVAAffecteDebit");
        
        /// <summary>
        /// The value property describing MontantTVARegulCredit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantTVARegulCreditProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(@"MontantTVARegulCredit");
        
        /// <summary>
        /// The value property describing MontantTVARegulDebit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantTVARegulDebitProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(@"MontantTVARegulDebit");
        
        /// <summary>
        /// The value property describing MontantTVARepartiCredit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantTVARepartiCreditProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(@"MontantTVARepartiCredit");
        
        /// <summary>
        /// The value property describing MontantTVARepartiDebit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> MontantTVARepartiDebitProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(@"MontantTVARepartiDebit");
        
        /// <summary>
        /// The value property describing PourcentageHTAffecte.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> PourcentageHTAffecteProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(@"PourcentageHTAffecte");
        
        /// <summary>
        /// The value property describing PourcentageTVAAffecte.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>> PourcentageTVAAffecteProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<decimal>>(@"PourcentageTVAAffecte");
        
        /// <summary>
        /// The value property describing DeclTVASyntheseId.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid> DeclTVASyntheseIdProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid>(@"DeclTVASyntheseId");

        /// <summary>
        /// The value property describing DateValeurLettrage.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.DateTime>> DateValeurLettrageProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.DateTime>>(@"DateValeurLettrage");

        /// <summary>
        /// The value property describing EstIgnore.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<bool>> EstIgnoreProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<bool>>(@"EstIgnore");

        /// <summary>
        /// Gets and sets the value of the property CodeLettrage.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeLettrage {
            set {
                this.SetValue(CodeLettrageProperty, value);
            }
            get {
                return this.GetValue(CodeLettrageProperty);
            }
        }
        
        /// <summary>
        /// Gets and sets the value of the property CompteId.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid CompteId {
            set {
                this.SetValue(CompteIdProperty, value);
            }
            get {
                return this.GetValue(CompteIdProperty);
            }
        }
        
        /// <summary>
        /// Gets and sets the value of the property DeclTVACodeId.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DeclTVACodeId {
            set {
                this.SetValue(DeclTVACodeIdProperty, value);
            }
            get {
                return this.GetValue(DeclTVACodeIdProperty);
            }
        }
        
        /// <summary>
        /// Gets and sets the value of the property DeclTVAId.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DeclTVAId {
            set {
                this.SetValue(DeclTVAIdProperty, value);
            }
            get {
                return this.GetValue(DeclTVAIdProperty);
            }
        }
        
        /// <summary>
        /// Gets and sets the value of the property DossierId.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId {
            set {
                this.SetValue(DossierIdProperty, value);
            }
            get {
                return this.GetValue(DossierIdProperty);
            }
        }
        
        /// <summary>
        /// Gets and sets the value of the property Id.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id {
            set {
                this.SetValue(IdProperty, value);
            }
            get {
                return this.GetValue(IdProperty);
            }
        }
        
        /// <summary>
        /// Gets and sets the value of the property MontantHTAffecteCredit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantHTAffecteCredit {
            set {
                this.SetValue(MontantHTAffecteCreditProperty, value);
            }
            get {
                return this.GetValue(MontantHTAffecteCreditProperty);
            }
        }
        
        /// <summary>
        /// Gets and sets the value of the property MontantHTAffecteDebit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantHTAffecteDebit {
            set {
                this.SetValue(MontantHTAffecteDebitProperty, value);
            }
            get {
                return this.GetValue(MontantHTAffecteDebitProperty);
            }
        }
        
        /// <summary>
        /// Gets and sets the value of the property MontantHTRegulCredit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantHTRegulCredit {
            set {
                this.SetValue(MontantHTRegulCreditProperty, value);
            }
            get {
                return this.GetValue(MontantHTRegulCreditProperty);
            }
        }
        
        /// <summary>
        /// Gets and sets the value of the property MontantHTRegulDebit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantHTRegulDebit {
            set {
                this.SetValue(MontantHTRegulDebitProperty, value);
            }
            get {
                return this.GetValue(MontantHTRegulDebitProperty);
            }
        }
        
        /// <summary>
        /// Gets and sets the value of the property MontantHTRepartiCredit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantHTRepartiCredit {
            set {
                this.SetValue(MontantHTRepartiCreditProperty, value);
            }
            get {
                return this.GetValue(MontantHTRepartiCreditProperty);
            }
        }
        
        /// <summary>
        /// Gets and sets the value of the property MontantHTRepartiDebit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantHTRepartiDebit {
            set {
                this.SetValue(MontantHTRepartiDebitProperty, value);
            }
            get {
                return this.GetValue(MontantHTRepartiDebitProperty);
            }
        }
        
        /// <summary>
        /// Gets and sets the value of the property MontantTTCAffecteCredit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTTCAffecteCredit {
            set {
                this.SetValue(MontantTTCAffecteCreditProperty, value);
            }
            get {
                return this.GetValue(MontantTTCAffecteCreditProperty);
            }
        }
        
        /// <summary>
        /// Gets and sets the value of the property MontantTTCAffecteDebit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTTCAffecteDebit {
            set {
                this.SetValue(MontantTTCAffecteDebitProperty, value);
            }
            get {
                return this.GetValue(MontantTTCAffecteDebitProperty);
            }
        }
        
        /// <summary>
        /// Gets and sets the value of the property MontantTTCARepartirCredit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTTCARepartirCredit {
            set {
                this.SetValue(MontantTTCARepartirCreditProperty, value);
            }
            get {
                return this.GetValue(MontantTTCARepartirCreditProperty);
            }
        }
        
        /// <summary>
        /// Gets and sets the value of the property MontantTTCARepartirDebit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTTCARepartirDebit {
            set {
                this.SetValue(MontantTTCARepartirDebitProperty, value);
            }
            get {
                return this.GetValue(MontantTTCARepartirDebitProperty);
            }
        }
        
        /// <summary>
        /// Gets and sets the value of the property MontantTVAAffecteCredit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVAAffecteCredit {
            set {
                this.SetValue(MontantTVAAffecteCreditProperty, value);
            }
            get {
                return this.GetValue(MontantTVAAffecteCreditProperty);
            }
        }
        
        /// <summary>
        /// Gets and sets the value of the property MontantTVAAffecteDebit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVAAffecteDebit {
            set {
                this.SetValue(MontantTVAAffecteDebitProperty, value);
            }
            get {
                return this.GetValue(MontantTVAAffecteDebitProperty);
            }
        }
        
        /// <summary>
        /// Gets and sets the value of the property MontantTVARegulCredit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVARegulCredit {
            set {
                this.SetValue(MontantTVARegulCreditProperty, value);
            }
            get {
                return this.GetValue(MontantTVARegulCreditProperty);
            }
        }
        
        /// <summary>
        /// Gets and sets the value of the property MontantTVARegulDebit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVARegulDebit {
            set {
                this.SetValue(MontantTVARegulDebitProperty, value);
            }
            get {
                return this.GetValue(MontantTVARegulDebitProperty);
            }
        }
        
        /// <summary>
        /// Gets and sets the value of the property MontantTVARepartiCredit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVARepartiCredit {
            set {
                this.SetValue(MontantTVARepartiCreditProperty, value);
            }
            get {
                return this.GetValue(MontantTVARepartiCreditProperty);
            }
        }
        
        /// <summary>
        /// Gets and sets the value of the property MontantTVARepartiDebit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVARepartiDebit {
            set {
                this.SetValue(MontantTVARepartiDebitProperty, value);
            }
            get {
                return this.GetValue(MontantTVARepartiDebitProperty);
            }
        }
        
        /// <summary>
        /// Gets and sets the value of the property PourcentageHTAffecte.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> PourcentageHTAffecte {
            set {
                this.SetValue(PourcentageHTAffecteProperty, value);
            }
            get {
                return this.GetValue(PourcentageHTAffecteProperty);
            }
        }
        
        /// <summary>
        /// Gets and sets the value of the property PourcentageTVAAffecte.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> PourcentageTVAAffecte {
            set {
                this.SetValue(PourcentageTVAAffecteProperty, value);
            }
            get {
                return this.GetValue(PourcentageTVAAffecteProperty);
            }
        }

        /// <summary>
        /// Gets and sets the value of the property DeclTVASyntheseId.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DeclTVASyntheseId {
            set {
                this.SetValue(DeclTVASyntheseIdProperty, value);
            }
            get {
                return this.GetValue(DeclTVASyntheseIdProperty);
            }
        }

        /// <summary>
        /// Gets and sets the value of the property DateValeurLettrage.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateValeurLettrage {
            set {
                this.SetValue(DateValeurLettrageProperty, value);
            }
            get {
                return this.GetValue(DateValeurLettrageProperty);
            }
        }

        /// <summary>
        /// Gets and sets the value of the property EstIgnore.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstIgnore {
            set {
                this.SetValue(EstIgnoreProperty, value);
            }
            get {
                return this.GetValue(EstIgnoreProperty);
            }
        }
    }
}
