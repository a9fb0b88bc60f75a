using System;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail
{
	public class BrancheFeuilTrvPropView : EntityViewBase<BrancheFeuilTrvProp>
	{
		public static readonly ViewValueProperty<BrancheFeuilTrvPropView, Guid> feuilleSelectionneeIdProperty =
			new ViewValueProperty<BrancheFeuilTrvPropView, Guid>("feuilleSelectionneeId");

		public BrancheFeuilTrvPropView()
			{
			BrancheFeuilTrvPropViewInstance.Initialized += BrancheFeuilTrvPropViewInstance_Initialized;
			}

		private void feuilleSelectionneeIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, Guid> e)
			{
			if (!object.ReferenceEquals(e.EntityView, this))
				{
				return;
				}
			FeuilleTravail feuilTrav = Module.InstanceFor<ParamFeuilTrvDataProvider>(ParamFeuilTrvDataProvider.Description)
										  .GuidToFeuilleTravail(feuilleSelectionneeId);
			if (IsEditing == false)
				{
				BeginEdit();
				}
			IdFonctionnelFeuilTrv = feuilTrav.IdFonctionnel;
			}

		private void BrancheFeuilTrvPropViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<BrancheFeuilTrvProp, BrancheFeuilTrvPropView> e)
			{
			if (e.Trigger==EntityInstancePropertyInitializedTrigger.SetValues || !object.ReferenceEquals(e.EntityView, this))
				{
				return;
				}

			if ((object)feuilleTravailSelectionnee != null) { feuilleSelectionneeId = feuilleTravailSelectionnee.Id;}
			feuilleSelectionneeIdProperty.Changed -= feuilleSelectionneeIdProperty_Changed;
			feuilleSelectionneeIdProperty.Changed += feuilleSelectionneeIdProperty_Changed;
			}

		private FeuilleTravail feuilleTravailSelectionnee
			{
			get {
					return Module.InstanceFor<ParamFeuilTrvDataProvider>(ParamFeuilTrvDataProvider.Description)
						 .IdFonctionnelToFeuilleTravail(IdFonctionnelFeuilTrv);
				}
			}

		public Guid feuilleSelectionneeId
			{
			get { return GetValue(feuilleSelectionneeIdProperty); }
			set { SetValue(feuilleSelectionneeIdProperty, value); }
			}

		[DependOn("feuilleSelectionneeId")]
		public string feuilleTravailSelectionneeLibelle
			{
			get
				{
				FeuilleTravail feuille = feuilleTravailSelectionnee;
				return (object)feuille != null ? feuille.Libelle : null;
				}
			}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView> BrancheFeuilTrvPropViewInstance = new EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView>();
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, System.Guid> BrancheIdProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, System.Guid>("BrancheId");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, global::Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.OrigineVersionProgTravail> CaracteristiqueOrigineIdProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, global::Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.OrigineVersionProgTravail>("CaracteristiqueOrigineId");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, string> CodeFeuilTrvProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, string>("CodeFeuilTrv");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, System.Nullable<bool>> EstActifActuAutoProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, System.Nullable<bool>>("EstActifActuAuto");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, System.Nullable<bool>> EstActifImportBalanceApresActuProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, System.Nullable<bool>>("EstActifImportBalanceApresActu");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, System.Nullable<bool>> EstActifImportBalanceAvantActuProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, System.Nullable<bool>>("EstActifImportBalanceAvantActu");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, System.Nullable<bool>> EstActifImportGLAutoProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, System.Nullable<bool>>("EstActifImportGLAuto");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, System.Nullable<bool>> EstActifRepriseN1Property = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, System.Nullable<bool>>("EstActifRepriseN1");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, System.Nullable<bool>> EstNonImprimableProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, System.Nullable<bool>>("EstNonImprimable");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, System.Nullable<global::Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.FeuilTrvActionDefaut>> FeuilTrvActionDefautIdProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, System.Nullable<global::Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.FeuilTrvActionDefaut>>("FeuilTrvActionDefautId");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, System.Guid> FeuilTrvIdProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, System.Guid>("FeuilTrvId");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, System.Guid> IdFonctionnelFeuilTrvProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, System.Guid>("IdFonctionnelFeuilTrv");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, System.Guid> PerimetreIdProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, System.Guid>("PerimetreId");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, System.Guid> ProgTrvVersionIdProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, System.Guid>("ProgTrvVersionId");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, global::Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeFeuilTrv> TypeFeuilleProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.BrancheFeuilTrvProp, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.BrancheFeuilTrvPropView, global::Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeFeuilTrv>("TypeFeuille");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid BrancheId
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
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.OrigineVersionProgTravail CaracteristiqueOrigineId
			{
			get
				{
				return GetValue(CaracteristiqueOrigineIdProperty);
				}
			set
				{
				SetValue(CaracteristiqueOrigineIdProperty, value);
				}
			}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeFeuilTrv
			{
			get
				{
				return GetValue(CodeFeuilTrvProperty);
				}
			set
				{
				SetValue(CodeFeuilTrvProperty, value);
				}
			}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstActifActuAuto
			{
			get
				{
				return GetValue(EstActifActuAutoProperty);
				}
			set
				{
				SetValue(EstActifActuAutoProperty, value);
				}
			}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstActifImportBalanceApresActu
			{
			get
				{
				return GetValue(EstActifImportBalanceApresActuProperty);
				}
			set
				{
				SetValue(EstActifImportBalanceApresActuProperty, value);
				}
			}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstActifImportBalanceAvantActu
			{
			get
				{
				return GetValue(EstActifImportBalanceAvantActuProperty);
				}
			set
				{
				SetValue(EstActifImportBalanceAvantActuProperty, value);
				}
			}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstActifImportGLAuto
			{
			get
				{
				return GetValue(EstActifImportGLAutoProperty);
				}
			set
				{
				SetValue(EstActifImportGLAutoProperty, value);
				}
			}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstActifRepriseN1
			{
			get
				{
				return GetValue(EstActifRepriseN1Property);
				}
			set
				{
				SetValue(EstActifRepriseN1Property, value);
				}
			}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstNonImprimable
			{
			get
				{
				return GetValue(EstNonImprimableProperty);
				}
			set
				{
				SetValue(EstNonImprimableProperty, value);
				}
			}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<global::Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.FeuilTrvActionDefaut> FeuilTrvActionDefautId
			{
			get
				{
				return GetValue(FeuilTrvActionDefautIdProperty);
				}
			set
				{
				SetValue(FeuilTrvActionDefautIdProperty, value);
				}
			}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid FeuilTrvId
			{
			get
				{
				return GetValue(FeuilTrvIdProperty);
				}
			set
				{
				SetValue(FeuilTrvIdProperty, value);
				}
			}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid IdFonctionnelFeuilTrv
			{
			get
				{
				return GetValue(IdFonctionnelFeuilTrvProperty);
				}
			set
				{
				SetValue(IdFonctionnelFeuilTrvProperty, value);
				}
			}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid PerimetreId
			{
			get
				{
				return GetValue(PerimetreIdProperty);
				}
			set
				{
				SetValue(PerimetreIdProperty, value);
				}
			}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeFeuilTrv TypeFeuille
			{
			get
				{
				return GetValue(TypeFeuilleProperty);
				}
			set
				{
				SetValue(TypeFeuilleProperty, value);
				}
			}
	}
}
