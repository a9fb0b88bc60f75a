using System;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.CFGIP.Common;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail
{
	public class VersionProgTravailView : EntityViewBase<VersionProgTravail>
	{
		#region ConstructorTypeDefinition

		static VersionProgTravailView()
		{
			VersionProgTravailView.VersionProgTravailViewInstance.SetDefaultValues += VersionProgTravailViewInstance_SetDefaultValues;
		}

		static void VersionProgTravailViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<VersionProgTravail, VersionProgTravailView> e)
		{
			e.NewEntity.Id = System.Guid.NewGuid();
			e.NewEntity.Caracteristiques = ProgTravailRules.InitialiserCaracteristiquesVersion();
		}

		#endregion

		#region NonVisualProperties

		[Data.DependOn("PerimetreId")]
		public string LibellePerimetre
		{
			get {
					Data.BusinessResult<string> resultat = Module.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerLibellePerimetre(PerimetreId);
					this.CheckBusinessResult(resultat);
					if (resultat.IsSuccess && resultat.Value != null)
						return resultat.Value;
					return string.Empty;
			}
		}

		[Data.DependOn("Statut")]
		public RightType DroitPassageStatutEnCours
		{
			get
			{
				if (ProgTravailRules.PeutPasserAuStatutEnCours(this.Statut))
				{
					return RightType.Update;
				}
				else
				{
					return RightType.Hidden;
				}
			}
		}

		[Data.DependOn("Statut")]
		public RightType DroitPassageStatutEnTest
		{
			get
			{
				if (ProgTravailRules.PeutPasserAuStatutEnTest(this.Statut))
				{
					return RightType.Update;
				}
				else
				{
					return RightType.Hidden;
				}
			}
		}

		[Data.DependOn("Statut")]
		public RightType DroitPassageStatutEnProduction
		{
			get
			{
				if (ProgTravailRules.PeutPasserAuStatutEnProduction(this.Statut))
				{
					return RightType.Update;
				}
				else
				{
					return RightType.Hidden;
				}
			}
		}

		[Data.DependOn("Statut")]
		public string LibelleStatut
		{
			get {
					return Data.EnumHelper.GetResourceString(Statut);
			}
		}

		#endregion

		#region DateModification

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionProgTravail, VersionProgTravailView, System.Nullable<System.DateTime>> DateModificationProperty = new EntityValueProperty<VersionProgTravail, VersionProgTravailView, System.Nullable<System.DateTime>>("DateModification");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateModification
		{
			get { return base.GetValue<System.Nullable<System.DateTime>>(DateModificationProperty); }
			set { base.SetValue<System.Nullable<System.DateTime>>(DateModificationProperty, value); }
		}
		#endregion
		#region DomaineId

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionProgTravail, VersionProgTravailView, System.Nullable<int>> DomaineIdProperty = new EntityValueProperty<VersionProgTravail, VersionProgTravailView, System.Nullable<int>>("DomaineId");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<int> DomaineId
		{
			get { return base.GetValue<System.Nullable<int>>(DomaineIdProperty); }
			set { base.SetValue<System.Nullable<int>>(DomaineIdProperty, value); }
		}
		#endregion
		#region EstActifMajAuto

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionProgTravail, VersionProgTravailView, System.Nullable<bool>> EstActifMajAutoProperty = new EntityValueProperty<VersionProgTravail, VersionProgTravailView, System.Nullable<bool>>("EstActifMajAuto");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstActifMajAuto
		{
			get { return base.GetValue<System.Nullable<bool>>(EstActifMajAutoProperty); }
			set { base.SetValue<System.Nullable<bool>>(EstActifMajAutoProperty, value); }
		}
		#endregion
		#region Id

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionProgTravail, VersionProgTravailView, System.Guid> IdProperty = new EntityValueProperty<VersionProgTravail, VersionProgTravailView, System.Guid>("Id");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get { return base.GetValue<System.Guid>(IdProperty); }
			set { base.SetValue<System.Guid>(IdProperty, value); }
		}
		#endregion
		#region Numero

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionProgTravail, VersionProgTravailView, string> NumeroProperty = new EntityValueProperty<VersionProgTravail, VersionProgTravailView, string>("Numero");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Numero
		{
			get { return base.GetValue<string>(NumeroProperty); }
			set { base.SetValue<string>(NumeroProperty, value); }
		}
		#endregion
		#region PerimetreId

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionProgTravail, VersionProgTravailView, System.Guid> PerimetreIdProperty = new EntityValueProperty<VersionProgTravail, VersionProgTravailView, System.Guid>("PerimetreId");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid PerimetreId
		{
			get { return base.GetValue<System.Guid>(PerimetreIdProperty); }
			set { base.SetValue<System.Guid>(PerimetreIdProperty, value); }
		}
		#endregion
		#region Statut

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionProgTravail, VersionProgTravailView, StatutVersionProgTravail> StatutProperty = new EntityValueProperty<VersionProgTravail, VersionProgTravailView, StatutVersionProgTravail>("Statut");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public StatutVersionProgTravail Statut
		{
			get { return base.GetValue<StatutVersionProgTravail>(StatutProperty); }
			set { base.SetValue<StatutVersionProgTravail>(StatutProperty, value); }
		}
		#endregion
		#region Caracteristiques

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<VersionProgTravail, VersionProgTravailView, InfosVersionProgTravail, InfosVersionProgTravailView> CaracteristiquesProperty = new EntityReferenceProperty<VersionProgTravail, VersionProgTravailView, InfosVersionProgTravail, InfosVersionProgTravailView>("Caracteristiques");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public InfosVersionProgTravailView Caracteristiques
		{
			get { return base.GetValue<InfosVersionProgTravailView>(CaracteristiquesProperty); }
		}
		#endregion
		#region ListeBranches

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<VersionProgTravail, VersionProgTravailView, ProgTrvBranche, ProgTrvBrancheView> ListeBranchesProperty = new EntityListProperty<VersionProgTravail, VersionProgTravailView, ProgTrvBranche, ProgTrvBrancheView>("ListeBranches");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<ProgTrvBrancheView> ListeBranches
		{
			get { return base.GetValue<ListView<ProgTrvBrancheView>>(ListeBranchesProperty); }
		}
		#endregion

		#region EntityView

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<VersionProgTravail, VersionProgTravailView> VersionProgTravailViewInstance = new EntityInstanceProperty<VersionProgTravail, VersionProgTravailView>();
		#endregion
	}
}
