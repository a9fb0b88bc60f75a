namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA
{
    using System;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    /// <summary>
    /// Implémentation d'IEntityView pour la classe AcompteTVA.
    /// </summary>
    public class AcompteTVAView : EntityViewBase<AcompteTVA>
    {
        /// <summary>
        /// Vue pour l'instance de l'entité liée.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<AcompteTVA, AcompteTVAView> AcompteTVAViewInstance = new EntityInstanceProperty<AcompteTVA , AcompteTVAView>();

        /// <summary>
        /// Dénomination de la propriété CptBancaireRemboursement
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<global::System.Guid>> CptBancaireRemboursementProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<global::System.Guid>>("CptBancaireRemboursement");
        
        /// <summary>
        /// Raccourci pour accéder à l'information CptBancaireRemboursement.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<global::System.Guid> CptBancaireRemboursement
        {
            get
            {
                return this.GetValue<global::System.Nullable<global::System.Guid>>(CptBancaireRemboursementProperty);
            }
            set
            {
                this.SetValue<global::System.Nullable<global::System.Guid>>(CptBancaireRemboursementProperty, value);
            }
        }

        /// <summary>
        /// Dénomination de la propriété DeclTVAId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Guid> DeclTVAIdProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Guid>("DeclTVAId");
        
        /// <summary>
        /// Raccourci pour accéder à l'information DeclTVAId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DeclTVAId
        {
            get
            {
                return this.GetValue<global::System.Guid>(DeclTVAIdProperty);
            }
            set
            {
                this.SetValue<global::System.Guid>(DeclTVAIdProperty, value);
            }
        }

        /// <summary>
        /// Dénomination de la propriété DossierId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Guid> DossierIdProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Guid>("DossierId");
        
        /// <summary>
        /// Raccourci pour accéder à l'information DossierId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get
            {
                return this.GetValue<global::System.Guid>(DossierIdProperty);
            }
            set
            {
                this.SetValue<global::System.Guid>(DossierIdProperty, value);
            }
        }

        /// <summary>
        /// Dénomination de la propriété DtAcompte
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<global::System.DateTime>> DtAcompteProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<global::System.DateTime>>("DtAcompte");
        
        /// <summary>
        /// Raccourci pour accéder à l'information DtAcompte.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<global::System.DateTime> DtAcompte
        {
            get
            {
                return this.GetValue<global::System.Nullable<global::System.DateTime>>(DtAcompteProperty);
            }
            set
            {
                this.SetValue<global::System.Nullable<global::System.DateTime>>(DtAcompteProperty, value);
            }
        }

        /// <summary>
        /// Dénomination de la propriété DtEnvoi
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<global::System.DateTime>> DtEnvoiProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<global::System.DateTime>>("DtEnvoi");
        
        /// <summary>
        /// Raccourci pour accéder à l'information DtEnvoi.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<global::System.DateTime> DtEnvoi
        {
            get
            {
                return this.GetValue<global::System.Nullable<global::System.DateTime>>(DtEnvoiProperty);
            }
            set
            {
                this.SetValue<global::System.Nullable<global::System.DateTime>>(DtEnvoiProperty, value);
            }
        }

        /// <summary>
        /// Dénomination de la propriété DtEnvoiRembt
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<global::System.DateTime>> DtEnvoiRembtProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<global::System.DateTime>>("DtEnvoiRembt");
        
        /// <summary>
        /// Raccourci pour accéder à l'information DtEnvoiRembt.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<global::System.DateTime> DtEnvoiRembt
        {
            get
            {
                return this.GetValue<global::System.Nullable<global::System.DateTime>>(DtEnvoiRembtProperty);
            }
            set
            {
                this.SetValue<global::System.Nullable<global::System.DateTime>>(DtEnvoiRembtProperty, value);
            }
        }

        /// <summary>
        /// Dénomination de la propriété EstAcompteSuspendu
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<global::System.Boolean>> EstAcompteSuspenduProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<global::System.Boolean>>("EstAcompteSuspendu");
        
        /// <summary>
        /// Raccourci pour accéder à l'information EstAcompteSuspendu.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<global::System.Boolean> EstAcompteSuspendu
        {
            get
            {
                return this.GetValue<global::System.Nullable<global::System.Boolean>>(EstAcompteSuspenduProperty);
            }
            set
            {
                this.SetValue<global::System.Nullable<global::System.Boolean>>(EstAcompteSuspenduProperty, value);
            }
        }

        /// <summary>
        /// Dénomination de la propriété EstEnvoiEdiSansRglt
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<global::System.Boolean>> EstEnvoiEdiSansRgltProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<global::System.Boolean>>("EstEnvoiEdiSansRglt");
        
        /// <summary>
        /// Raccourci pour accéder à l'information EstEnvoiEdiSansRglt.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<global::System.Boolean> EstEnvoiEdiSansRglt
        {
            get
            {
                return this.GetValue<global::System.Nullable<global::System.Boolean>>(EstEnvoiEdiSansRgltProperty);
            }
            set
            {
                this.SetValue<global::System.Nullable<global::System.Boolean>>(EstEnvoiEdiSansRgltProperty, value);
            }
        }

        /// <summary>
        /// Dénomination de la propriété EstGenerationAuto
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<global::System.Boolean>> EstGenerationAutoProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<global::System.Boolean>>("EstGenerationAuto");
        
        /// <summary>
        /// Raccourci pour accéder à l'information EstGenerationAuto.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<global::System.Boolean> EstGenerationAuto
        {
            get
            {
                return this.GetValue<global::System.Nullable<global::System.Boolean>>(EstGenerationAutoProperty);
            }
            set
            {
                this.SetValue<global::System.Nullable<global::System.Boolean>>(EstGenerationAutoProperty, value);
            }
        }

        /// <summary>
        /// Dénomination de la propriété EtatDepotDGFIP
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, EtatEnvoiDeclarationTVA> EtatDepotDGFIPProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, EtatEnvoiDeclarationTVA>("EtatDepotDGFIP");
        
        /// <summary>
        /// Raccourci pour accéder à l'information EtatDepotDGFIP.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EtatEnvoiDeclarationTVA EtatDepotDGFIP
        {
            get
            {
                return this.GetValue<EtatEnvoiDeclarationTVA>(EtatDepotDGFIPProperty);
            }
            set
            {
                this.SetValue<EtatEnvoiDeclarationTVA>(EtatDepotDGFIPProperty, value);
            }
        }

        /// <summary>
        /// Dénomination de la propriété EtatDepotRembDGFIP
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<EtatEnvoiDeclarationTVA>> EtatDepotRembDGFIPProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<EtatEnvoiDeclarationTVA>>("EtatDepotRembDGFIP");
        
        /// <summary>
        /// Raccourci pour accéder à l'information EtatDepotRembDGFIP.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<EtatEnvoiDeclarationTVA> EtatDepotRembDGFIP
        {
            get
            {
                return this.GetValue<global::System.Nullable<EtatEnvoiDeclarationTVA>>(EtatDepotRembDGFIPProperty);
            }
            set
            {
                this.SetValue<global::System.Nullable<EtatEnvoiDeclarationTVA>>(EtatDepotRembDGFIPProperty, value);
            }
        }

        /// <summary>
        /// Dénomination de la propriété ExcedentsImputes
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<global::System.Decimal>> ExcedentsImputesProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<global::System.Decimal>>("ExcedentsImputes");
        
        /// <summary>
        /// Raccourci pour accéder à l'information ExcedentsImputes.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<global::System.Decimal> ExcedentsImputes
        {
            get
            {
                return this.GetValue<global::System.Nullable<global::System.Decimal>>(ExcedentsImputesProperty);
            }
            set
            {
                this.SetValue<global::System.Nullable<global::System.Decimal>>(ExcedentsImputesProperty, value);
            }
        }

        /// <summary>
        /// Dénomination de la propriété Id
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Guid> IdProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Guid>("Id");
        
        /// <summary>
        /// Raccourci pour accéder à l'information Id.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return this.GetValue<global::System.Guid>(IdProperty);
            }
            set
            {
                this.SetValue<global::System.Guid>(IdProperty, value);
            }
        }

        /// <summary>
        /// Dénomination de la propriété ImputationCreanceFiscale
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<global::System.Boolean>> ImputationCreanceFiscaleProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<global::System.Boolean>>("ImputationCreanceFiscale");
        
        /// <summary>
        /// Raccourci pour accéder à l'information ImputationCreanceFiscale.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<global::System.Boolean> ImputationCreanceFiscale
        {
            get
            {
                return this.GetValue<global::System.Nullable<global::System.Boolean>>(ImputationCreanceFiscaleProperty);
            }
            set
            {
                this.SetValue<global::System.Nullable<global::System.Boolean>>(ImputationCreanceFiscaleProperty, value);
            }
        }

        /// <summary>
        /// Dénomination de la propriété ModulationAjustement
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<global::System.Decimal>> ModulationAjustementProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<global::System.Decimal>>("ModulationAjustement");
        
        /// <summary>
        /// Raccourci pour accéder à l'information ModulationAjustement.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<global::System.Decimal> ModulationAjustement
        {
            get
            {
                return this.GetValue<global::System.Nullable<global::System.Decimal>>(ModulationAjustementProperty);
            }
            set
            {
                this.SetValue<global::System.Nullable<global::System.Decimal>>(ModulationAjustementProperty, value);
            }
        }

        /// <summary>
        /// Dénomination de la propriété MtAPayer
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<global::System.Decimal>> MtAPayerProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<global::System.Decimal>>("MtAPayer");
        
        /// <summary>
        /// Raccourci pour accéder à l'information MtAPayer.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<global::System.Decimal> MtAPayer
        {
            get
            {
                return this.GetValue<global::System.Nullable<global::System.Decimal>>(MtAPayerProperty);
            }
            set
            {
                this.SetValue<global::System.Nullable<global::System.Decimal>>(MtAPayerProperty, value);
            }
        }

        /// <summary>
        /// Dénomination de la propriété MtDeclare
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<global::System.Decimal>> MtDeclareProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<global::System.Decimal>>("MtDeclare");
        
        /// <summary>
        /// Raccourci pour accéder à l'information MtDeclare.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<global::System.Decimal> MtDeclare
        {
            get
            {
                return this.GetValue<global::System.Nullable<global::System.Decimal>>(MtDeclareProperty);
            }
            set
            {
                this.SetValue<global::System.Nullable<global::System.Decimal>>(MtDeclareProperty, value);
            }
        }

        /// <summary>
        /// Dénomination de la propriété MtInitial
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<global::System.Decimal>> MtInitialProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<global::System.Decimal>>("MtInitial");
        
        /// <summary>
        /// Raccourci pour accéder à l'information MtInitial.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<global::System.Decimal> MtInitial
        {
            get
            {
                return this.GetValue<global::System.Nullable<global::System.Decimal>>(MtInitialProperty);
            }
            set
            {
                this.SetValue<global::System.Nullable<global::System.Decimal>>(MtInitialProperty, value);
            }
        }

        /// <summary>
        /// Dénomination de la propriété RembTVAImmos
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<global::System.Decimal>> RembTVAImmosProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, global::System.Nullable<global::System.Decimal>>("RembTVAImmos");
        
        /// <summary>
        /// Raccourci pour accéder à l'information RembTVAImmos.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<global::System.Decimal> RembTVAImmos
        {
            get
            {
                return this.GetValue<global::System.Nullable<global::System.Decimal>>(RembTVAImmosProperty);
            }
            set
            {
                this.SetValue<global::System.Nullable<global::System.Decimal>>(RembTVAImmosProperty, value);
            }
        }

        /// <summary>
        /// Dénomination de la propriété ListeCptBancaires
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<AcompteTVA, AcompteTVAView, DeclTvaCptBancaire, DeclTvaCptBancaireView> ListeCptBancairesProperty = new EntityListProperty<AcompteTVA, AcompteTVAView, DeclTvaCptBancaire, DeclTvaCptBancaireView>("ListeCptBancaires");
        
        /// <summary>
        /// Raccourci pour accéder à l'information ListeCptBancaires.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DeclTvaCptBancaireView> ListeCptBancaires
        {
            get
            {
                return this.GetValue<ListView<DeclTvaCptBancaireView>>(ListeCptBancairesProperty);
            }
        }
    }
}
