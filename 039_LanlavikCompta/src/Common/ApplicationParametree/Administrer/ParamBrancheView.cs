using System;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Description de la classe Vue ParamBranche.
	/// </summary>
	public class ParamBrancheView : EntityViewBase<ParamBranche>
	{
		/// <summary>
		/// Propriété Vue de la clé de la fonctionnalité
		/// </summary>
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ParamBranche>.ViewValueProperty<ParamBrancheView, Lanlavik.Data.EntityKey> ClePourFonctionnaliteProperty = new Lanlavik.Windows.Data.Internal.ViewBase<ParamBranche>.ViewValueProperty<ParamBrancheView, Lanlavik.Data.EntityKey>("ClePourFonctionnalite", ViewPropertyOptions.NeedEdit);

#pragma warning disable 1591, 109
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ParamBranche, ParamBrancheView> ParamBrancheViewInstance = new EntityInstanceProperty<ParamBranche, ParamBrancheView>();
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly new EntityValueProperty<ParamBranche, ParamBrancheView, System.Guid> IdProperty = new EntityValueProperty<ParamBranche, ParamBrancheView, System.Guid>("Id");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamBranche, ParamBrancheView, System.Guid> ProcessusIdProperty = new EntityValueProperty<ParamBranche, ParamBrancheView, System.Guid>("ProcessusId");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamBranche, ParamBrancheView, string> NomProperty = new EntityValueProperty<ParamBranche, ParamBrancheView, string>("Nom");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamBranche, ParamBrancheView, System.Nullable<System.DateTime>> DateFinUtilisationProperty = new EntityValueProperty<ParamBranche, ParamBrancheView, System.Nullable<System.DateTime>>("DateFinUtilisation");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<ParamBranche, ParamBrancheView, ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView> ListeParamCaracteristiqueBrancheProperty = new EntityListProperty<ParamBranche, ParamBrancheView, ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView>("ListeParamCaracteristiqueBranche");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamBranche, ParamBrancheView, System.Guid> PerimetreIdCreationProperty = new EntityValueProperty<ParamBranche, ParamBrancheView, System.Guid>("PerimetreIdCreation");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamBranche, ParamBrancheView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication> TypeDateApplicationProperty = new EntityValueProperty<ParamBranche, ParamBrancheView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication>("TypeDateApplication");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamBranche, ParamBrancheView, System.Nullable<bool>> EstBrancheUtiliseeProperty = new EntityValueProperty<ParamBranche, ParamBrancheView, System.Nullable<bool>>("EstBrancheUtilisee");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamBranche, ParamBrancheView, System.Nullable<bool>> EstHorsDefilementProperty = new EntityValueProperty<ParamBranche, ParamBrancheView, System.Nullable<bool>>("EstHorsDefilement");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamBranche, ParamBrancheView, System.Nullable<System.Guid>> BrancheParentIdProperty = new EntityValueProperty<ParamBranche, ParamBrancheView, System.Nullable<System.Guid>>("BrancheParentId");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamBranche, ParamBrancheView, System.Nullable<int>> OrdreBrancheDansParentProperty = new EntityValueProperty<ParamBranche, ParamBrancheView, System.Nullable<int>>("OrdreBrancheDansParent");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamBranche, ParamBrancheView, System.Nullable<bool>> EstSupprimeProperty = new EntityValueProperty<ParamBranche, ParamBrancheView, System.Nullable<bool>>("EstSupprime");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamBranche, ParamBrancheView, System.Nullable<bool>> EstSupprimeSurchargeProperty = new EntityValueProperty<ParamBranche, ParamBrancheView, System.Nullable<bool>>("EstSupprimeSurcharge");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamBranche, ParamBrancheView, System.Nullable<bool>> EstBrancheReutiliseeProperty = new EntityValueProperty<ParamBranche, ParamBrancheView, System.Nullable<bool>>("EstBrancheReutilisee");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamBranche, ParamBrancheView, System.Nullable<int>> ProfondeurProperty = new EntityValueProperty<ParamBranche, ParamBrancheView, System.Nullable<int>>("Profondeur");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<ParamBranche, ParamBrancheView, ParamBrancheDansArbre, ParamBrancheDansArbreView> ListeParamBrancheDansArbreProperty = new EntityListProperty<ParamBranche, ParamBrancheView, ParamBrancheDansArbre, ParamBrancheDansArbreView>("ListeParamBrancheDansArbre");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamBranche, ParamBrancheView, System.Nullable<Lanlavik.CFGIP.Common.Application>> FonctionnaliteModuleApplicatifApplicationIdProperty = new EntityValueProperty<ParamBranche, ParamBrancheView, System.Nullable<Lanlavik.CFGIP.Common.Application>>("FonctionnaliteModuleApplicatifApplicationId");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamBranche, ParamBrancheView, string> FonctionnaliteModuleApplicatifCodeProperty = new EntityValueProperty<ParamBranche, ParamBrancheView, string>("FonctionnaliteModuleApplicatifCode");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamBranche, ParamBrancheView, string> FonctionnaliteCodeProperty = new EntityValueProperty<ParamBranche, ParamBrancheView, string>("FonctionnaliteCode");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static ParamBrancheView()
		{
			NomProperty.MaxLength = 80;
			ClePourFonctionnaliteProperty.Changed += new System.EventHandler<UpdatablePropertyChangedEventArgs<ParamBranche, ParamBrancheView, Lanlavik.Data.EntityKey>>(ClePourFonctionnaliteProperty_Changed);
			ParamBrancheViewInstance.Initialized += new System.EventHandler<EntityInstancePropertyInitializedEventArgs<ParamBranche, ParamBrancheView>>(ParamBrancheViewInstance_Initialized);
		}
		
#pragma warning restore 1591, 109

		#region event
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		private static void ParamBrancheViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ParamBranche, ParamBrancheView> e)
		{
			if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
			{
				// 
				// Il s'agit de l'initialisation de l'instance dans le constructeur du EntityModelFactory.
				// 
				return;
			}

			// Afficher dans la fonctionnalité et clé de la fonctionnalité la fonctionnalité renseignée par le service sous forme de clé d'entité code iw21 : ApplicationId, ModuleApplicatifCode, FonctionnaliteCode.
			if (e.EntityView.FonctionnaliteModuleApplicatifApplicationId.HasValue)
			{
				e.EntityView.ClePourFonctionnalite = Lanlavik.Data.EntityKey.Create(new Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite { ApplicationId = e.EntityView.FonctionnaliteModuleApplicatifApplicationId.Value, ModuleApplicatifCode = e.EntityView.FonctionnaliteModuleApplicatifCode, Code = e.EntityView.FonctionnaliteCode });
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		private static void ClePourFonctionnaliteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamBranche, ParamBrancheView, Lanlavik.Data.EntityKey> e)
		{
			if ((object)e.CurrentValue != null)
			{
				// Fonctionnalité.
				e.EntityView.SetValueWithoutEdit(FonctionnaliteModuleApplicatifApplicationIdProperty, (Lanlavik.CFGIP.Common.Application)e.CurrentValue[Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView.ApplicationIdProperty.Name]);
				e.EntityView.SetValueWithoutEdit(FonctionnaliteModuleApplicatifCodeProperty, (string)e.CurrentValue[Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView.ModuleApplicatifCodeProperty.Name]);
				e.EntityView.SetValueWithoutEdit(FonctionnaliteCodeProperty, (string)e.CurrentValue[Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView.CodeProperty.Name]);
			}
			else
			{
				// Fonctionnalité.
				e.EntityView.SetValueWithoutEdit(FonctionnaliteModuleApplicatifApplicationIdProperty, null);
				e.EntityView.SetValueWithoutEdit(FonctionnaliteModuleApplicatifCodeProperty, null);
				e.EntityView.SetValueWithoutEdit(FonctionnaliteCodeProperty, null);
			}
		}

		#endregion event

		/// <summary>
		/// Clé de la fonctionnalité
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods", Justification = "Code généré par ViewBase.")]
		public Lanlavik.Data.EntityKey ClePourFonctionnalite
		{
			get
			{
				return GetValue(ClePourFonctionnaliteProperty);
			}
			set
			{
				SetValue(ClePourFonctionnaliteProperty, value);
			}
		}

#pragma warning disable 1591, 109
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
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
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid ProcessusId
		{
			get
			{
				return GetValue(ProcessusIdProperty);
			}
			set
			{
				SetValue(ProcessusIdProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Nom
		{
			get
			{
				return GetValue(NomProperty);
			}
			set
			{
				SetValue(NomProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateFinUtilisation
		{
			get
			{
				return GetValue(DateFinUtilisationProperty);
			}
			set
			{
				SetValue(DateFinUtilisationProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<ParamCaracteristiqueBrancheView> ListeParamCaracteristiqueBranche
		{
			get
			{
				return GetValue(ListeParamCaracteristiqueBrancheProperty);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid PerimetreIdCreation
		{
			get
			{
				return GetValue(PerimetreIdCreationProperty);
			}
			set
			{
				SetValue(PerimetreIdCreationProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication TypeDateApplication
		{
			get
			{
				return GetValue(TypeDateApplicationProperty);
			}
			set
			{
				SetValue(TypeDateApplicationProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstBrancheUtilisee
		{
			get
			{
				return GetValue(EstBrancheUtiliseeProperty);
			}
			set
			{
				SetValue(EstBrancheUtiliseeProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstHorsDefilement
		{
			get
			{
				return GetValue(EstHorsDefilementProperty);
			}
			set
			{
				SetValue(EstHorsDefilementProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Guid> BrancheParentId
		{
			get
			{
				return GetValue(BrancheParentIdProperty);
			}
			set
			{
				SetValue(BrancheParentIdProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<int> OrdreBrancheDansParent
		{
			get
			{
				return GetValue(OrdreBrancheDansParentProperty);
			}
			set
			{
				SetValue(OrdreBrancheDansParentProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstSupprime
		{
			get
			{
				return GetValue(EstSupprimeProperty);
			}
			set
			{
				SetValue(EstSupprimeProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstSupprimeSurcharge
		{
			get
			{
				return GetValue(EstSupprimeSurchargeProperty);
			}
			set
			{
				SetValue(EstSupprimeSurchargeProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstBrancheReutilisee
		{
			get
			{
				return GetValue(EstBrancheReutiliseeProperty);
			}
			set
			{
				SetValue(EstBrancheReutiliseeProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<int> Profondeur
		{
			get
			{
				return GetValue(ProfondeurProperty);
			}
			set
			{
				SetValue(ProfondeurProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<ParamBrancheDansArbreView> ListeParamBrancheDansArbre
		{
			get
			{
				return GetValue(ListeParamBrancheDansArbreProperty);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<Lanlavik.CFGIP.Common.Application> FonctionnaliteModuleApplicatifApplicationId
		{
			get
			{
				return GetValue(FonctionnaliteModuleApplicatifApplicationIdProperty);
			}
			set
			{
				SetValue(FonctionnaliteModuleApplicatifApplicationIdProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string FonctionnaliteModuleApplicatifCode
		{
			get
			{
				return GetValue(FonctionnaliteModuleApplicatifCodeProperty);
			}
			set
			{
				SetValue(FonctionnaliteModuleApplicatifCodeProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string FonctionnaliteCode
		{
			get
			{
				return GetValue(FonctionnaliteCodeProperty);
			}
			set
			{
				SetValue(FonctionnaliteCodeProperty, value);
			}
		}

#pragma warning restore 1591, 109
	}

}
