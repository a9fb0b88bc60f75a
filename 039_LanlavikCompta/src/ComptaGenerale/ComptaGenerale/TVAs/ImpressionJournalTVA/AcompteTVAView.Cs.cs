namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionJournalTVA {
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System;
    using System.CodeDom.Compiler;
    
    
    public class AcompteTVAView : EntityViewBase<AcompteTVA> {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<AcompteTVA, AcompteTVAView> AcompteTVAViewInstance;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<System.Guid>> CptBancaireRemboursementProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Guid> DeclTVAIdProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Guid> DossierIdProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<System.DateTime>> DtAcompteProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<System.DateTime>> DtEnvoiProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<System.DateTime>> DtEnvoiRembtProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<bool>> EstAcompteSuspenduProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<bool>> EstEnvoiEdiSansRgltProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<bool>> EstGenerationAutoProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA> EtatDepotDGFIPProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA>> EtatDepotRembDGFIPProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<decimal>> ExcedentsImputesProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Guid> IdProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<bool>> ImputationCreanceFiscaleProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<decimal>> ModulationAjustementProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<decimal>> MtAPayerProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<decimal>> MtDeclareProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<decimal>> MtInitialProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<decimal>> RembTVAImmosProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<AcompteTVA, AcompteTVAView, DeclTvaCptBancaire, DeclTvaCptBancaireView> ListeCptBancairesProperty;
        
        static AcompteTVAView() {
            AcompteTVAViewInstance = new EntityInstanceProperty<AcompteTVA, AcompteTVAView>();
            CptBancaireRemboursementProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<System.Guid>>("CptBancaireRemboursement");
            DeclTVAIdProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Guid>("DeclTVAId");
            DossierIdProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Guid>("DossierId");
            DtAcompteProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<System.DateTime>>("DtAcompte");
            DtEnvoiProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<System.DateTime>>("DtEnvoi");
            DtEnvoiRembtProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<System.DateTime>>("DtEnvoiRembt");
            EstAcompteSuspenduProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<bool>>("EstAcompteSuspendu");
            EstEnvoiEdiSansRgltProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<bool>>("EstEnvoiEdiSansRglt");
            EstGenerationAutoProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<bool>>("EstGenerationAuto");
            EtatDepotDGFIPProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA>("EtatDepotDGFIP");
            EtatDepotRembDGFIPProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA>>("EtatDepotRembDGFIP");
            ExcedentsImputesProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<decimal>>("ExcedentsImputes");
            IdProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Guid>("Id");
            ImputationCreanceFiscaleProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<bool>>("ImputationCreanceFiscale");
            ModulationAjustementProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<decimal>>("ModulationAjustement");
            MtAPayerProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<decimal>>("MtAPayer");
            MtDeclareProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<decimal>>("MtDeclare");
            MtInitialProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<decimal>>("MtInitial");
            RembTVAImmosProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<decimal>>("RembTVAImmos");
            ListeCptBancairesProperty = new EntityListProperty<AcompteTVA, AcompteTVAView, DeclTvaCptBancaire, DeclTvaCptBancaireView>("ListeCptBancaires");
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> CptBancaireRemboursement {
            get {
                return this.GetValue<System.Nullable<System.Guid>>(CptBancaireRemboursementProperty);
            }
            set {
                this.SetValue<System.Nullable<System.Guid>>(CptBancaireRemboursementProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DeclTVAId {
            get {
                return this.GetValue<System.Guid>(DeclTVAIdProperty);
            }
            set {
                this.SetValue<System.Guid>(DeclTVAIdProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId {
            get {
                return this.GetValue<System.Guid>(DossierIdProperty);
            }
            set {
                this.SetValue<System.Guid>(DossierIdProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DtAcompte {
            get {
                return this.GetValue<System.Nullable<System.DateTime>>(DtAcompteProperty);
            }
            set {
                this.SetValue<System.Nullable<System.DateTime>>(DtAcompteProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DtEnvoi {
            get {
                return this.GetValue<System.Nullable<System.DateTime>>(DtEnvoiProperty);
            }
            set {
                this.SetValue<System.Nullable<System.DateTime>>(DtEnvoiProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DtEnvoiRembt {
            get {
                return this.GetValue<System.Nullable<System.DateTime>>(DtEnvoiRembtProperty);
            }
            set {
                this.SetValue<System.Nullable<System.DateTime>>(DtEnvoiRembtProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstAcompteSuspendu {
            get {
                return this.GetValue<System.Nullable<bool>>(EstAcompteSuspenduProperty);
            }
            set {
                this.SetValue<System.Nullable<bool>>(EstAcompteSuspenduProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstEnvoiEdiSansRglt {
            get {
                return this.GetValue<System.Nullable<bool>>(EstEnvoiEdiSansRgltProperty);
            }
            set {
                this.SetValue<System.Nullable<bool>>(EstEnvoiEdiSansRgltProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstGenerationAuto {
            get {
                return this.GetValue<System.Nullable<bool>>(EstGenerationAutoProperty);
            }
            set {
                this.SetValue<System.Nullable<bool>>(EstGenerationAutoProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA EtatDepotDGFIP {
            get {
                return this.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA>(EtatDepotDGFIPProperty);
            }
            set {
                this.SetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA>(EtatDepotDGFIPProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA> EtatDepotRembDGFIP {
            get {
                return this.GetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA>>(EtatDepotRembDGFIPProperty);
            }
            set {
                this.SetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA>>(EtatDepotRembDGFIPProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> ExcedentsImputes {
            get {
                return this.GetValue<System.Nullable<decimal>>(ExcedentsImputesProperty);
            }
            set {
                this.SetValue<System.Nullable<decimal>>(ExcedentsImputesProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id {
            get {
                return this.GetValue<System.Guid>(IdProperty);
            }
            set {
                this.SetValue<System.Guid>(IdProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> ImputationCreanceFiscale {
            get {
                return this.GetValue<System.Nullable<bool>>(ImputationCreanceFiscaleProperty);
            }
            set {
                this.SetValue<System.Nullable<bool>>(ImputationCreanceFiscaleProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> ModulationAjustement {
            get {
                return this.GetValue<System.Nullable<decimal>>(ModulationAjustementProperty);
            }
            set {
                this.SetValue<System.Nullable<decimal>>(ModulationAjustementProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MtAPayer {
            get {
                return this.GetValue<System.Nullable<decimal>>(MtAPayerProperty);
            }
            set {
                this.SetValue<System.Nullable<decimal>>(MtAPayerProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MtDeclare {
            get {
                return this.GetValue<System.Nullable<decimal>>(MtDeclareProperty);
            }
            set {
                this.SetValue<System.Nullable<decimal>>(MtDeclareProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MtInitial {
            get {
                return this.GetValue<System.Nullable<decimal>>(MtInitialProperty);
            }
            set {
                this.SetValue<System.Nullable<decimal>>(MtInitialProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> RembTVAImmos {
            get {
                return this.GetValue<System.Nullable<decimal>>(RembTVAImmosProperty);
            }
            set {
                this.SetValue<System.Nullable<decimal>>(RembTVAImmosProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<DeclTvaCptBancaireView> ListeCptBancaires {
            get {
                return this.GetValue<Lanlavik.Windows.Data.ListView<DeclTvaCptBancaireView>>(ListeCptBancairesProperty);
            }
        }
    }
}
