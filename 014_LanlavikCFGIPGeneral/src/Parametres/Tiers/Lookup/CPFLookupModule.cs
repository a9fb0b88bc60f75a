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
    /// View associée à l'entité <see cref="CPF"/>.
    /// </summary>
    public class CPFView : EntityViewBase<CPF>
    {
        #region View instance

        /// <summary>
        /// <see cref="EntityInstanceProperty{TEntity, TView}"/> permettant d'accéder à l'entité
        /// <see cref="CPF"/> liée à l'instance de <see cref="CPFView"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<CPF, CPFView> CPFViewInstance =
            new EntityInstanceProperty<CPF, CPFView>();

        #endregion

        #region Id

        /// <summary>
        /// <see cref="EntityValueProperty{TEntity, TView, TValue}"/> permettant d'accéder à la propriété
        /// <see cref="Id"/> liée à l'instance de <see cref="CPFView"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<CPF, CPFView, string> IdProperty =
            new EntityValueProperty<CPF, CPFView, string>("Id");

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
        /// <see cref="Libelle"/> liée à l'instance de <see cref="CPFView"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<CPF, CPFView, string> LibelleProperty =
            new EntityValueProperty<CPF, CPFView, string>("Libelle");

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
    /// Implémentation custom du module de saisie complémentaire de l'entité CPF
    /// </summary>
    public class CPFLookupModule : UICustomLookupModule<CPFLookupModule, CPF, CPFView, string, CPFParams, CPFParamsView>
    {
        #region Redéfinition des méthodes héritées

        /// <inheritdoc />
        protected override CPF KeyToEntity(string key)
        {
            if (String.IsNullOrEmpty(key)) return null;

            BusinessResult result;
            CPF cpf = InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription)
                .LireCPF(new CPF() { Id = key }, out result);

            if (result.HasViolations())
                return new CPF() { Id = key, Libelle = key };
            else
                return cpf;
        }

        /// <inheritdoc />
        protected override IEnumerable<CPF> LoadEntities()
        {
            BusinessResult result;

            IEnumerable<CPF> listeCPF = InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription)
                .LireListeCPF(out result);
            if (result.HasViolations()) ThrowBusinessResult(result);

            if (String.IsNullOrEmpty(Params.CodeNAF))
                return listeCPF.OrderBy(item => item.Id);

            // on vérifie que le code NAF passé est plus grand que 4 car au cas ou les codes NAF ne sont pas module adjoint
            // il faut prendre les 4 premiers caractères
            String codeNAF = String.Empty;
            if (Params.CodeNAF.Length >= 4)
                codeNAF = Params.CodeNAF.Substring(0, 4);
            else
                codeNAF = Params.CodeNAF;

            return listeCPF.Where(item => item.Id.StartsWith(codeNAF, StringComparison.OrdinalIgnoreCase)).OrderBy(item => item.Id);
        }

        /// <inheritdoc />
        protected override string ViewToText(CPFView view)
        {
            return view.Entity.Id;
        }

        /// <inheritdoc />
        protected override CPF UnknownValueToNewEntity(string text)
        {
            if (!String.IsNullOrEmpty(text))
            {
                CPF cpf = new CPF() { Id = text, Libelle = text };

                return cpf;
            }

            return null;
        }
        #endregion
    }

    /// <inheritdoc />
    public class CPFParamsView : EntityViewBase<CPFParams>
    {
        #region View instance

        /// <summary>
        /// <see cref="EntityInstanceProperty{TEntity, TView}"/> permettant d'accéder à l'entité
        /// <see cref="CPFParams"/> liée à l'instance de <see cref="CPFParamsView"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<CPFParams, CPFParamsView> CPFParamsViewInstance =
            new EntityInstanceProperty<CPFParams, CPFParamsView>();

        #endregion

        #region CodeNAF

        /// <summary>
        /// <see cref="EntityValueProperty{TEntity, TView, TValue}"/> permettant d'accéder à la propriété
        /// <see cref="CodeNAF"/> liée à l'instance de <see cref="CPFParamsView"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<CPFParams, CPFParamsView, string> CodeNAFProperty =
            new EntityValueProperty<CPFParams, CPFParamsView, string>("CodeNAF");

        /// <summary>
        /// Obtient ou définit la valeur de <see cref="CodeNAF"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string CodeNAF
        {
            get { return GetValue(CodeNAFProperty); }
            set { SetValue(CodeNAFProperty, value); }
        }

        #endregion
    }
}
