using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.CFGIP.Common;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrage
{
    /// <summary>
    /// Classe de description de la vue de l'entité DiffusionPerimetre
    /// </summary>
    public class DiffusionPerimetreView : EntityViewBase<DiffusionPerimetre>
    {
        #region Description

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DiffusionPerimetre, DiffusionPerimetreView> DiffusionPerimetreViewInstance = new EntityInstanceProperty<DiffusionPerimetre, DiffusionPerimetreView>();

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DiffusionPerimetre, DiffusionPerimetreView, System.Guid> IdProperty = new EntityValueProperty<DiffusionPerimetre, DiffusionPerimetreView, System.Guid>("Id");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DiffusionPerimetre, DiffusionPerimetreView, System.Nullable<int>> DomaineIdProperty = new EntityValueProperty<DiffusionPerimetre, DiffusionPerimetreView, System.Nullable<int>>("DomaineId");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DiffusionPerimetre, DiffusionPerimetreView, System.Nullable<System.Guid>> DossierIdProperty = new EntityValueProperty<DiffusionPerimetre, DiffusionPerimetreView, System.Nullable<System.Guid>>("DossierId");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DiffusionPerimetre, DiffusionPerimetreView, string> LibelleProperty = new EntityValueProperty<DiffusionPerimetre, DiffusionPerimetreView, string>("Libelle");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DiffusionPerimetre, DiffusionPerimetreView, string> SuffixeProperty = new EntityValueProperty<DiffusionPerimetre, DiffusionPerimetreView, string>("Suffixe");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DiffusionPerimetre, DiffusionPerimetreView, TypePerimetre> TypePerimetreProperty = new EntityValueProperty<DiffusionPerimetre, DiffusionPerimetreView, TypePerimetre>("TypePerimetre");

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
        public string Suffixe
        {
            get { return base.GetValue<string>(SuffixeProperty); }
            set { base.SetValue<string>(SuffixeProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypePerimetre TypePerimetre
        {
            get { return base.GetValue<TypePerimetre>(TypePerimetreProperty); }
            set { base.SetValue<TypePerimetre>(TypePerimetreProperty, value); }
        }

        #endregion
    }
}
