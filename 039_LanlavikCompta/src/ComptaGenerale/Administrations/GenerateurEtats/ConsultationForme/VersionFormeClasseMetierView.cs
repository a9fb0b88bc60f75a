using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationForme {
    public class VersionFormeClasseMetierView: EntityViewBase<VersionFormeClasseMetier> {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityInstanceProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView> VersionFormeClasseMetierViewInstance = new EntityInstanceProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, Guid> IdProperty = new EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, Guid>("Id");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, string> ClasseMetierProperty = new EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, string>("ClasseMetier");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, bool?> EstIterableProperty = new EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, bool?>("EstIterable");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, bool?> EstIterableMultiPeriodeProperty = new EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, bool?>("EstIterableMultiPeriode");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id {
            get
            {
                return this.GetValue<Guid>(VersionFormeClasseMetierView.IdProperty);
            }
            set
            {
                this.SetValue(VersionFormeClasseMetierView.IdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ClasseMetier {
            get
            {
                return this.GetValue<string>(VersionFormeClasseMetierView.ClasseMetierProperty);
            }
            set
            {
                this.SetValue(VersionFormeClasseMetierView.ClasseMetierProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstIterable {
            get
            {
                return this.GetValue<bool?>(VersionFormeClasseMetierView.EstIterableProperty);
            }
            set
            {
                this.SetValue(VersionFormeClasseMetierView.EstIterableProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstIterableMultiPeriode {
            get
            {
                return this.GetValue<bool?>(VersionFormeClasseMetierView.EstIterableMultiPeriodeProperty);
            }
            set
            {
                this.SetValue(VersionFormeClasseMetierView.EstIterableMultiPeriodeProperty, value);
            }
        }
    }
}
