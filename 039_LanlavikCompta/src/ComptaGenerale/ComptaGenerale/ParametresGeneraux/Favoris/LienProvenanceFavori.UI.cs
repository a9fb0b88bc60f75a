using System;
using Lanlavik.Windows.Data.PropertyDescription;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris
{
    public class LienProvenanceFavoriView : Lanlavik.Windows.Data.EntityViewBase<LienProvenanceFavori>
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<LienProvenanceFavori, LienProvenanceFavoriView> LienProvenanceFavoriViewInstance;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LienProvenanceFavori, LienProvenanceFavoriView, System.Nullable<System.Guid>> LienFortIdProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LienProvenanceFavori, LienProvenanceFavoriView, System.Nullable<System.Guid>> PerimetreIdProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LienProvenanceFavori, LienProvenanceFavoriView, string> CodeProperty;
        static LienProvenanceFavoriView()
        {
            LienProvenanceFavoriViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<LienProvenanceFavori, LienProvenanceFavoriView>();
            LienFortIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LienProvenanceFavori, LienProvenanceFavoriView, System.Nullable<System.Guid>>("LienFortId");
            PerimetreIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LienProvenanceFavori, LienProvenanceFavoriView, System.Nullable<System.Guid>>("PerimetreId");
            CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LienProvenanceFavori, LienProvenanceFavoriView, string>("Code");
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> LienFortId
        {
            get
            {
                return this.GetValue<System.Nullable<System.Guid>>(LienFortIdProperty);
            }
            set
            {
                this.SetValue<System.Nullable<System.Guid>>(LienFortIdProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> PerimetreId
        {
            get
            {
                return this.GetValue<System.Nullable<System.Guid>>(PerimetreIdProperty);
            }
            set
            {
                this.SetValue<System.Nullable<System.Guid>>(PerimetreIdProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                return this.GetValue<string>(CodeProperty);
            }
            set
            {
                this.SetValue<string>(CodeProperty, value);
            }
        }
    }
}
