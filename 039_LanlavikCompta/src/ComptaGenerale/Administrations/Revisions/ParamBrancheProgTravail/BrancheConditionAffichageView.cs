namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail
{
	using System;
	using Lanlavik.Data;
	using Lanlavik.Data.AdvancedFilter;
	using Lanlavik.Windows;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
	
	public class BrancheConditionAffichageView : EntityViewBase<BrancheConditionAffichage>
	{
		///<summary>
		///Propriété d'instance
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<BrancheConditionAffichage, BrancheConditionAffichageView> BrancheConditionAffichageViewInstance = new EntityInstanceProperty<BrancheConditionAffichage, BrancheConditionAffichageView>();

		///<summary>
		///Propritété de liaison
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.String> AssistantProperty = new EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.String>("Assistant");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String Assistant
		{
			get
			{
					return GetValue(AssistantProperty);
				
			}
			set
			{
					SetValue(AssistantProperty, value);
				
			}
		}
		
		///<summary>
		///Propritété de liaison
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Guid> BrancheIdProperty = new EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Guid>("BrancheId");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid BrancheId
		{
			get
			{
					return GetValue(BrancheIdProperty);
				
			}
			set
			{
					SetValue(BrancheIdProperty, value);
				
			}
		}
		
		///<summary>
		///Propritété de liaison
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Nullable<System.Int32>> DomaineIdProperty = new EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Nullable<System.Int32>>("DomaineId");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Int32> DomaineId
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
		
		///<summary>
		///Propritété de liaison
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Nullable<System.Boolean>> EstActifAssistantProperty = new EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Nullable<System.Boolean>>("EstActifAssistant");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstActifAssistant
		{
			get
			{
					return GetValue(EstActifAssistantProperty);
				
			}
			set
			{
					SetValue(EstActifAssistantProperty, value);
				
			}
		}
		
		///<summary>
		///Propritété de liaison
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Nullable<System.Boolean>> EstActifFormuleProperty = new EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Nullable<System.Boolean>>("EstActifFormule");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstActifFormule
		{
			get
			{
					return GetValue(EstActifFormuleProperty);
				
			}
			set
			{
					SetValue(EstActifFormuleProperty, value);
				
			}
		}
		
		///<summary>
		///Propritété de liaison
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Nullable<System.Boolean>> EstOperateurEtProperty = new EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Nullable<System.Boolean>>("EstOperateurEt");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstOperateurEt
		{
			get
			{
					return GetValue(EstOperateurEtProperty);
				
			}
			set
			{
					SetValue(EstOperateurEtProperty, value);
				
			}
		}
		
		///<summary>
		///Propritété de liaison
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.String> FormuleProperty = new EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.String>("Formule");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String Formule
		{
			get
			{
					return GetValue(FormuleProperty);
				
			}
			set
			{
					SetValue(FormuleProperty, value);
				
			}
		}
		
		///<summary>
		///Propritété de liaison
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, OrigineVersionProgTravail> OrigineIdProperty = new EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, OrigineVersionProgTravail>("OrigineId");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public OrigineVersionProgTravail OrigineId
		{
			get
			{
					return GetValue(OrigineIdProperty);
				
			}
			set
			{
					SetValue(OrigineIdProperty, value);
				
			}
		}
		
		///<summary>
		///Propritété de liaison
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Nullable<System.Boolean>> PossedeCritereNonIndivProperty = new EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Nullable<System.Boolean>>("PossedeCritereNonIndiv");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> PossedeCritereNonIndiv
		{
			get
			{
					return GetValue(PossedeCritereNonIndivProperty);
				
			}
			set
			{
					SetValue(PossedeCritereNonIndivProperty, value);
				
			}
		}
		
		///<summary>
		///Propritété de liaison
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Nullable<System.Boolean>> PossedeVarDicoProperty = new EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Nullable<System.Boolean>>("PossedeVarDico");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> PossedeVarDico
		{
			get
			{
					return GetValue(PossedeVarDicoProperty);
				
			}
			set
			{
					SetValue(PossedeVarDicoProperty, value);
				
			}
		}
		
		///<summary>
		///Propritété de liaison
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Guid> VersionIdProperty = new EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Guid>("VersionId");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid VersionId
		{
			get
			{
					return GetValue(VersionIdProperty);
				
			}
			set
			{
					SetValue(VersionIdProperty, value);
				
			}
		}
		
	}
}
