namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer {
    using System.CodeDom.Compiler;
    using System;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Compta.Common.ApplicationParametree.Administrer;


    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public class ConteneurPackageView : Lanlavik.Windows.Data.EntityViewBase<ConteneurPackage> {

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ConteneurPackage, ConteneurPackageView> ConteneurPackageViewInstance = new EntityInstanceProperty<ConteneurPackage, ConteneurPackageView>();
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ConteneurPackage, ConteneurPackageView, Lanlavik.Compta.Common.ApplicationParametree.Administrer.ConteneurVersion, Lanlavik.Compta.Common.ApplicationParametree.Administrer.ConteneurVersionView> ListeConteneurVersionProperty = new EntityListProperty<ConteneurPackage, ConteneurPackageView, Lanlavik.Compta.Common.ApplicationParametree.Administrer.ConteneurVersion, Lanlavik.Compta.Common.ApplicationParametree.Administrer.ConteneurVersionView>("ListeConteneurVersion");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ConteneurPackage, ConteneurPackageView, Lanlavik.Compta.Common.ApplicationParametree.Administrer.Packager, Lanlavik.Compta.Common.ApplicationParametree.Administrer.PackagerView> PackageProperty = new EntityReferenceProperty<ConteneurPackage, ConteneurPackageView, Lanlavik.Compta.Common.ApplicationParametree.Administrer.Packager, Lanlavik.Compta.Common.ApplicationParametree.Administrer.PackagerView>("Package");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ConteneurPackage, ConteneurPackageView, Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre, Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetreView> ListePerimetreAutoriseProperty = new EntityListProperty<ConteneurPackage, ConteneurPackageView, Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre, Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetreView>("ListePerimetreAutorise");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ConteneurPackage, ConteneurPackageView, System.Guid> PerimetreCreateurIdProperty = new EntityValueProperty<ConteneurPackage, ConteneurPackageView, System.Guid>("PerimetreCreateurId");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ConteneurPackage, ConteneurPackageView, System.Version, Lanlavik.Compta.Common.ApplicationParametree.Administrer.VersionView> VersionShemaAttendueProperty = new EntityReferenceProperty<ConteneurPackage, ConteneurPackageView, System.Version, Lanlavik.Compta.Common.ApplicationParametree.Administrer.VersionView>("VersionShemaAttendue");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ConteneurPackage, ConteneurPackageView, System.Version, Lanlavik.Compta.Common.ApplicationParametree.Administrer.VersionView> VersionApplicationProperty = new EntityReferenceProperty<ConteneurPackage, ConteneurPackageView, System.Version, Lanlavik.Compta.Common.ApplicationParametree.Administrer.VersionView>("VersionApplication");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ConteneurPackage, ConteneurPackageView, bool?> EstPatchProperty = new EntityValueProperty<ConteneurPackage, ConteneurPackageView, bool?>("EstPatch");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<Lanlavik.Compta.Common.ApplicationParametree.Administrer.ConteneurVersionView> ListeConteneurVersion {
            get {
                return base.GetValue(ListeConteneurVersionProperty);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.ApplicationParametree.Administrer.PackagerView Package {
            get {
                return base.GetValue(PackageProperty);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetreView> ListePerimetreAutorise {
            get {
                return base.GetValue(ListePerimetreAutoriseProperty);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreCreateurId {
            get {
                return base.GetValue(PerimetreCreateurIdProperty);
            }
            set {
                base.SetValue(PerimetreCreateurIdProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.ApplicationParametree.Administrer.VersionView VersionShemaAttendue {
            get {
                return base.GetValue(VersionShemaAttendueProperty);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.ApplicationParametree.Administrer.VersionView VersionApplication {
            get {
                return base.GetValue(VersionApplicationProperty);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Boolean? EstPatch {
            get {
                return base.GetValue(EstPatchProperty);
            }
            set {
                base.SetValue(EstPatchProperty, value);
            }
        }
    }
}
