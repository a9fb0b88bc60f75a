#region
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

using Lanlavik.Compta.ComptaGenerale.Administrations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail
{
	public class ProgTrvBrancheCaracteristiqueView : EntityViewBase<ProgTrvBrancheCaracteristique>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView> ProgTrvBrancheCaracteristiqueViewInstance = new EntityInstanceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView>();
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, string> AideProperty =
			new EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, string>("Aide");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, string> CodeProperty =
			new EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, string>("Code");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, FiltreEvolueCompta, FiltreEvolueComptaView> ConditionAffichageProperty =
			new EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, FiltreEvolueCompta, FiltreEvolueComptaView>("ConditionAffichage");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView> ConditionVisaAutomatiqueProperty =
			new EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView>("ConditionVisaAutomatique");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView> ConditionVisaManuelProperty =
			new EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView>("ConditionVisaManuel");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListPrimitiveProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, string> DictionnairesACalculerProperty =
			new EntityListPrimitiveProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, string>("DictionnairesACalculer");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, int?> DomaineIdProperty =
			new EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, int?>("DomaineId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, BrancheFeuilTrvProp, BrancheFeuilTrvPropView> FeuilleTrvAssocieeProperty =
			new EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, BrancheFeuilTrvProp, BrancheFeuilTrvPropView>("FeuilleTrvAssociee");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, string> LibelleProperty =
			new EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, string>("Libelle");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, OrigineVersionProgTravail> OrigineCaractBrancheProperty =
			new EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, OrigineVersionProgTravail>("OrigineCaractBranche");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, Guid> ProgTrvBrancheIdProperty =
			new EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, Guid>("ProgTrvBrancheId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, Guid> ProgTrvVersionIdProperty =
			new EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, Guid>("ProgTrvVersionId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, Guid> RaccourciBrancheIdProperty =
			new EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, Guid>("RaccourciBrancheId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, TypeVisa?> TypeVisaProperty =
			new EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, TypeVisa?>("TypeVisa");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView> ProprietesProperty =
			new EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView>("Proprietes");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView> IntervalleCompteProperty =
			new EntityListProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView>("IntervalleCompte");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Aide
		{
			get
			{
				return GetValue(AideProperty);
			}
			set
			{
				SetValue(AideProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Code
		{
			get
			{
				return GetValue(CodeProperty);
			}
			set
			{
				SetValue(CodeProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public FiltreEvolueComptaView ConditionAffichage
		{
			get
			{
				return GetValue(ConditionAffichageProperty);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ProgTrvBrancheConditionVisaView ConditionVisaAutomatique
		{
			get
			{
				return GetValue(ConditionVisaAutomatiqueProperty);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ProgTrvBrancheConditionVisaView ConditionVisaManuel
		{
			get
			{
				return GetValue(ConditionVisaManuelProperty);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public IList<string> DictionnairesACalculer
		{
			get
			{
				return GetValue(DictionnairesACalculerProperty);
			}
			set
			{
				SetValue(DictionnairesACalculerProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? DomaineId
		{
			get
			{
				return GetValue(DomaineIdProperty);
			}
			set
			{
				SetValue(DomaineIdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public BrancheFeuilTrvPropView FeuilleTrvAssociee
		{
			get
			{
				return GetValue(FeuilleTrvAssocieeProperty);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get
			{
				return GetValue(LibelleProperty);
			}
			set
			{
				SetValue(LibelleProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public OrigineVersionProgTravail OrigineCaractBranche
		{
			get
			{
				return GetValue(OrigineCaractBrancheProperty);
			}
			set
			{
				SetValue(OrigineCaractBrancheProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid ProgTrvBrancheId
		{
			get
			{
				return GetValue(ProgTrvBrancheIdProperty);
			}
			set
			{
				SetValue(ProgTrvBrancheIdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid ProgTrvVersionId
		{
			get
			{
				return GetValue(ProgTrvVersionIdProperty);
			}
			set
			{
				SetValue(ProgTrvVersionIdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid RaccourciBrancheId
		{
			get
			{
				return GetValue(RaccourciBrancheIdProperty);
			}
			set
			{
				SetValue(RaccourciBrancheIdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeVisa? TypeVisa
		{
			get
			{
				return GetValue(TypeVisaProperty);
			}
			set
			{
				SetValue(TypeVisaProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public BrancheCaracteristiquesProprietesView Proprietes
		{
			get
			{
				return GetValue(ProprietesProperty);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<ProgTrvBrancheIntervCptView> IntervalleCompte
		{
			get
			{
				return GetValue(IntervalleCompteProperty);
			}
		}
	}
}
