namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer {
    using System.CodeDom.Compiler;
    using System;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;


    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public class ConteneurVersionView : Lanlavik.Windows.Data.EntityViewBase<ConteneurVersion> {

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ConteneurVersion, ConteneurVersionView> ConteneurVersionViewInstance = new EntityInstanceProperty<ConteneurVersion, ConteneurVersionView>();
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ConteneurVersion, ConteneurVersionView, Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage, Lanlavik.Compta.Common.ApplicationParametree.Administrer.VersionParametrageView> VersionProperty = new EntityReferenceProperty<ConteneurVersion, ConteneurVersionView, Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage, Lanlavik.Compta.Common.ApplicationParametree.Administrer.VersionParametrageView>("Version");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ConteneurVersion, ConteneurVersionView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnteteVersionParametrage, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnteteVersionParametrageView> EnteteVersionProperty = new EntityReferenceProperty<ConteneurVersion, ConteneurVersionView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnteteVersionParametrage, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnteteVersionParametrageView>("EnteteVersion");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.ApplicationParametree.Administrer.VersionParametrageView Version {
            get {
                return base.GetValue(VersionProperty);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.ApplicationParametree.Commun.EnteteVersionParametrageView EnteteVersion {
            get {
                return base.GetValue(EnteteVersionProperty);
            }
        }
    }
}
