using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AnnulationTeletransmissionTVA
{
    public class AcompteTVAView : EntityViewBase<AcompteTVA>
    {
        /// <summary>
        /// The dependency property backing the <see cref="AcompteTVAViewInstance"/> property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<AcompteTVA, AcompteTVAView> AcompteTVAViewInstance = new EntityInstanceProperty<AcompteTVA, AcompteTVAView>();
        
        #region CptBancaireRemboursement
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Guid?> CptBancaireRemboursementProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Guid?>("CptBancaireRemboursement");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid? CptBancaireRemboursement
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
        #endregion
        
        #region DeclTVAId
        /// <summary>
        /// The dependency property backing the <see cref="DeclTVAId"/> property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<AcompteTVA, AcompteTVAView, System.Guid> DeclTVAIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<AcompteTVA, AcompteTVAView, System.Guid>("DeclTVAId");
        
        /// <summary>
        /// The DeclTVAId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DeclTVAId
        {
        	get
        	{
        		return base.GetValue(DeclTVAIdProperty);
        	}
        	set
        	{
        		base.SetValue(DeclTVAIdProperty, value);
        	}
        }
        #endregion
        
        #region DossierId
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.Guid> DossierIdProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.Guid>("DossierId");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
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
        #endregion
        
        #region DtAcompte
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.DateTime?> DtAcompteProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.DateTime?>("DtAcompte");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.DateTime? DtAcompte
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
        #endregion
        
        #region DtEnvoi
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.DateTime?> DtEnvoiProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.DateTime?>("DtEnvoi");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.DateTime? DtEnvoi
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
        #endregion
        
        #region DtEnvoiRembt
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, System.DateTime?> DtEnvoiRembtProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, System.DateTime?>("DtEnvoiRembt");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.DateTime? DtEnvoiRembt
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
        #endregion
        
        #region EstAcompteSuspendu
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, bool?> EstAcompteSuspenduProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, bool?>("EstAcompteSuspendu");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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
        #endregion
        
        #region EstEnvoiEdiSansRglt
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, bool?> EstEnvoiEdiSansRgltProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, bool?>("EstEnvoiEdiSansRglt");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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
        #endregion
        
        #region EstGenerationAuto
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, bool?> EstGenerationAutoProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, bool?>("EstGenerationAuto");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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
        #endregion
        
        #region EtatDepotDGFIP
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, EtatEnvoiDeclarationTVA> EtatDepotDGFIPProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, EtatEnvoiDeclarationTVA>("EtatDepotDGFIP");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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
        #endregion
        
        #region EtatDepotRembDGFIP
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, EtatEnvoiDeclarationTVA?> EtatDepotRembDGFIPProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, EtatEnvoiDeclarationTVA?>("EtatDepotRembDGFIP");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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
        #endregion
        
        #region ExcedentsImputes
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?> ExcedentsImputesProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?>("ExcedentsImputes");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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
        #endregion
        
        #region Id
        /// <summary>
        /// The dependency property backing the <see cref="Id"/> property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<AcompteTVA, AcompteTVAView, System.Guid> IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<AcompteTVA, AcompteTVAView, System.Guid>("Id");
        
        /// <summary>
        /// The Id.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
        	get
        	{
        		return base.GetValue(IdProperty);
        	}
        	set
        	{
        		base.SetValue(IdProperty, value);
        	}
        }
        #endregion
        
        #region ImputationCreanceFiscale
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, bool?> ImputationCreanceFiscaleProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, bool?>("ImputationCreanceFiscale");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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
        #endregion
        
        #region ModulationAjustement
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?> ModulationAjustementProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?>("ModulationAjustement");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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
        #endregion
        
        #region MtAPayer
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?> MtAPayerProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?>("MtAPayer");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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
        #endregion
        
        #region MtDeclare
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?> MtDeclareProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?>("MtDeclare");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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
        #endregion
        
        #region MtInitial
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?> MtInitialProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?>("MtInitial");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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
        #endregion
        
        #region RembTVAImmos
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?> RembTVAImmosProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, decimal?>("RembTVAImmos");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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
        #endregion
        
        #region ListeCptBancaires
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<AcompteTVA, AcompteTVAView, DeclTvaCptBancaire, DeclTvaCptBancaireView> ListeCptBancairesProperty = new EntityListProperty<AcompteTVA, AcompteTVAView, DeclTvaCptBancaire, DeclTvaCptBancaireView>("ListeCptBancaires");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DeclTvaCptBancaireView> ListeCptBancaires
        {
        	get
        	{
        		return GetValue(ListeCptBancairesProperty);
        	}
        }
        #endregion
    }
}
