#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamCompteSaisieAssistee
{
	using System;
	using Lanlavik.Data;
	using Lanlavik.Rights;
	using Lanlavik.Windows.Controls;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.Internal;
	using Lanlavik.Windows.Data.PropertyDescription;
	
	/// <summary>
	/// View for entity <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamCompteSaisieAssistee.ParamSaisieAssisteeCompteUI"/>
	/// </summary>
	public class ParamSaisieAssisteeCompteUIView : EntityViewBase<ParamSaisieAssisteeCompteUI>
	{
		#region Properties

		/// <summary>
		/// Accès the property of type <see cref="Lanlavik.Rights.RightType"/> to the <see cref="ParamSaisieAssisteeCompteUIView.Accessibilite"/> data.
		/// </summary>
		public static readonly ViewValueProperty<ParamSaisieAssisteeCompteUIView, RightType> AccessibiliteProperty = new ViewValueProperty<ParamSaisieAssisteeCompteUIView, RightType>("Accessibilite");

		/// <summary>
		/// Accès the property of type <see cref="Lanlavik.Rights.RightType"/> to the <see cref="ParamSaisieAssisteeCompteUIView.AccessibiliteEtalon"/> data.
		/// </summary>
		public static readonly ViewValueProperty<ParamSaisieAssisteeCompteUIView, RightType> AccessibiliteEtalonProperty = new ViewValueProperty<ParamSaisieAssisteeCompteUIView, RightType>("AccessibiliteEtalon");

		#endregion
		#region GenLib

		/// <summary>
		/// Instance of <see cref="ParamSaisieAssisteeCompteUIView"/>.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ParamSaisieAssisteeCompteUI, ParamSaisieAssisteeCompteUIView> ParamSaisieAssisteeCompteUIViewInstance = new EntityInstanceProperty<ParamSaisieAssisteeCompteUI, ParamSaisieAssisteeCompteUIView>();

		/// <summary>
		/// Accès to the property 'ParamEntreprise' of type <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamCompteSaisieAssistee.ParamSaisieAssisteeCompte"/>.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ParamSaisieAssisteeCompteUI, ParamSaisieAssisteeCompteUIView, ParamSaisieAssisteeCompte, ParamSaisieAssisteeCompteView> ParamEntrepriseProperty = new EntityReferenceProperty<ParamSaisieAssisteeCompteUI, ParamSaisieAssisteeCompteUIView, ParamSaisieAssisteeCompte, ParamSaisieAssisteeCompteView>("ParamEntreprise");

		/// <summary>
		/// Accès to the property 'ParamEtalon' of type <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamCompteSaisieAssistee.ParamSaisieAssisteeCompte"/>.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ParamSaisieAssisteeCompteUI, ParamSaisieAssisteeCompteUIView, ParamSaisieAssisteeCompte, ParamSaisieAssisteeCompteView> ParamEtalonProperty = new EntityReferenceProperty<ParamSaisieAssisteeCompteUI, ParamSaisieAssisteeCompteUIView, ParamSaisieAssisteeCompte, ParamSaisieAssisteeCompteView>("ParamEtalon");

		/// <summary>
		/// Accès to the property 'ParamStandard' of type <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamCompteSaisieAssistee.ParamSaisieAssisteeCompte"/>.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ParamSaisieAssisteeCompteUI, ParamSaisieAssisteeCompteUIView, ParamSaisieAssisteeCompte, ParamSaisieAssisteeCompteView> ParamStandardProperty = new EntityReferenceProperty<ParamSaisieAssisteeCompteUI, ParamSaisieAssisteeCompteUIView, ParamSaisieAssisteeCompte, ParamSaisieAssisteeCompteView>("ParamStandard");

		/// <summary>
		/// Accès to the property 'RacineCompte' of type <see cref="System.String"/>.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamSaisieAssisteeCompteUI, ParamSaisieAssisteeCompteUIView, System.String> RacineCompteProperty = new EntityValueProperty<ParamSaisieAssisteeCompteUI, ParamSaisieAssisteeCompteUIView, System.String>("RacineCompte");

		/// <summary>
		/// Accès to the property 'EstEnBase' of type <see cref="System.Nullable<System.Boolean>"/>.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamSaisieAssisteeCompteUI, ParamSaisieAssisteeCompteUIView, System.Nullable<System.Boolean>> EstEnBaseProperty = new EntityValueProperty<ParamSaisieAssisteeCompteUI, ParamSaisieAssisteeCompteUIView, System.Nullable<System.Boolean>>("EstEnBase");

		#endregion

		#region Constructor

		static ParamSaisieAssisteeCompteUIView()
		{
			ValuePropertyDescriptor<ParamSaisieAssisteeCompteUI, ParamSaisieAssisteeCompteUIView, System.String> descriptor0 = (ValuePropertyDescriptor<ParamSaisieAssisteeCompteUI, ParamSaisieAssisteeCompteUIView, System.String>)RacineCompteProperty;
			descriptor0.FilterChar = "0123456789";
			descriptor0.FilterCharMode = FilterCharMode.Authorized;
			descriptor0.MaxLength = 10;

			ParamSaisieAssisteeCompteUIViewInstance.SetDefaultValues += ParamSaisieAssisteeCompteUIViewInstance_SetDefaultValues;
		}
		// Informe les valeurs par défaut.
		private static void ParamSaisieAssisteeCompteUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ParamSaisieAssisteeCompteUI, ParamSaisieAssisteeCompteUIView> e)
		{
			// Valeurs par défaut du ViewModel
			e.NewEntity.ParamEntreprise = new ParamSaisieAssisteeCompte();
			e.NewEntity.ParamEtalon = new ParamSaisieAssisteeCompte();
			e.NewEntity.ParamEtalon.ValeurObligatoire = false;
			e.NewEntity.ParamStandard = new ParamSaisieAssisteeCompte();
			e.NewEntity.ParamStandard.ValeurObligatoire = false;
		}

		#endregion

		#region Accessors

		/// <summary>
		/// Get/sets the value for the property <see cref="ParamSaisieAssisteeCompteUIView.Accessibilite"/>.
		/// </summary>
		public RightType Accessibilite
		{
			get { return GetValue(AccessibiliteProperty); }
			set { SetValue(AccessibiliteProperty, value); }
		}

		/// <summary>
		/// Get/sets the value for the property <see cref="ParamSaisieAssisteeCompteUIView.AccessibiliteEtalon"/>.
		/// </summary>
		public RightType AccessibiliteEtalon
		{
			get { return GetValue(AccessibiliteEtalonProperty); }
			set { SetValue(AccessibiliteEtalonProperty, value); }
		}

		/// <summary>
		/// Contrôle des droits sur la propriété RacineCompte.
		/// </summary>
		[DependOn("IsAdding")]
		[DependOn("RacineCompte")]
		public RightType RacineRightType
		{
			get { return (IsAdding || string.IsNullOrEmpty(RacineCompte)) ? RightType.Update : RightType.ReadOnly; }
		}
		/// <summary>
		/// Accès to the property 'ParamEntreprise' value of type <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamCompteSaisieAssistee.ParamSaisieAssisteeCompte"/>.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamCompteSaisieAssistee.ParamSaisieAssisteeCompteView ParamEntreprise
		{
			get { return this.GetValue(ParamEntrepriseProperty); }
		}
		/// <summary>
		/// Accès to the property 'ParamEtalon' value of type <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamCompteSaisieAssistee.ParamSaisieAssisteeCompte"/>.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamCompteSaisieAssistee.ParamSaisieAssisteeCompteView ParamEtalon
		{
			get { return this.GetValue(ParamEtalonProperty); }
		}
		/// <summary>
		/// Accès to the property 'ParamStandard' value of type <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamCompteSaisieAssistee.ParamSaisieAssisteeCompte"/>.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamCompteSaisieAssistee.ParamSaisieAssisteeCompteView ParamStandard
		{
			get { return this.GetValue(ParamStandardProperty); }
		}
		/// <summary>
		/// Accès to the property 'RacineCompte' value of type <see cref="System.String"/>.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String RacineCompte
		{
			get { return this.GetValue(RacineCompteProperty); }
			set { this.SetValue(RacineCompteProperty, value); }
		}
		/// <summary>
		/// Accès to the property 'EstEnBase' value of type <see cref="System.Nullable<System.Boolean>"/>.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstEnBase
		{
			get { return this.GetValue(EstEnBaseProperty); }
			set { this.SetValue(EstEnBaseProperty, value); }
		}

		#endregion
	}
}

#pragma warning restore 1591
