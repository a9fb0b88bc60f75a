using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA
{ 
	public class TypeOperationTVAView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA>
	{
		public TypeOperationTVAView() : base ()
		{
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView> TypeOperationTVAViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView>();
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, string> CodeProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, string>("Code");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, string> CodeNatureOperationTVAProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, string>("CodeNatureOperationTVA");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, string> CodeTerritoireTVAProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, string>("CodeTerritoireTVA");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, System.Nullable<System.DateTime>> DateDebutValiditeProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, System.Nullable<System.DateTime>>("DateDebutValidite");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, System.Nullable<System.DateTime>> DateFinValiditeProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, System.Nullable<System.DateTime>>("DateFinValidite");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, System.Nullable<bool>> EstEnvoyeProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, System.Nullable<bool>>("EstEnvoye");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, System.Nullable<bool>> EstExcluDeclarationProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, System.Nullable<bool>>("EstExcluDeclaration");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, System.Nullable<bool>> EstTVA0Property = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, System.Nullable<bool>>("EstTVA0");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, System.Nullable<bool>> EstTvaAutoLiquidationProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, System.Nullable<bool>>("EstTvaAutoLiquidation");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, string> LibelleProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, string>("Libelle");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, System.Nullable<bool>> NecessiteCodeAutoLiquidationProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, System.Nullable<bool>>("NecessiteCodeAutoLiquidation");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, System.Nullable<int>> NumeroOrdreNatureOperationProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, System.Nullable<int>>("NumeroOrdreNatureOperation");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, System.Nullable<int>> NumeroOrdreTerritoireProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, System.Nullable<int>>("NumeroOrdreTerritoire");

		#region Properties
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Code
		{
			get
			{
				return base.GetValue<string>(CodeProperty);
			}
			set
			{
				base.SetValue<string>(CodeProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeNatureOperationTVA
		{
			get
			{
				return base.GetValue<string>(CodeNatureOperationTVAProperty);
			}
			set
			{
				base.SetValue<string>(CodeNatureOperationTVAProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeTerritoireTVA
		{
			get
			{
				return base.GetValue<string>(CodeTerritoireTVAProperty);
			}
			set
			{
				base.SetValue<string>(CodeTerritoireTVAProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateDebutValidite
		{
			get
			{
				return base.GetValue<System.Nullable<System.DateTime>>(DateDebutValiditeProperty);
			}
			set
			{
				base.SetValue<System.Nullable<System.DateTime>>(DateDebutValiditeProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateFinValidite
		{
			get
			{
				return base.GetValue<System.Nullable<System.DateTime>>(DateFinValiditeProperty);
			}
			set
			{
				base.SetValue<System.Nullable<System.DateTime>>(DateFinValiditeProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstEnvoye
		{
			get
			{
				return base.GetValue<System.Nullable<bool>>(EstEnvoyeProperty);
			}
			set
			{
				base.SetValue<System.Nullable<bool>>(EstEnvoyeProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstExcluDeclaration
		{
			get
			{
				return base.GetValue<System.Nullable<bool>>(EstExcluDeclarationProperty);
			}
			set
			{
				base.SetValue<System.Nullable<bool>>(EstExcluDeclarationProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstTVA0
		{
			get
			{
				return base.GetValue<System.Nullable<bool>>(EstTVA0Property);
			}
			set
			{
				base.SetValue<System.Nullable<bool>>(EstTVA0Property, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstTvaAutoLiquidation
		{
			get
			{
				return base.GetValue<System.Nullable<bool>>(EstTvaAutoLiquidationProperty);
			}
			set
			{
				base.SetValue<System.Nullable<bool>>(EstTvaAutoLiquidationProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get
			{
				return base.GetValue<string>(LibelleProperty);
			}
			set
			{
				base.SetValue<string>(LibelleProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> NecessiteCodeAutoLiquidation
		{
			get
			{
				return base.GetValue<System.Nullable<bool>>(NecessiteCodeAutoLiquidationProperty);
			}
			set
			{
				base.SetValue<System.Nullable<bool>>(NecessiteCodeAutoLiquidationProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<int> NumeroOrdreNatureOperation
		{
			get
			{
				return base.GetValue<System.Nullable<int>>(NumeroOrdreNatureOperationProperty);
			}
			set
			{
				base.SetValue<System.Nullable<int>>(NumeroOrdreNatureOperationProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<int> NumeroOrdreTerritoire
		{
			get
			{
				return base.GetValue<System.Nullable<int>>(NumeroOrdreTerritoireProperty);
			}
			set
			{
				base.SetValue<System.Nullable<int>>(NumeroOrdreTerritoireProperty, value);
			}
		}
		#endregion
	}
}
