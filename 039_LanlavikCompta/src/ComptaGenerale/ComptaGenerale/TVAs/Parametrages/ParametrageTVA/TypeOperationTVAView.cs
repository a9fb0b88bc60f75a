using System;
using System.CodeDom.Compiler;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.ParametrageTVA
{
	/// <summary>
	/// Classe des actions de la classe TypeOperationTVAView
	/// </summary>
	public class TypeOperationTVAView : EntityViewBase<TypeOperationTVA>
	{
		#region Properties

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<TypeOperationTVA, TypeOperationTVAView> TypeOperationTVAViewInstance;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string> CodeProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string> CodeNatureOperationTVAProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string> CodeTerritoireTVAProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, DateTime?> DateDebutValiditeProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, DateTime?> DateFinValiditeProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?> EstEnvoyeProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?> EstExcluDeclarationProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?> EstTVA0Property;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?> EstTvaAutoLiquidationProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string> LibelleProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?> NecessiteCodeAutoLiquidationProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, int?> NumeroOrdreNatureOperationProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, int?> NumeroOrdreTerritoireProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Code
		{
			get { return GetValue<string>(CodeProperty); }
			set { SetValue<string>(CodeProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeNatureOperationTVA
		{
			get { return GetValue<string>(CodeNatureOperationTVAProperty); }
			set { SetValue<string>(CodeNatureOperationTVAProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeTerritoireTVA
		{
			get { return GetValue<string>(CodeTerritoireTVAProperty); }
			set { SetValue<string>(CodeTerritoireTVAProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateDebutValidite
		{
			get { return GetValue<DateTime?>(DateDebutValiditeProperty); }
			set { SetValue<DateTime?>(DateDebutValiditeProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateFinValidite
		{
			get { return GetValue<DateTime?>(DateFinValiditeProperty); }
			set { SetValue<DateTime?>(DateFinValiditeProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstEnvoye
		{
			get { return GetValue<bool?>(EstEnvoyeProperty); }
			set { SetValue<bool?>(EstEnvoyeProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstExcluDeclaration
		{
			get { return GetValue<bool?>(EstExcluDeclarationProperty); }
			set { SetValue<bool?>(EstExcluDeclarationProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstTVA0
		{
			get { return GetValue<bool?>(EstTVA0Property); }
			set { SetValue<bool?>(EstTVA0Property, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstTvaAutoLiquidation
		{
			get { return GetValue<bool?>(EstTvaAutoLiquidationProperty); }
			set { SetValue<bool?>(EstTvaAutoLiquidationProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get { return GetValue<string>(LibelleProperty); }
			set { SetValue<string>(LibelleProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? NecessiteCodeAutoLiquidation
		{
			get { return GetValue<bool?>(NecessiteCodeAutoLiquidationProperty); }
			set { SetValue<bool?>(NecessiteCodeAutoLiquidationProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? NumeroOrdreNatureOperation
		{
			get { return GetValue<int?>(NumeroOrdreNatureOperationProperty); }
			set { SetValue<int?>(NumeroOrdreNatureOperationProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? NumeroOrdreTerritoire
		{
			get { return GetValue<int?>(NumeroOrdreTerritoireProperty); }
			set { SetValue<int?>(NumeroOrdreTerritoireProperty, value); }
		}
		#endregion

		#region Construction

		static TypeOperationTVAView()
		{
			TypeOperationTVAViewInstance = new EntityInstanceProperty<TypeOperationTVA, TypeOperationTVAView>();
			CodeProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string>("Code");
			CodeNatureOperationTVAProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string>("CodeNatureOperationTVA");
			CodeTerritoireTVAProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string>("CodeTerritoireTVA");
			DateDebutValiditeProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, DateTime?>("DateDebutValidite");
			DateFinValiditeProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, DateTime?>("DateFinValidite");
			EstEnvoyeProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?>("EstEnvoye");
			EstExcluDeclarationProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?>("EstExcluDeclaration");
			EstTVA0Property = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?>("EstTVA0");
			EstTvaAutoLiquidationProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?>("EstTvaAutoLiquidation");
			LibelleProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string>("Libelle");
			NecessiteCodeAutoLiquidationProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?>("NecessiteCodeAutoLiquidation");
			NumeroOrdreNatureOperationProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, int?>("NumeroOrdreNatureOperation");
			NumeroOrdreTerritoireProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, int?>("NumeroOrdreTerritoire");

			CodeProperty.Changing += new System.EventHandler<UpdatablePropertyChangingEventArgs<TypeOperationTVA, TypeOperationTVAView, string>>(CodeProperty_Changing);
		}

		public TypeOperationTVAView()
		{
		}
		#endregion

		#region CodeProperty

		private static void CodeProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.ParametrageTVA.TypeOperationTVAView, string> e)
		{
			if (!string.IsNullOrEmpty(e.CurrentValue) && DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.Parametrages.ParametrageTVAForm.ModificationCodeTypeOperationTVAConfirmMessage"), System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.No)
			{
				e.CancelValue = true;
			}
		}
		#endregion
	}	
}
