using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Data;
using System.Xml.Serialization;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.ComponentModel;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
    /// <summary>
    /// View associée à l'entité <see cref="RegimeFiscal"/>.
    /// </summary>
    public class RegimeFiscalView : EntityViewBase<RegimeFiscal>
    {
        #region View instance

        /// <summary>
        /// <see cref="EntityInstanceProperty{TEntity, TView}"/> permettant d'accéder à l'entité
        /// <see cref="RegimeFiscal"/> liée à l'instance de <see cref="RegimeFiscalView"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<RegimeFiscal, RegimeFiscalView> RegimeFiscalViewInstance =
            new EntityInstanceProperty<RegimeFiscal, RegimeFiscalView>();

        #endregion
        #region Id

        /// <summary>
        /// <see cref="EntityValueProperty{TEntity, TView, TValue}"/> permettant d'accéder à la propriété
        /// <see cref="Id"/> liée à l'instance de <see cref="RegimeFiscalView"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<RegimeFiscal, RegimeFiscalView, System.Nullable<short>> IdProperty =
            new EntityValueProperty<RegimeFiscal, RegimeFiscalView, System.Nullable<short>>("Id");

        /// <summary>
        /// Obtient ou définit la valeur de <see cref="Id"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public short? Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        #endregion

        #region Libelle

        /// <summary>
        /// <see cref="EntityValueProperty{TEntity, TView, TValue}"/> permettant d'accéder à la propriété
        /// <see cref="Libelle"/> liée à l'instance de <see cref="RegimeFiscalView"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<RegimeFiscal, RegimeFiscalView, string> LibelleProperty =
            new EntityValueProperty<RegimeFiscal, RegimeFiscalView, string>("Libelle");

        /// <summary>
        /// Obtient ou définit la valeur de <see cref="Libelle"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Libelle
        {
            get { return GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }

        #endregion
        #region Code

        /// <summary>
        /// <see cref="EntityValueProperty{TEntity, TView, TValue}"/> permettant d'accéder à la propriété
        /// <see cref="Code"/> liée à l'instance de <see cref="RegimeFiscalView"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<RegimeFiscal, RegimeFiscalView, string> CodeProperty =
            new EntityValueProperty<RegimeFiscal, RegimeFiscalView, string>("Code");

        /// <summary>
        /// Obtient ou définit la valeur de <see cref="Code"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Code
        {
            get { return GetValue(CodeProperty); }
            set { SetValue(CodeProperty, value); }
        }

        #endregion
    }

    /// <summary>
    /// Implémentation custom du module de saisie complémentaire de l'entité RegimeFiscal
    /// </summary>
    public class RegimeFiscalLookupModule : UICustomLookupModule<RegimeFiscalLookupModule, RegimeFiscal, RegimeFiscalView, short, LookupParamsEmpty>
    {
        #region Redéfinition des méthodes héritées

        /// <inheritdoc />
        protected override RegimeFiscal KeyToEntity(short key)
        {
            BusinessResult result;
            RegimeFiscal regimeFiscal = InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription)
                .LireRegimeFiscal(new RegimeFiscal() { Id = key }, out result);

            if (result.HasViolations())
                return new RegimeFiscal() { Id = key, Libelle = key.ToString(System.Globalization.CultureInfo.CurrentCulture) };
            else
                return regimeFiscal;
        }

        /// <inheritdoc />
        protected override IEnumerable<RegimeFiscal> LoadEntities()
        {
            BusinessResult result;
            IEnumerable<RegimeFiscal> listeRegimeFiscal = InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription)
                .LireListeRegimeFiscal(out result);

            if (CheckBusinessResult(result))
                return listeRegimeFiscal.OrderBy(item => item.Id);

            return null;
        }

        /// <inheritdoc />
        protected override string ViewToText(RegimeFiscalView view)
        {
            return view.Libelle;
        }
        #endregion
    }
}
