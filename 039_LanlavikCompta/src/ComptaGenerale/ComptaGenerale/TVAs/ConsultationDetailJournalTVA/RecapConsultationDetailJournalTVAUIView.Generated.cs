namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationDetailJournalTVA {
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
    using static Lanlavik.Compta.ComptaGenerale.ComptaViewHelper;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System;
    using System.Data;
    using System.Windows;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public partial class RecapConsultationDetailJournalTVAUIView : EntityViewBase<RecapConsultationDetailJournalTVAUI> {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<RecapConsultationDetailJournalTVAUI, RecapConsultationDetailJournalTVAUIView> RecapConsultationDetailJournalTVAUIViewInstance = new EntityInstanceProperty<RecapConsultationDetailJournalTVAUI, RecapConsultationDetailJournalTVAUIView>();
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RecapConsultationDetailJournalTVAUI, RecapConsultationDetailJournalTVAUIView, string> LibelleProperty = new EntityValueProperty<RecapConsultationDetailJournalTVAUI, RecapConsultationDetailJournalTVAUIView, string>("Libelle");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RecapConsultationDetailJournalTVAUI, RecapConsultationDetailJournalTVAUIView, System.Nullable<decimal>> MontantDebitProperty = new EntityValueProperty<RecapConsultationDetailJournalTVAUI, RecapConsultationDetailJournalTVAUIView, System.Nullable<decimal>>("MontantDebit");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RecapConsultationDetailJournalTVAUI, RecapConsultationDetailJournalTVAUIView, System.Nullable<decimal>> MontantCreditProperty = new EntityValueProperty<RecapConsultationDetailJournalTVAUI, RecapConsultationDetailJournalTVAUIView, System.Nullable<decimal>>("MontantCredit");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RecapConsultationDetailJournalTVAUI, RecapConsultationDetailJournalTVAUIView, System.Nullable<decimal>> MontantHTProperty = new EntityValueProperty<RecapConsultationDetailJournalTVAUI, RecapConsultationDetailJournalTVAUIView, System.Nullable<decimal>>("MontantHT");
        
        static RecapConsultationDetailJournalTVAUIView() {
            Montant.ParametrerPropertyMontant<RecapConsultationDetailJournalTVAUI, RecapConsultationDetailJournalTVAUIView>(MontantHTProperty);
            Montant.ParametrerPropertyMontant<RecapConsultationDetailJournalTVAUI, RecapConsultationDetailJournalTVAUIView>(MontantCreditProperty);
            Montant.ParametrerPropertyMontant<RecapConsultationDetailJournalTVAUI, RecapConsultationDetailJournalTVAUIView>(MontantDebitProperty);
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle {
            get {
                return base.GetValue<string>(LibelleProperty);
            }
            set {
                base.SetValue<string>(LibelleProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantDebit {
            get {
                return base.GetValue<System.Nullable<decimal>>(MontantDebitProperty);
            }
            set {
                base.SetValue<System.Nullable<decimal>>(MontantDebitProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantCredit {
            get {
                return base.GetValue<System.Nullable<decimal>>(MontantCreditProperty);
            }
            set {
                base.SetValue<System.Nullable<decimal>>(MontantCreditProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantHT {
            get {
                return base.GetValue<System.Nullable<decimal>>(MontantHTProperty);
            }
            set {
                base.SetValue<System.Nullable<decimal>>(MontantHTProperty, value);
            }
        }
    }
}
