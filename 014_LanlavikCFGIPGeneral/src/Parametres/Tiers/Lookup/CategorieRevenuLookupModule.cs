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
    /// View associée à l'entité <see cref="CategorieRevenu"/>.
    /// </summary>
    public class CategorieRevenuView : EntityViewBase<CategorieRevenu>
    {
        #region View instance

        /// <summary>
        /// <see cref="EntityInstanceProperty{TEntity, TView}"/> permettant d'accéder à l'entité
        /// <see cref="CategorieRevenu"/> liée à l'instance de <see cref="CategorieRevenuView"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<CategorieRevenu, CategorieRevenuView> CategorieRevenuViewInstance =
            new EntityInstanceProperty<CategorieRevenu, CategorieRevenuView>();

        #endregion

        #region Id

        /// <summary>
        /// <see cref="EntityValueProperty{TEntity, TView, TValue}"/> permettant d'accéder à la propriété
        /// <see cref="Id"/> liée à l'instance de <see cref="CategorieRevenuView"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<CategorieRevenu, CategorieRevenuView, string> IdProperty =
            new EntityValueProperty<CategorieRevenu, CategorieRevenuView, string>("Id");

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
        /// <see cref="Libelle"/> liée à l'instance de <see cref="CategorieRevenuView"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<CategorieRevenu, CategorieRevenuView, string> LibelleProperty =
            new EntityValueProperty<CategorieRevenu, CategorieRevenuView, string>("Libelle");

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
    /// Implémentation custom du module de saisie complémentaire de l'entité CategorieRevenu
    /// </summary>
    public class CategorieRevenuLookupModule : UICustomLookupModule<CategorieRevenuLookupModule, CategorieRevenu, CategorieRevenuView, string, LookupParamsEmpty>
    {
        #region Redéfinition des méthodes héritées

        /// <inheritdoc />
        protected override CategorieRevenu KeyToEntity(string key)
        {
            if (!String.IsNullOrEmpty(key))
            {
                BusinessResult result;
                CategorieRevenu categoriesRevenu = InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription)
                    .LireCaterogieRevenu(new CategorieRevenu() { Id = key }, out result);

                if (result.HasViolations())
                    return new CategorieRevenu() { Id = key, Libelle = key };
                else
                    return categoriesRevenu;
            }

            return null;
        }

        /// <inheritdoc />
        protected override IEnumerable<CategorieRevenu> LoadEntities()
        {
            BusinessResult result;
            IEnumerable<CategorieRevenu> listeCategoriesRevenu = InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription)
                .LireListeCategoriesRevenu(out result);

            ThrowBusinessResult(result);

            if (result.IsSuccess)
                return listeCategoriesRevenu.OrderBy(item => item.Id);
            else
                return null;
        }

        /// <inheritdoc />
        protected override string ViewToText(CategorieRevenuView view)
        {
            return view.Id;
        }

        #endregion
    }
}
