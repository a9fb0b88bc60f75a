using System.CodeDom.Compiler;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationForme {
    public class VersionFormeView: GeVersionBaseView<VersionForme> {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityInstanceProperty<VersionForme, VersionFormeView> VersionFormeViewInstance = new EntityInstanceProperty<VersionForme, VersionFormeView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<VersionForme, VersionFormeView, bool?> AccepteHautDocumentProperty = new EntityValueProperty<VersionForme, VersionFormeView, bool?>("AccepteHautDocument");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<VersionForme, VersionFormeView, bool?> AccepteBasDocumentProperty = new EntityValueProperty<VersionForme, VersionFormeView, bool?>("AccepteBasDocument");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<VersionForme, VersionFormeView, bool?> EstSommaireProperty = new EntityValueProperty<VersionForme, VersionFormeView, bool?>("EstSommaire");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<VersionForme, VersionFormeView, string> Image1Property = new EntityValueProperty<VersionForme, VersionFormeView, string>("Image1");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<VersionForme, VersionFormeView, string> Image2Property = new EntityValueProperty<VersionForme, VersionFormeView, string>("Image2");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<VersionForme, VersionFormeView, LangueApplication?> LangueIdProperty = new EntityValueProperty<VersionForme, VersionFormeView, LangueApplication?>("LangueId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityListPrimitiveProperty<VersionForme, VersionFormeView, string> DroitModuleProperty = new EntityListPrimitiveProperty<VersionForme, VersionFormeView, string>("DroitModule");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityListProperty<VersionForme, VersionFormeView, VersionFormeClasseMetier, VersionFormeClasseMetierView> ClasseMetierProperty = new EntityListProperty<VersionForme, VersionFormeView, VersionFormeClasseMetier, VersionFormeClasseMetierView>("ClasseMetier");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? AccepteHautDocument {
            get
            {
                return this.GetValue<bool?>(VersionFormeView.AccepteHautDocumentProperty);
            }
            set
            {
                this.SetValue(VersionFormeView.AccepteHautDocumentProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? AccepteBasDocument {
            get
            {
                return this.GetValue<bool?>(VersionFormeView.AccepteBasDocumentProperty);
            }
            set
            {
                this.SetValue(VersionFormeView.AccepteBasDocumentProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstSommaire {
            get
            {
                return this.GetValue<bool?>(VersionFormeView.EstSommaireProperty);
            }
            set
            {
                this.SetValue(VersionFormeView.EstSommaireProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Image1 {
            get
            {
                return this.GetValue<string>(VersionFormeView.Image1Property);
            }
            set
            {
                this.SetValue(VersionFormeView.Image1Property, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Image2 {
            get
            {
                return this.GetValue<string>(VersionFormeView.Image2Property);
            }
            set
            {
                this.SetValue(VersionFormeView.Image2Property, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public LangueApplication? LangueId {
            get
            {
                return this.GetValue<LangueApplication?>(VersionFormeView.LangueIdProperty);
            }
            set
            {
                this.SetValue(VersionFormeView.LangueIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> DroitModule {
            get
            {
                return this.GetValue<IList<string>>(VersionFormeView.DroitModuleProperty);
            }
            set
            {
                this.SetValue(VersionFormeView.DroitModuleProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<VersionFormeClasseMetierView> ClasseMetier {
            get
            {
                return this.GetValue<ListView<VersionFormeClasseMetierView>>(VersionFormeView.ClasseMetierProperty);
            }
        }
    }
}
