using System;
using System.CodeDom.Compiler;

using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA
{
    /// <summary>
    ///     View du TypeOperationTVA
    /// </summary>
    public class TypeOperationTVAView : EntityViewBase<TypeOperationTVA>
    {
        #region Constantes

        #region Membres

        /// <summary>
        ///     PropertyDescription de l'instance (EntityInstance)
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<TypeOperationTVA, TypeOperationTVAView> TypeOperationTVAViewInstance =
            new EntityInstanceProperty<TypeOperationTVA, TypeOperationTVAView>();

        /// <summary>
        ///     PropertyDescription de la propriete Code
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string> CodeProperty =
            new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string>("Code");

        /// <summary>
        ///     PropertyDescription de la propriete CodeNatureOperationTVA
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string> CodeNatureOperationTVAProperty =
            new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string>("CodeNatureOperationTVA");

        /// <summary>
        ///     PropertyDescription de la propriete CodeTerritoireTVA
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string> CodeTerritoireTVAProperty =
            new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string>("CodeTerritoireTVA");

        /// <summary>
        ///     PropertyDescription de la propriete DateDebutValidite
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, DateTime?> DateDebutValiditeProperty =
            new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, DateTime?>("DateDebutValidite");

        /// <summary>
        ///     PropertyDescription de la propriete DateFinValidite
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, DateTime?> DateFinValiditeProperty =
            new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, DateTime?>("DateFinValidite");

        /// <summary>
        ///     PropertyDescription de la propriete EstEnvoye
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?> EstEnvoyeProperty =
            new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?>("EstEnvoye");

        /// <summary>
        ///     PropertyDescription de la propriete EstExcluDeclaration
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?> EstExcluDeclarationProperty =
            new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?>("EstExcluDeclaration");

        /// <summary>
        ///     PropertyDescription de la propriete EstTVA0
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?> EstTVA0Property =
            new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?>("EstTVA0");

        /// <summary>
        ///     PropertyDescription de la propriete EstTvaAutoLiquidation
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?> EstTvaAutoLiquidationProperty =
            new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?>("EstTvaAutoLiquidation");

        /// <summary>
        ///     PropertyDescription de la propriete Libelle
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string> LibelleProperty =
            new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string>("Libelle");

        /// <summary>
        ///     PropertyDescription de la propriete NecessiteCodeAutoLiquidation
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?> NecessiteCodeAutoLiquidationProperty =
            new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, bool?>("NecessiteCodeAutoLiquidation");

        /// <summary>
        ///     PropertyDescription de la propriete NumeroOrdreNatureOperation
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, Int32?> NumeroOrdreNatureOperationProperty =
            new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, Int32?>("NumeroOrdreNatureOperation");

        /// <summary>
        ///     PropertyDescription de la propriete NumeroOrdreTerritoire
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, Int32?> NumeroOrdreTerritoireProperty =
            new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, Int32?>("NumeroOrdreTerritoire");

        #endregion

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur de type View
        /// </summary>
        public TypeOperationTVAView()
        {
        }

        #endregion

        #region Proprietes

        /// <summary>
        ///     Get - Set la propriete Code de type System.String
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
				return GetValue(CodeProperty);
			}
			set
			{
				SetValue(CodeProperty, value);
			}
        }

        /// <summary>
        ///     Get - Set la propriete CodeNatureOperationTVA de type System.String
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeNatureOperationTVA
        {
            get
            {
				return GetValue(CodeNatureOperationTVAProperty);
			}
			set
			{
				SetValue(CodeNatureOperationTVAProperty, value);
			}
        }

        /// <summary>
        ///     Get - Set la propriete CodeTerritoireTVA de type System.String
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeTerritoireTVA
        {
            get
            {
				return GetValue(CodeTerritoireTVAProperty);
			}
			set
			{
				SetValue(CodeTerritoireTVAProperty, value);
			}
        }

        /// <summary>
        ///     Get - Set la propriete DateDebutValidite de type System.Nullable`1[[System.DateTime, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<DateTime> DateDebutValidite
        {
            get
            {
				return GetValue(DateDebutValiditeProperty);
			}
			set
			{
				SetValue(DateDebutValiditeProperty, value);
			}
        }

        /// <summary>
        ///     Get - Set la propriete DateFinValidite de type System.Nullable`1[[System.DateTime, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<DateTime> DateFinValidite
        {
            get
            {
				return GetValue(DateFinValiditeProperty);
			}
			set
			{
				SetValue(DateFinValiditeProperty, value);
			}
        }

        /// <summary>
        ///     Get - Set la propriete EstEnvoye de type System.Nullable`1[[System.Boolean, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Boolean> EstEnvoye
        {
            get
            {
				return GetValue(EstEnvoyeProperty);
			}
			set
			{
				SetValue(EstEnvoyeProperty, value);
			}
        }

        /// <summary>
        ///     Get - Set la propriete EstExcluDeclaration de type System.Nullable`1[[System.Boolean, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Boolean> EstExcluDeclaration
        {
            get
            {
				return GetValue(EstExcluDeclarationProperty);
			}
			set
			{
				SetValue(EstExcluDeclarationProperty, value);
			}
        }

        /// <summary>
        ///     Get - Set la propriete EstTVA0 de type System.Nullable`1[[System.Boolean, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Boolean> EstTVA0
        {
            get
            {
				return GetValue(EstTVA0Property);
			}
			set
			{
				SetValue(EstTVA0Property, value);
			}
        }

        /// <summary>
        ///     Get - Set la propriete EstTvaAutoLiquidation de type System.Nullable`1[[System.Boolean, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Boolean> EstTvaAutoLiquidation
        {
            get
            {
				return GetValue(EstTvaAutoLiquidationProperty);
			}
			set
			{
				SetValue(EstTvaAutoLiquidationProperty, value);
			}
        }

        /// <summary>
        ///     Get - Set la propriete Libelle de type System.String
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
				return GetValue(LibelleProperty);
			}
			set
			{
				SetValue(LibelleProperty, value);
			}
        }

        /// <summary>
        ///     Get - Set la propriete NecessiteCodeAutoLiquidation de type System.Nullable`1[[System.Boolean, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Boolean> NecessiteCodeAutoLiquidation
        {
            get
            {
				return GetValue(NecessiteCodeAutoLiquidationProperty);
			}
			set
			{
				SetValue(NecessiteCodeAutoLiquidationProperty, value);
			}
        }

        /// <summary>
        ///     Get - Set la propriete NumeroOrdreNatureOperation de type System.Nullable`1[[System.Int32, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Int32> NumeroOrdreNatureOperation
        {
            get
            {
				return GetValue(NumeroOrdreNatureOperationProperty);
			}
			set
			{
				SetValue(NumeroOrdreNatureOperationProperty, value);
			}
        }

        /// <summary>
        ///     Get - Set la propriete NumeroOrdreTerritoire de type System.Nullable`1[[System.Int32, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Int32> NumeroOrdreTerritoire
        {
            get
            {
				return GetValue(NumeroOrdreTerritoireProperty);
			}
			set
			{
				SetValue(NumeroOrdreTerritoireProperty, value);
			}
        }

        #endregion
    }
}
