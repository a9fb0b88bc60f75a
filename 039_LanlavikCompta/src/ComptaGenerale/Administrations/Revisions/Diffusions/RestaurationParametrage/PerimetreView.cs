using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.CFGIP.Common;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrage
{
    /// <summary>
    /// Classe de description de la vue de l'entité Perimetre
    /// </summary>
    public class PerimetreView : EntityViewBase<Perimetre>
    {
        #region Description

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Perimetre, PerimetreView> PerimetreViewInstance = new EntityInstanceProperty<Perimetre, PerimetreView>();

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Perimetre, PerimetreView, System.Guid> IdProperty = new EntityValueProperty<Perimetre, PerimetreView, System.Guid>("Id");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Perimetre, PerimetreView, System.Nullable<int>> DomaineIdProperty = new EntityValueProperty<Perimetre, PerimetreView, System.Nullable<int>>("DomaineId");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Perimetre, PerimetreView, System.Nullable<System.Guid>> DossierIdProperty = new EntityValueProperty<Perimetre, PerimetreView, System.Nullable<System.Guid>>("DossierId");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Perimetre, PerimetreView, string> LibelleProperty = new EntityValueProperty<Perimetre, PerimetreView, string>("Libelle");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Perimetre, PerimetreView, TypePerimetre> TypePerimetreIdProperty = new EntityValueProperty<Perimetre, PerimetreView, TypePerimetre>("TypePerimetreId");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Perimetre, PerimetreView, string> SuffixeProperty = new EntityValueProperty<Perimetre, PerimetreView, string>("Suffixe");

        #endregion
        #region Propriétés

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get { return base.GetValue<System.Guid>(IdProperty); }
            set { base.SetValue<System.Guid>(IdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> DomaineId
        {
            get { return base.GetValue<System.Nullable<int>>(DomaineIdProperty); }
            set { base.SetValue<System.Nullable<int>>(DomaineIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> DossierId
        {
            get { return base.GetValue<System.Nullable<System.Guid>>(DossierIdProperty); }
            set { base.SetValue<System.Nullable<System.Guid>>(DossierIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return base.GetValue<string>(LibelleProperty); }
            set { base.SetValue<string>(LibelleProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypePerimetre TypePerimetreId
        {
            get { return base.GetValue<TypePerimetre>(TypePerimetreIdProperty); }
            set { base.SetValue<TypePerimetre>(TypePerimetreIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Suffixe
        {
            get { return base.GetValue<string>(SuffixeProperty); }
            set { base.SetValue<string>(SuffixeProperty, value); }
        }

        #endregion
    }
}
