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
    /// View associée à l'entité <see cref="APE2"/>.
    /// </summary>
    public class APE2View : EntityViewBase<APE2>
    {
        #region View instance

        /// <summary>
        /// <see cref="EntityInstanceProperty{TEntity, TView}"/> permettant d'accéder à l'entité
        /// <see cref="APE2"/> liée à l'instance de <see cref="APE2View"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<APE2, APE2View> APE2ViewInstance =
            new EntityInstanceProperty<APE2, APE2View>();

        #endregion

        #region Id

        /// <summary>
        /// <see cref="EntityValueProperty{TEntity, TView, TValue}"/> permettant d'accéder à la propriété
        /// <see cref="Id"/> liée à l'instance de <see cref="APE2View"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<APE2, APE2View, string> IdProperty =
            new EntityValueProperty<APE2, APE2View, string>("Id");

        /// <summary>
        /// Obtient ou définit la valeur de <see cref="Id"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        #endregion

        #region Libelle

        /// <summary>
        /// <see cref="EntityValueProperty{TEntity, TView, TValue}"/> permettant d'accéder à la propriété
        /// <see cref="Libelle"/> liée à l'instance de <see cref="APE2View"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<APE2, APE2View, string> LibelleProperty =
            new EntityValueProperty<APE2, APE2View, string>("Libelle");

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
    }

    /// <summary>
    /// Implémentation custom du module de saisie complémentaire de l'entité APE2
    /// </summary>
    public class APE2LookupModule : UICustomLookupModule<APE2LookupModule, APE2, APE2View, string, LookupParamsEmpty>
    {
        #region Redéfinition des méthodes héritées

        /// <inheritdoc />
        protected override APE2 KeyToEntity(string key)
        {
            if (!String.IsNullOrEmpty(key))
            {
                BusinessResult result;
                APE2 codeApe = InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription)
                    .LireAPE2(new APE2() { Id = key }, out result);

                if (result.HasViolations())
                    return new APE2() { Id = key, Libelle = key };
                else
                    return codeApe;
            }

            return null;
        }

        /// <inheritdoc />
        protected override IEnumerable<APE2> LoadEntities()
        {
            BusinessResult result;
            IEnumerable<APE2> listeCodesApe = InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription)
                .LireListeAPE2(out result);

            ThrowBusinessResult(result);

            if (result.IsSuccess)
                return listeCodesApe.OrderBy(item => item.Id);
            else
                return null;
        }

        /// <inheritdoc />
        protected override string ViewToText(APE2View view)
        {
            return view.Id;
        }

        /// <inheritdoc />
        protected override APE2 UnknownValueToNewEntity(string text)
        {
            if (!String.IsNullOrEmpty(text))
                return new APE2() { Id = text, Libelle = text };

            return null;
        }
        #endregion
    }
}
