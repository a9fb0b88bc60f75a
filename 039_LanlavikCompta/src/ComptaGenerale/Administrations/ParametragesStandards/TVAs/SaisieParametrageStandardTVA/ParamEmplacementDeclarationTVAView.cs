using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Rights;
using Lanlavik.Rights;
using static Lanlavik.Compta.ComptaGenerale.ComptaViewHelper;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA
{
	public class ParamEmplacementDeclarationTVAView : EntityViewBase<ParamEmplacementDeclarationTVA>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView> ParamEmplacementDeclarationTVAViewInstance;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, bool?> AutresTauxProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, string> FormulaireTVACodeProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, string> LigneFormulaireTVACodeProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, int?> OrdreProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, decimal?> TauxTVAProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, bool?> TousTauxProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, string> TypeOperationTVACodeProperty;

		static ParamEmplacementDeclarationTVAView()
		{
			ParamEmplacementDeclarationTVAViewInstance = new EntityInstanceProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView>();
			AutresTauxProperty = new EntityValueProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, bool?>("AutresTaux");
			FormulaireTVACodeProperty = new EntityValueProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, string>("FormulaireTVACode");
			LigneFormulaireTVACodeProperty = new EntityValueProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, string>("LigneFormulaireTVACode");
			OrdreProperty = new EntityValueProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, int?>("Ordre");
			TauxTVAProperty = new EntityValueProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, decimal?>("TauxTVA");
			TousTauxProperty = new EntityValueProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, bool?>("TousTaux");
			TypeOperationTVACodeProperty = new EntityValueProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, string>("TypeOperationTVACode");
			Numerique.ParametrerPropertyTaux<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView>(TauxTVAProperty, 2);
			TousTauxProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, bool?>>(TousTauxProperty_Changed);
			ParamEmplacementDeclarationTVAViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView>>(ParamEmplacementDeclarationTVAViewInstance_Validating);
		}

		public ParamEmplacementDeclarationTVAView()
		{
		}

		#region Logique sur Validating
		public static void ParamEmplacementDeclarationTVAViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView> e)
		{
			BusinessResult br = ParamEmplacementDeclarationTVARules.ControlerParamEmplacementDeclarationTVA(e.EntityView.UpdatingEntity);
			e.BusinessResult.Merge(br);
		}
		#endregion

		#region Logique sur Changed
		private static void TousTauxProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, bool?> e)
		{
			if (e.CurrentValue.HasValue && e.CurrentValue.Value)
			{
				e.EntityView.AutresTaux = false;
				e.EntityView.TauxTVA = null;
			}
		}
		#endregion

		#region Logique Complémentaire

		[DependOn("TousTaux")]
		public RightType EstTauxEmplacementTVAModifiable
		{
			get
			{
				if (this.TousTaux.HasValue && this.TousTaux.Value)
				{
					return RightTypeHelper.ReadOnlyToRightType(true);
				}
				else
				{
					return RightTypeHelper.ReadOnlyToRightType(false);
				}
			}
		}

		#endregion

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? AutresTaux
		{
			get { return GetValue<bool?>(AutresTauxProperty); }
			set { SetValue<bool?>(AutresTauxProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string FormulaireTVACode
		{
			get { return GetValue<string>(FormulaireTVACodeProperty); }
			set { SetValue<string>(FormulaireTVACodeProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LigneFormulaireTVACode
		{
			get { return GetValue<string>(LigneFormulaireTVACodeProperty); }
			set { SetValue<string>(LigneFormulaireTVACodeProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? Ordre
		{
			get { return GetValue<int?>(OrdreProperty); }
			set { SetValue<int?>(OrdreProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? TauxTVA
		{
			get { return GetValue<decimal?>(TauxTVAProperty); }
			set { SetValue<decimal?>(TauxTVAProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? TousTaux
		{
			get { return GetValue<bool?>(TousTauxProperty); }
			set { SetValue<bool?>(TousTauxProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string TypeOperationTVACode
		{
			get { return GetValue<string>(TypeOperationTVACodeProperty); }
			set { SetValue<string>(TypeOperationTVACodeProperty, value); }
		}
	}
}
