using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA
{
    /// <summary>
    /// Classe AcompteTVAView
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public class AcompteTVAView : EntityViewBase<AcompteTVA>
    {
        /// <summary>
        /// Identifiant unique de la vue
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<AcompteTVA, AcompteTVAView> AcompteTVAViewInstance = new EntityInstanceProperty<AcompteTVA, AcompteTVAView>();

        /// <summary>
        /// USER_GUID_DESCRIPTION
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<System.Guid>> CptBancaireRemboursementProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<System.Guid>>("CptBancaireRemboursement");

        /// <summary>
        /// USER_GUID_DESCRIPTION
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Guid> DeclTVAIdProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Guid>("DeclTVAId");

        /// <summary>
        /// USER_GUID_DESCRIPTION
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Guid> DossierIdProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Guid>("DossierId");

        /// <summary>
        /// USER_DATE_DESCRIPTION
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<System.DateTime>> DtAcompteProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<System.DateTime>>("DtAcompte");

        /// <summary>
        /// USER_DATE_DESCRIPTION
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<System.DateTime>> DtEnvoiProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<System.DateTime>>("DtEnvoi");

        /// <summary>
        /// USER_DATE_DESCRIPTION
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<System.DateTime>> DtEnvoiRembtProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<System.DateTime>>("DtEnvoiRembt");

        /// <summary>
        /// BOOLEAN_DESCRIPTION
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<bool>> EstAcompteSuspenduProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<bool>>("EstAcompteSuspendu");

        /// <summary>
        /// BOOLEAN_DESCRIPTION
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<bool>> EstEnvoiEdiSansRgltProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<bool>>("EstEnvoiEdiSansRglt");

        /// <summary>
        /// BOOLEAN_DESCRIPTION
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<bool>> EstGenerationAutoProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<bool>>("EstGenerationAuto");

        /// <summary>
        /// USER_ENUM_DESCRIPTION
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, EtatEnvoiDeclarationTVA> EtatDepotDGFIPProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, EtatEnvoiDeclarationTVA>("EtatDepotDGFIP");

        /// <summary>
        /// USER_ENUM_DESCRIPTION
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<EtatEnvoiDeclarationTVA>> EtatDepotRembDGFIPProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<EtatEnvoiDeclarationTVA>>("EtatDepotRembDGFIP");

        /// <summary>
        /// USER_MONTANT_DEVISE_DESCRIPTION
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<decimal>> ExcedentsImputesProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<decimal>>("ExcedentsImputes");

        /// <summary>
        /// USER_GUID_DESCRIPTION
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Guid> IdProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Guid>("Id");

        /// <summary>
        /// BOOLEAN_DESCRIPTION
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<bool>> ImputationCreanceFiscaleProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<bool>>("ImputationCreanceFiscale");

        /// <summary>
        /// USER_MONTANT_DEVISE_DESCRIPTION
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<decimal>> ModulationAjustementProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<decimal>>("ModulationAjustement");

        /// <summary>
        /// USER_MONTANT_DEVISE_DESCRIPTION
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<decimal>> MtAPayerProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<decimal>>("MtAPayer");

        /// <summary>
        /// USER_MONTANT_DEVISE_DESCRIPTION
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<decimal>> MtDeclareProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<decimal>>("MtDeclare");

        /// <summary>
        /// USER_MONTANT_DEVISE_DESCRIPTION
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<decimal>> MtInitialProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<decimal>>("MtInitial");

        /// <summary>
        /// USER_MONTANT_DEVISE_DESCRIPTION
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<decimal>> RembTVAImmosProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Nullable<decimal>>("RembTVAImmos");

        /// <summary>
        /// DeclTvaCptBancaireViewList: Comptes bancaires en remboursement
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<AcompteTVA, AcompteTVAView, DeclTvaCptBancaire, DeclTvaCptBancaireView> ListeCptBancairesProperty = new EntityListProperty<AcompteTVA, AcompteTVAView, DeclTvaCptBancaire, DeclTvaCptBancaireView>("ListeCptBancaires");

        /// <summary>
        /// Propriété CptBancaireRemboursement
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> CptBancaireRemboursement
        {
            get
            {
                return GetValue(AcompteTVAView.CptBancaireRemboursementProperty);
            }
            set
            {
                SetValue(AcompteTVAView.CptBancaireRemboursementProperty, value);
            }
        }

        /// <summary>
        /// Propriété DeclTVAId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DeclTVAId
        {
            get
            {
                return GetValue(AcompteTVAView.DeclTVAIdProperty);
            }
            set
            {
                SetValue(AcompteTVAView.DeclTVAIdProperty, value);
            }
        }

        /// <summary>
        /// Propriété DossierId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get
            {
                return GetValue(AcompteTVAView.DossierIdProperty);
            }
            set
            {
                SetValue(AcompteTVAView.DossierIdProperty, value);
            }
        }

        /// <summary>
        /// Propriété DtAcompte
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DtAcompte
        {
            get
            {
                return GetValue(AcompteTVAView.DtAcompteProperty);
            }
            set
            {
                SetValue(AcompteTVAView.DtAcompteProperty, value);
            }
        }

        /// <summary>
        /// Propriété DtEnvoi
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DtEnvoi
        {
            get
            {
                return GetValue(AcompteTVAView.DtEnvoiProperty);
            }
            set
            {
                SetValue(AcompteTVAView.DtEnvoiProperty, value);
            }
        }

        /// <summary>
        /// Propriété DtEnvoiRembt
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DtEnvoiRembt
        {
            get
            {
                return GetValue(AcompteTVAView.DtEnvoiRembtProperty);
            }
            set
            {
                SetValue(AcompteTVAView.DtEnvoiRembtProperty, value);
            }
        }

        /// <summary>
        /// Propriété EstAcompteSuspendu
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstAcompteSuspendu
        {
            get
            {
                return GetValue(AcompteTVAView.EstAcompteSuspenduProperty);
            }
            set
            {
                SetValue(AcompteTVAView.EstAcompteSuspenduProperty, value);
            }
        }

        /// <summary>
        /// Propriété EstEnvoiEdiSansRglt
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstEnvoiEdiSansRglt
        {
            get
            {
                return GetValue(AcompteTVAView.EstEnvoiEdiSansRgltProperty);
            }
            set
            {
                SetValue(AcompteTVAView.EstEnvoiEdiSansRgltProperty, value);
            }
        }

        /// <summary>
        /// Propriété EstGenerationAuto
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstGenerationAuto
        {
            get
            {
                return GetValue(AcompteTVAView.EstGenerationAutoProperty);
            }
            set
            {
                SetValue(AcompteTVAView.EstGenerationAutoProperty, value);
            }
        }

        /// <summary>
        /// Propriété EtatDepotDGFIP
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EtatEnvoiDeclarationTVA EtatDepotDGFIP
        {
            get
            {
                return GetValue(AcompteTVAView.EtatDepotDGFIPProperty);
            }
            set
            {
                SetValue(AcompteTVAView.EtatDepotDGFIPProperty, value);
            }
        }

        /// <summary>
        /// Propriété EtatDepotRembDGFIP
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<EtatEnvoiDeclarationTVA> EtatDepotRembDGFIP
        {
            get
            {
                return GetValue(AcompteTVAView.EtatDepotRembDGFIPProperty);
            }
            set
            {
                SetValue(AcompteTVAView.EtatDepotRembDGFIPProperty, value);
            }
        }

        /// <summary>
        /// Propriété ExcedentsImputes
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> ExcedentsImputes
        {
            get
            {
                return GetValue(AcompteTVAView.ExcedentsImputesProperty);
            }
            set
            {
                SetValue(AcompteTVAView.ExcedentsImputesProperty, value);
            }
        }

        /// <summary>
        /// Propriété Id
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return GetValue(AcompteTVAView.IdProperty);
            }
            set
            {
                SetValue(AcompteTVAView.IdProperty, value);
            }
        }

        /// <summary>
        /// Propriété ImputationCreanceFiscale
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> ImputationCreanceFiscale
        {
            get
            {
                return GetValue(AcompteTVAView.ImputationCreanceFiscaleProperty);
            }
            set
            {
                SetValue(AcompteTVAView.ImputationCreanceFiscaleProperty, value);
            }
        }

        /// <summary>
        /// Propriété ModulationAjustement
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> ModulationAjustement
        {
            get
            {
                return GetValue(AcompteTVAView.ModulationAjustementProperty);
            }
            set
            {
                SetValue(AcompteTVAView.ModulationAjustementProperty, value);
            }
        }

        /// <summary>
        /// Propriété MtAPayer
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MtAPayer
        {
            get
            {
                return GetValue(AcompteTVAView.MtAPayerProperty);
            }
            set
            {
                SetValue(AcompteTVAView.MtAPayerProperty, value);
            }
        }

        /// <summary>
        /// Propriété MtDeclare
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MtDeclare
        {
            get
            {
                return GetValue(AcompteTVAView.MtDeclareProperty);
            }
            set
            {
                SetValue(AcompteTVAView.MtDeclareProperty, value);
            }
        }

        /// <summary>
        /// Propriété MtInitial
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MtInitial
        {
            get
            {
                return GetValue(AcompteTVAView.MtInitialProperty);
            }
            set
            {
                SetValue(AcompteTVAView.MtInitialProperty, value);
            }
        }

        /// <summary>
        /// Propriété RembTVAImmos
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> RembTVAImmos
        {
            get
            {
                return GetValue(AcompteTVAView.RembTVAImmosProperty);
            }
            set
            {
                SetValue(AcompteTVAView.RembTVAImmosProperty, value);
            }
        }

        /// <summary>
        /// DeclTvaCptBancaireViewList: Comptes bancaires en remboursement
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DeclTvaCptBancaireView> ListeCptBancaires
        {
            get
            {
                return GetValue(AcompteTVAView.ListeCptBancairesProperty);
            }
        }
    }
}
