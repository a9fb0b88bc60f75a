namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.Views
{
	using System;
	using System.CodeDom.Compiler;
	using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;

	public class TypeOperationTVAView : EntityViewBase<TypeOperationTVA>
    {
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
        }

        public TypeOperationTVAView()
        {
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get { return base.GetValue<string>(CodeProperty); }
            set { base.SetValue<string>(CodeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeNatureOperationTVA
        {
            get { return base.GetValue<string>(CodeNatureOperationTVAProperty); }
            set { base.SetValue<string>(CodeNatureOperationTVAProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeTerritoireTVA
        {
            get { return base.GetValue<string>(CodeTerritoireTVAProperty); }
            set { base.SetValue<string>(CodeTerritoireTVAProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateDebutValidite
        {
            get { return base.GetValue<DateTime?>(DateDebutValiditeProperty); }
            set { base.SetValue<DateTime?>(DateDebutValiditeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateFinValidite
        {
            get { return base.GetValue<DateTime?>(DateFinValiditeProperty); }
            set { base.SetValue<DateTime?>(DateFinValiditeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstEnvoye
        {
            get { return base.GetValue<bool?>(EstEnvoyeProperty); }
            set { base.SetValue<bool?>(EstEnvoyeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstExcluDeclaration
        {
            get { return base.GetValue<bool?>(EstExcluDeclarationProperty); }
            set { base.SetValue<bool?>(EstExcluDeclarationProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstTVA0
        {
            get { return base.GetValue<bool?>(EstTVA0Property); }
            set { base.SetValue<bool?>(EstTVA0Property, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstTvaAutoLiquidation
        {
            get { return base.GetValue<bool?>(EstTvaAutoLiquidationProperty); }
            set { base.SetValue<bool?>(EstTvaAutoLiquidationProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return base.GetValue<string>(LibelleProperty); }
            set { base.SetValue<string>(LibelleProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? NecessiteCodeAutoLiquidation
        {
            get { return base.GetValue<bool?>(NecessiteCodeAutoLiquidationProperty); }
            set { base.SetValue<bool?>(NecessiteCodeAutoLiquidationProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? NumeroOrdreNatureOperation
        {
            get { return base.GetValue<int?>(NumeroOrdreNatureOperationProperty); }
            set { base.SetValue<int?>(NumeroOrdreNatureOperationProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? NumeroOrdreTerritoire
        {
            get { return base.GetValue<int?>(NumeroOrdreTerritoireProperty); }
            set { base.SetValue<int?>(NumeroOrdreTerritoireProperty, value); }
        }
    }
}
