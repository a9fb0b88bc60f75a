using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.CFGIP.Common;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrage
{
    /// <summary>
    /// Classe de description de la vue de l'entité DroitPerimetre
    /// </summary>
    public class DroitPerimetreView : EntityViewBase<DroitPerimetre>
    {
        #region Description

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DroitPerimetre, DroitPerimetreView> DroitPerimetreViewInstance = new EntityInstanceProperty<DroitPerimetre, DroitPerimetreView>();

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DroitPerimetre, DroitPerimetreView, System.Guid> PrestatairePerimetreIdProperty = new EntityValueProperty<DroitPerimetre, DroitPerimetreView, System.Guid>("PrestatairePerimetreId");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DroitPerimetre, DroitPerimetreView, System.Guid> ParametragePerimetreIdProperty = new EntityValueProperty<DroitPerimetre, DroitPerimetreView, System.Guid>("ParametragePerimetreId");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DroitPerimetre, DroitPerimetreView, System.Nullable<bool>> PossedeDroitClientEquipeProperty = new EntityValueProperty<DroitPerimetre, DroitPerimetreView, System.Nullable<bool>>("PossedeDroitClientEquipe");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DroitPerimetre, DroitPerimetreView, string> VersionMaxiProperty = new EntityValueProperty<DroitPerimetre, DroitPerimetreView, string>("VersionMaxi");

        #endregion
        #region Propriétés

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PrestatairePerimetreId
        {
            get { return base.GetValue<System.Guid>(PrestatairePerimetreIdProperty); }
            set { base.SetValue<System.Guid>(PrestatairePerimetreIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ParametragePerimetreId
        {
            get { return base.GetValue<System.Guid>(ParametragePerimetreIdProperty); }
            set { base.SetValue<System.Guid>(ParametragePerimetreIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> PossedeDroitClientEquipe
        {
            get { return base.GetValue<System.Nullable<bool>>(PossedeDroitClientEquipeProperty); }
            set { base.SetValue<System.Nullable<bool>>(PossedeDroitClientEquipeProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string VersionMaxi
        {
            get { return base.GetValue<string>(VersionMaxiProperty); }
            set { base.SetValue<string>(VersionMaxiProperty, value); }
        }

        #endregion
    }
}
