using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrage
{
    /// <summary>
    /// Classe de description de la vue de l'entité DomaineAutoriseParametrage
    /// </summary>
    public class DomaineAutoriseParametrageView : EntityViewBase<DomaineAutoriseParametrage>
    {
        #region Description

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView> DomaineAutoriseParametrageViewInstance = new EntityInstanceProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView>();

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<int>> DomaineAutoriseIdProperty = new EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<int>>("DomaineAutoriseId");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<int>> DomaineIdProperty = new EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<int>>("DomaineId");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<bool>> EstDossierEtalonProperty = new EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<bool>>("EstDossierEtalon");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<bool>> EstIsareviseProperty = new EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<bool>>("EstIsarevise");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, string> LibelleProperty = new EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, string>("Libelle");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<bool>> EstFormeEtatProperty = new EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<bool>>("EstFormeEtat");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<bool>> EstParamDiversProperty = new EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<bool>>("EstParamDivers");

        #endregion
        #region Propriétés

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> DomaineAutoriseId
        {
            get { return base.GetValue<System.Nullable<int>>(DomaineAutoriseIdProperty); }
            set { base.SetValue<System.Nullable<int>>(DomaineAutoriseIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> DomaineId
        {
            get { return base.GetValue<System.Nullable<int>>(DomaineIdProperty); }
            set { base.SetValue<System.Nullable<int>>(DomaineIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstDossierEtalon
        {
            get { return base.GetValue<System.Nullable<bool>>(EstDossierEtalonProperty); }
            set { base.SetValue<System.Nullable<bool>>(EstDossierEtalonProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstIsarevise
        {
            get { return base.GetValue<System.Nullable<bool>>(EstIsareviseProperty); }
            set { base.SetValue<System.Nullable<bool>>(EstIsareviseProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return base.GetValue<string>(LibelleProperty); }
            set { base.SetValue<string>(LibelleProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstFormeEtat
        {
            get { return base.GetValue<System.Nullable<bool>>(EstFormeEtatProperty); }
            set { base.SetValue<System.Nullable<bool>>(EstFormeEtatProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstParamDivers
        {
            get { return base.GetValue<System.Nullable<bool>>(EstParamDiversProperty); }
            set { base.SetValue<System.Nullable<bool>>(EstParamDiversProperty, value); }
        }

        #endregion
    }
}
