using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA
{
    /// <summary />
    public class AcompteTVAView : EntityViewBase<AcompteTVA>
    {
        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<AcompteTVA, AcompteTVAView> AcompteTVAViewInstance = new EntityInstanceProperty<AcompteTVA, AcompteTVAView>();

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, Guid?> CptBancaireRemboursementProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, Guid?>("CptBancaireRemboursement");

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, Guid> DeclTVAIdProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, Guid>("DeclTVAId");

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, Guid> DossierIdProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, Guid>("DossierId");

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, DateTime?> DtAcompteProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, DateTime?>("DtAcompte");

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, DateTime?> DtEnvoiProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, DateTime?>("DtEnvoi");

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, DateTime?> DtEnvoiRembtProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, DateTime?>("DtEnvoiRembt");

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, bool?> EstAcompteSuspenduProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, bool?>("EstAcompteSuspendu");

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, bool?> EstEnvoiEdiSansRgltProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, bool?>("EstEnvoiEdiSansRglt");

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, bool?> EstGenerationAutoProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, bool?>("EstGenerationAuto");

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, EtatEnvoiDeclarationTVA> EtatDepotDGFIPProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, EtatEnvoiDeclarationTVA>("EtatDepotDGFIP");

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, EtatEnvoiDeclarationTVA?> EtatDepotRembDGFIPProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, EtatEnvoiDeclarationTVA?>("EtatDepotRembDGFIP");

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?> ExcedentsImputesProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?>("ExcedentsImputes");

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, Guid> IdProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, Guid>("Id");

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, bool?> ImputationCreanceFiscaleProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, bool?>("ImputationCreanceFiscale");

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?> ModulationAjustementProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?>("ModulationAjustement");

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?> MtAPayerProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?>("MtAPayer");

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?> MtDeclareProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?>("MtDeclare");

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?> MtInitialProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?>("MtInitial");

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?> RembTVAImmosProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?>("RembTVAImmos");

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<AcompteTVA, AcompteTVAView, DeclTvaCptBancaire, DeclTvaCptBancaireView> ListeCptBancairesProperty = new EntityListProperty<AcompteTVA, AcompteTVAView, DeclTvaCptBancaire, DeclTvaCptBancaireView>("ListeCptBancaires");

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? CptBancaireRemboursement
        {
            get
            {
                return GetValue(CptBancaireRemboursementProperty);
            }
            set
            {
                SetValue(CptBancaireRemboursementProperty, value);
            }
        }

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid DeclTVAId
        {
            get
            {
                return GetValue(DeclTVAIdProperty);
            }
            set
            {
                SetValue(DeclTVAIdProperty, value);
            }
        }

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid DossierId
        {
            get
            {
                return GetValue(DossierIdProperty);
            }
            set
            {
                SetValue(DossierIdProperty, value);
            }
        }

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DtAcompte
        {
            get
            {
                return GetValue(DtAcompteProperty);
            }
            set
            {
                SetValue(DtAcompteProperty, value);
            }
        }

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DtEnvoi
        {
            get
            {
                return GetValue(DtEnvoiProperty);
            }
            set
            {
                SetValue(DtEnvoiProperty, value);
            }
        }

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DtEnvoiRembt
        {
            get
            {
                return GetValue(DtEnvoiRembtProperty);
            }
            set
            {
                SetValue(DtEnvoiRembtProperty, value);
            }
        }

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstAcompteSuspendu
        {
            get
            {
                return GetValue(EstAcompteSuspenduProperty);
            }
            set
            {
                SetValue(EstAcompteSuspenduProperty, value);
            }
        }

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstEnvoiEdiSansRglt
        {
            get
            {
                return GetValue(EstEnvoiEdiSansRgltProperty);
            }
            set
            {
                SetValue(EstEnvoiEdiSansRgltProperty, value);
            }
        }

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstGenerationAuto
        {
            get
            {
                return GetValue(EstGenerationAutoProperty);
            }
            set
            {
                SetValue(EstGenerationAutoProperty, value);
            }
        }

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EtatEnvoiDeclarationTVA EtatDepotDGFIP
        {
            get
            {
                return GetValue(EtatDepotDGFIPProperty);
            }
            set
            {
                SetValue(EtatDepotDGFIPProperty, value);
            }
        }

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EtatEnvoiDeclarationTVA? EtatDepotRembDGFIP
        {
            get
            {
                return GetValue(EtatDepotRembDGFIPProperty);
            }
            set
            {
                SetValue(EtatDepotRembDGFIPProperty, value);
            }
        }

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? ExcedentsImputes
        {
            get
            {
                return GetValue(ExcedentsImputesProperty);
            }
            set
            {
                SetValue(ExcedentsImputesProperty, value);
            }
        }

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get
            {
                return GetValue(IdProperty);
            }
            set
            {
                SetValue(IdProperty, value);
            }
        }

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? ImputationCreanceFiscale
        {
            get
            {
                return GetValue(ImputationCreanceFiscaleProperty);
            }
            set
            {
                SetValue(ImputationCreanceFiscaleProperty, value);
            }
        }

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? ModulationAjustement
        {
            get
            {
                return GetValue(ModulationAjustementProperty);
            }
            set
            {
                SetValue(ModulationAjustementProperty, value);
            }
        }

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MtAPayer
        {
            get
            {
                return GetValue(MtAPayerProperty);
            }
            set
            {
                SetValue(MtAPayerProperty, value);
            }
        }

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MtDeclare
        {
            get
            {
                return GetValue(MtDeclareProperty);
            }
            set
            {
                SetValue(MtDeclareProperty, value);
            }
        }

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MtInitial
        {
            get
            {
                return GetValue(MtInitialProperty);
            }
            set
            {
                SetValue(MtInitialProperty, value);
            }
        }

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? RembTVAImmos
        {
            get
            {
                return GetValue(RembTVAImmosProperty);
            }
            set
            {
                SetValue(RembTVAImmosProperty, value);
            }
        }

        /// <summary />
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DeclTvaCptBancaireView> ListeCptBancaires
        {
            get
            {
                return GetValue(ListeCptBancairesProperty);
            }
        }
    }
}
