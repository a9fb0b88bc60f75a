namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationProgTravail
{
	using System;
	using System.Collections.Generic;
	using System.Collections;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	
	/// <summary>
	/// Vue de l'entité ProgTrvBrancheCaracteristique.
	/// </summary>
	public class ProgTrvBrancheCaracteristiqueView : EntityViewBase<ProgTrvBrancheCaracteristique>
	{
		/// <summary>
		/// Propriété permettant d'accéder à l'instance de ProgTrvBrancheCaracteristiqueView via la vue de ses parents.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView> ProgTrvBrancheCaracteristiqueViewInstance = new EntityInstanceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView>();
		
		/// <summary>
		/// Propriété Vue permettant d'accéder et de modifier la valeur de l'attribut Aide.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, string> AideProperty = new EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, string>("Aide");
		
		/// <summary>
		/// Propriété Vue permettant d'accéder et de modifier la valeur de l'attribut Code.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, string> CodeProperty = new EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, string>("Code");
		
		/// <summary>
		/// Propriété Vue permettant d'accéder à l'association ConditionAffichage.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, FiltreEvolueComptaView> ConditionAffichageProperty = new EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, FiltreEvolueComptaView>("ConditionAffichage");
		
		/// <summary>
		/// Propriété Vue permettant d'accéder à l'association ConditionVisaAutomatique.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView> ConditionVisaAutomatiqueProperty = new EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView>("ConditionVisaAutomatique");
		
		/// <summary>
		/// Propriété Vue permettant d'accéder à l'association ConditionVisaManuel.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView> ConditionVisaManuelProperty = new EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView>("ConditionVisaManuel");
		
		/// <summary>
		/// Propriété Vue permettant d'accéder et de modifier la valeur de l'attribut DictionnairesACalculer.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListPrimitiveProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, string> DictionnairesACalculerProperty = new EntityListPrimitiveProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, string>("DictionnairesACalculer");
		
		/// <summary>
		/// Propriété Vue permettant d'accéder et de modifier la valeur de l'attribut DomaineId.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, System.Int32?> DomaineIdProperty = new EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, System.Int32?>("DomaineId");
		
		/// <summary>
		/// Propriété Vue permettant d'accéder à l'association FeuilleTrvAssociee.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, BrancheFeuilTrvProp, BrancheFeuilTrvPropView> FeuilleTrvAssocieeProperty = new EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, BrancheFeuilTrvProp, BrancheFeuilTrvPropView>("FeuilleTrvAssociee");
		
		/// <summary>
		/// Propriété Vue permettant d'accéder et de modifier la valeur de l'attribut Libelle.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, string> LibelleProperty = new EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, string>("Libelle");
		
		/// <summary>
		/// Propriété Vue permettant d'accéder et de modifier la valeur de l'attribut OrigineCaractBranche.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.OrigineVersionProgTravail> OrigineCaractBrancheProperty = new EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.OrigineVersionProgTravail>("OrigineCaractBranche");
		
		/// <summary>
		/// Propriété Vue permettant d'accéder et de modifier la valeur de l'attribut ProgTrvBrancheId.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, System.Guid> ProgTrvBrancheIdProperty = new EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, System.Guid>("ProgTrvBrancheId");
		
		/// <summary>
		/// Propriété Vue permettant d'accéder et de modifier la valeur de l'attribut ProgTrvVersionId.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, System.Guid> ProgTrvVersionIdProperty = new EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, System.Guid>("ProgTrvVersionId");
		
		/// <summary>
		/// Propriété Vue permettant d'accéder et de modifier la valeur de l'attribut RaccourciBrancheId.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, System.Guid> RaccourciBrancheIdProperty = new EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, System.Guid>("RaccourciBrancheId");
		
		/// <summary>
		/// Propriété Vue permettant d'accéder et de modifier la valeur de l'attribut TypeVisa.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeVisa>> TypeVisaProperty = new EntityValueProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeVisa>>("TypeVisa");
		
		/// <summary>
		/// Propriété Vue permettant d'accéder à l'association Proprietes.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView> ProprietesProperty = new EntityReferenceProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView>("Proprietes");
		
		/// <summary>
		/// Propriété Vue permettant d'accéder à l'association IntervalleCompte.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView> IntervalleCompteProperty = new EntityListProperty<ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView, ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView>("IntervalleCompte");
		
		/// <summary>
		/// Obtient ou définit la valeur de l'attribut Aide.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String Aide
		{
			get
			{
				return base.GetValue(AideProperty);
			}
			set
			{
				base.SetValue(AideProperty, value);
			}
		}
		
		/// <summary>
		/// Obtient ou définit la valeur de l'attribut Code.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String Code
		{
			get
			{
				return base.GetValue(CodeProperty);
			}
			set
			{
				base.SetValue(CodeProperty, value);
			}
		}
		
		/// <summary>
		/// Obtient la valeur de l'association ConditionAffichage.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public FiltreEvolueComptaView ConditionAffichage
		{
			get
			{
				return base.GetValue(ConditionAffichageProperty);
			}
		}
		
		/// <summary>
		/// Obtient la valeur de l'association ConditionVisaAutomatique.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ProgTrvBrancheConditionVisaView ConditionVisaAutomatique
		{
			get
			{
				return base.GetValue(ConditionVisaAutomatiqueProperty);
			}
		}
		
		/// <summary>
		/// Obtient la valeur de l'association ConditionVisaManuel.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ProgTrvBrancheConditionVisaView ConditionVisaManuel
		{
			get
			{
				return base.GetValue(ConditionVisaManuelProperty);
			}
		}
		
		/// <summary>
		/// Obtient ou définit la valeur de l'attribut DictionnairesACalculer.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Collections.Generic.IList<System.String> DictionnairesACalculer
		{
			get
			{
				return base.GetValue(DictionnairesACalculerProperty);
			}
			set
			{
				base.SetValue(DictionnairesACalculerProperty, value);
			}
		}
		
		/// <summary>
		/// Obtient ou définit la valeur de l'attribut DomaineId.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Int32> DomaineId
		{
			get
			{
				return base.GetValue(DomaineIdProperty);
			}
			set
			{
				base.SetValue(DomaineIdProperty, value);
			}
		}
		
		/// <summary>
		/// Obtient la valeur de l'association FeuilleTrvAssociee.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public BrancheFeuilTrvPropView FeuilleTrvAssociee
		{
			get
			{
				return base.GetValue(FeuilleTrvAssocieeProperty);
			}
		}
		
		/// <summary>
		/// Obtient ou définit la valeur de l'attribut Libelle.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String Libelle
		{
			get
			{
				return base.GetValue(LibelleProperty);
			}
			set
			{
				base.SetValue(LibelleProperty, value);
			}
		}
		
		/// <summary>
		/// Obtient ou définit la valeur de l'attribut OrigineCaractBranche.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.OrigineVersionProgTravail OrigineCaractBranche
		{
			get
			{
				return base.GetValue(OrigineCaractBrancheProperty);
			}
			set
			{
				base.SetValue(OrigineCaractBrancheProperty, value);
			}
		}
		
		/// <summary>
		/// Obtient ou définit la valeur de l'attribut ProgTrvBrancheId.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid ProgTrvBrancheId
		{
			get
			{
				return base.GetValue(ProgTrvBrancheIdProperty);
			}
			set
			{
				base.SetValue(ProgTrvBrancheIdProperty, value);
			}
		}
		
		/// <summary>
		/// Obtient ou définit la valeur de l'attribut ProgTrvVersionId.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid ProgTrvVersionId
		{
			get
			{
				return base.GetValue(ProgTrvVersionIdProperty);
			}
			set
			{
				base.SetValue(ProgTrvVersionIdProperty, value);
			}
		}
		
		/// <summary>
		/// Obtient ou définit la valeur de l'attribut RaccourciBrancheId.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid RaccourciBrancheId
		{
			get
			{
				return base.GetValue(RaccourciBrancheIdProperty);
			}
			set
			{
				base.SetValue(RaccourciBrancheIdProperty, value);
			}
		}
		
		/// <summary>
		/// Obtient ou définit la valeur de l'attribut TypeVisa.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeVisa> TypeVisa
		{
			get
			{
				return base.GetValue(TypeVisaProperty);
			}
			set
			{
				base.SetValue(TypeVisaProperty, value);
			}
		}
		
		/// <summary>
		/// Obtient la valeur de l'association Proprietes.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public BrancheCaracteristiquesProprietesView Proprietes
		{
			get
			{
				return base.GetValue(ProprietesProperty);
			}
		}
		
		/// <summary>
		/// Obtient la valeur de l'association IntervalleCompte.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<ProgTrvBrancheIntervCptView> IntervalleCompte
		{
			get
			{
				return base.GetValue(IntervalleCompteProperty);
			}
		}
	}
}
