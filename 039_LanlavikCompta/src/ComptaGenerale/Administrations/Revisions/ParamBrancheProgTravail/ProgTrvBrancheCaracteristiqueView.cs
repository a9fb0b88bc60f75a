using System;
using Lanlavik.Windows.Data;
using System.CodeDom.Compiler;
using Lanlavik.Data;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail
{
	public class ProgTrvBrancheCaracteristiqueView : EntityViewBase<ProgTrvBrancheCaracteristique>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView> ProgTrvBrancheCaracteristiqueViewInstance;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, string> AideProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, string> CodeProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, FiltreEvolueComptaView> ConditionAffichageProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView> ConditionVisaAutomatiqueProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView> ConditionVisaManuelProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListPrimitiveProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, string> DictionnairesACalculerProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, int?> DomaineIdProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, BrancheFeuilTrvProp, BrancheFeuilTrvPropView> FeuilleTrvAssocieeProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, string> LibelleProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, OrigineVersionProgTravail> OrigineCaractBrancheProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, Guid> ProgTrvBrancheIdProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, Guid> ProgTrvVersionIdProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, Guid> RaccourciBrancheIdProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, TypeVisa?> TypeVisaProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView> ProprietesProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView> IntervalleCompteProperty;
		static ProgTrvBrancheCaracteristiqueView()
		{
			ProgTrvBrancheCaracteristiqueViewInstance = new EntityInstanceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView>();
			AideProperty = new EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, string>("Aide");
			CodeProperty = new EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, string>("Code");
			ConditionAffichageProperty = new EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, FiltreEvolueComptaView>("ConditionAffichage");
			ConditionVisaAutomatiqueProperty = new EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView>("ConditionVisaAutomatique");
			ConditionVisaManuelProperty = new EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView>("ConditionVisaManuel");
			DictionnairesACalculerProperty = new EntityListPrimitiveProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, string>("DictionnairesACalculer");
			DomaineIdProperty = new EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, int?>("DomaineId");
			FeuilleTrvAssocieeProperty = new EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, BrancheFeuilTrvProp, BrancheFeuilTrvPropView>("FeuilleTrvAssociee");
			LibelleProperty = new EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, string>("Libelle");
			OrigineCaractBrancheProperty = new EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, OrigineVersionProgTravail>("OrigineCaractBranche");
			ProgTrvBrancheIdProperty = new EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, Guid>("ProgTrvBrancheId");
			ProgTrvVersionIdProperty = new EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, Guid>("ProgTrvVersionId");
			RaccourciBrancheIdProperty = new EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, Guid>("RaccourciBrancheId");
			TypeVisaProperty = new EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, TypeVisa?>("TypeVisa");
			ProprietesProperty = new EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView>("Proprietes");
			IntervalleCompteProperty = new EntityListProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView>("IntervalleCompte");
			((ListPropertyDescriptor<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, ListView<ProgTrvBrancheIntervCptView>>)IntervalleCompteProperty).PreviewFilter += IntervalleCompteProperty_PreviewFilter;
			((ValuePropertyDescriptor<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, string>)CodeProperty).CharacterCasing = CharacterCasing.Upper;
			((ValuePropertyDescriptor<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, string>)CodeProperty).MaxLength = ProgTravailRules.LongueurMaxCodeBranche;
			((ValuePropertyDescriptor<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, string>)LibelleProperty).MaxLength = ProgTravailRules.LongueurMaxLibBranche;
		}
		private static void IntervalleCompteProperty_PreviewFilter(object sender, PreviewFilterEventArgs<ProgTrvBrancheIntervCptView> e)
		{
			e.Accept = !e.EntityView.Entity.EstCptOrphelin;
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Aide
		{
			get
			{
				return this.GetValue(AideProperty);
			}
			set
			{
				this.SetValue(AideProperty, value);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Code
		{
			get
			{
				return this.GetValue(CodeProperty);
			}
			set
			{
				this.SetValue(CodeProperty, value);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public FiltreEvolueComptaView ConditionAffichage
		{
			get
			{
				return this.GetValue(ConditionAffichageProperty);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ProgTrvBrancheConditionVisaView ConditionVisaAutomatique
		{
			get
			{
				return this.GetValue(ConditionVisaAutomatiqueProperty);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ProgTrvBrancheConditionVisaView ConditionVisaManuel
		{
			get
			{
				return this.GetValue(ConditionVisaManuelProperty);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Collections.Generic.IList<string> DictionnairesACalculer
		{
			get
			{
				return this.GetValue(DictionnairesACalculerProperty);
			}
			set
			{
				this.SetValue(DictionnairesACalculerProperty, value);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? DomaineId
		{
			get
			{
				return this.GetValue(DomaineIdProperty);
			}
			set
			{
				this.SetValue(DomaineIdProperty, value);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public BrancheFeuilTrvPropView FeuilleTrvAssociee
		{
			get
			{
				return this.GetValue(FeuilleTrvAssocieeProperty);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get
			{
				return this.GetValue(LibelleProperty);
			}
			set
			{
				this.SetValue(LibelleProperty, value);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public OrigineVersionProgTravail OrigineCaractBranche
		{
			get
			{
				return this.GetValue(OrigineCaractBrancheProperty);
			}
			set
			{
				this.SetValue(OrigineCaractBrancheProperty, value);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid ProgTrvBrancheId
		{
			get
			{
				return this.GetValue(ProgTrvBrancheIdProperty);
			}
			set
			{
				this.SetValue(ProgTrvBrancheIdProperty, value);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid ProgTrvVersionId
		{
			get
			{
				return this.GetValue(ProgTrvVersionIdProperty);
			}
			set
			{
				this.SetValue(ProgTrvVersionIdProperty, value);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid RaccourciBrancheId
		{
			get
			{
				return this.GetValue(RaccourciBrancheIdProperty);
			}
			set
			{
				this.SetValue(RaccourciBrancheIdProperty, value);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeVisa? TypeVisa
		{
			get
			{
				return this.GetValue(TypeVisaProperty);
			}
			set
			{
				this.SetValue(TypeVisaProperty, value);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public BrancheCaracteristiquesProprietesView Proprietes
		{
			get
			{
				return this.GetValue(ProprietesProperty);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<ProgTrvBrancheIntervCptView> IntervalleCompte
		{
			get
			{
				return this.GetValue(IntervalleCompteProperty);
			}
		}
	}
}
