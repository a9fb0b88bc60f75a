using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA
{
    public partial class TypeOperationTVAView : EntityViewBase<TypeOperationTVA>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string> CodeProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string>(nameof(Code));
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string> CodeNatureOperationTVAProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string>(nameof(CodeNatureOperationTVA));
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string> CodeTerritoireTVAProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string>(nameof(CodeTerritoireTVA));
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.DateTime?> DateDebutValiditeProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.DateTime?>(nameof(DateDebutValidite));
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.DateTime?> DateFinValiditeProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.DateTime?>(nameof(DateFinValidite));
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?> EstEnvoyeProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?>(nameof(EstEnvoye));
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?> EstExcluDeclarationProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?>(nameof(EstExcluDeclaration));
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?> EstTVA0Property = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?>(nameof(EstTVA0));
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?> EstTvaAutoLiquidationProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?>(nameof(EstTvaAutoLiquidation));
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string> LibelleProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string>(nameof(Libelle));
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?> NecessiteCodeAutoLiquidationProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?>(nameof(NecessiteCodeAutoLiquidation));
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, int?> NumeroOrdreNatureOperationProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, int?>(nameof(NumeroOrdreNatureOperation));
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, int?> NumeroOrdreTerritoireProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, int?>(nameof(NumeroOrdreTerritoire));

        /// <summary>
        /// The code of Lanlavik.Compta.ComptaGenerale.TypeOperationTVA
        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get { return GetValue<string>(CodeProperty); }
            set { SetValue<string>(CodeProperty, value); }
        }

        /// <summary>
        /// The codeNatureOperationTVA of Lanlavik.Compta.ComptaGenerale.TypeOperationTVA
        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeNatureOperationTVA
        {
            get { return GetValue<string>(CodeNatureOperationTVAProperty); }
            set { SetValue<string>(CodeNatureOperationTVAProperty, value); }
        }

        /// <summary>
        /// The codeTerritoireTVA of Lanlavik.Compta.ComptaGenerale.TypeOperationTVA
        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeTerritoireTVA
        {
            get { return GetValue<string>(CodeTerritoireTVAProperty); }
            set { SetValue<string>(CodeTerritoireTVAProperty, value); }
        }

        /// <summary>
        /// The dateDebutValidite of Lanlavik.Compta.ComptaGenerale.TypeOperationTVA
        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.DateTime? DateDebutValidite
        {
            get { return GetValue<System.DateTime?>(DateDebutValiditeProperty); }
            set { SetValue<System.DateTime?>(DateDebutValiditeProperty, value); }
        }

        /// <summary>
        /// The dateFinValidite of Lanlavik.Compta.ComptaGenerale.TypeOperationTVA
        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.DateTime? DateFinValidite
        {
            get { return GetValue<System.DateTime?>(DateFinValiditeProperty); }
            set { SetValue<System.DateTime?>(DateFinValiditeProperty, value); }
        }

        /// <summary>
        /// The estEnvoye of Lanlavik.Compta.ComptaGenerale.TypeOperationTVA
        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstEnvoye
        {
            get { return GetValue<bool?>(EstEnvoyeProperty); }
            set { SetValue<bool?>(EstEnvoyeProperty, value); }
        }

        /// <summary>
        /// The estExcluDeclaration of Lanlavik.Compta.ComptaGenerale.TypeOperationTVA
        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstExcluDeclaration
        {
            get { return GetValue<bool?>(EstExcluDeclarationProperty); }
            set { SetValue<bool?>(EstExcluDeclarationProperty, value); }
        }

        /// <summary>
        /// The estTVA0 of Lanlavik.Compta.ComptaGenerale.TypeOperationTVA
        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstTVA0
        {
            get { return GetValue<bool?>(EstTVA0Property); }
            set { SetValue<bool?>(EstTVA0Property, value); }
        }

        /// <summary>
        /// The estTvaAutoLiquidation of Lanlavik.Compta.ComptaGenerale.TypeOperationTVA
        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstTvaAutoLiquidation
        {
            get { return GetValue<bool?>(EstTvaAutoLiquidationProperty); }
            set { SetValue<bool?>(EstTvaAutoLiquidationProperty, value); }
        }

        /// <summary>
        /// The libelle of Lanlavik.Compta.ComptaGenerale.TypeOperationTVA
        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return GetValue<string>(LibelleProperty); }
            set { SetValue<string>(LibelleProperty, value); }
        }

        /// <summary>
        /// The necessiteCodeAutoLiquidation of Lanlavik.Compta.ComptaGenerale.TypeOperationTVA
        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? NecessiteCodeAutoLiquidation
        {
            get { return GetValue<bool?>(NecessiteCodeAutoLiquidationProperty); }
            set { SetValue<bool?>(NecessiteCodeAutoLiquidationProperty, value); }
        }

        /// <summary>
        /// The numeroOrdreNatureOperation of Lanlavik.Compta.ComptaGenerale.TypeOperationTVA
        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? NumeroOrdreNatureOperation
        {
            get { return GetValue<int?>(NumeroOrdreNatureOperationProperty); }
            set { SetValue<int?>(NumeroOrdreNatureOperationProperty, value); }
        }

        /// <summary>
        /// The numeroOrdreTerritoire of Lanlavik.Compta.ComptaGenerale.TypeOperationTVA
        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? NumeroOrdreTerritoire
        {
            get { return GetValue<int?>(NumeroOrdreTerritoireProperty); }
            set { SetValue<int?>(NumeroOrdreTerritoireProperty, value); }
        }
    }
}
