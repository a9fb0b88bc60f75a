namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieDeclarationTVA
{
    using System;
    using Lanlavik.Windows.Prototype;
    using Lanlavik.Windows.Data;
    using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    public class VersionView : Lanlavik.Windows.Data.EntityViewBase<System.Version>
    {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
        public static readonly EntityInstanceProperty<System.Version, VersionView> VersionViewInstance = new EntityInstanceProperty<System.Version, VersionView>();
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
        public static readonly EntityValueProperty<System.Version, VersionView, int> BuildProperty = new EntityValueProperty<System.Version, VersionView, int>("Build");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
        public int Build
        {
            get
            {
                return base.GetValue<int>(BuildProperty);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Major.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
        public static readonly EntityValueProperty<System.Version, VersionView, int> MajorProperty = new EntityValueProperty<System.Version, VersionView, int>("Major");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Major.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
        public int Major
        {
            get
            {
                return base.GetValue<int>(MajorProperty);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Minor.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
        public static readonly EntityValueProperty<System.Version, VersionView, int> MinorProperty = new EntityValueProperty<System.Version, VersionView, int>("Minor");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Minor.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
        public int Minor
        {
            get
            {
                return base.GetValue<int>(MinorProperty);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Revision.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
        public static readonly EntityValueProperty<System.Version, VersionView, int> RevisionProperty = new EntityValueProperty<System.Version, VersionView, int>("Revision");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Revision.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
        public int Revision
        {
            get
            {
                return base.GetValue<int>(RevisionProperty);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.MajorRevision.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
        public static readonly EntityValueProperty<System.Version, VersionView, short> MajorRevisionProperty = new EntityValueProperty<System.Version, VersionView, short>("MajorRevision");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.MajorRevision.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
        public short MajorRevision
        {
            get
            {
                return base.GetValue<short>(MajorRevisionProperty);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.MinorRevision.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
        public static readonly EntityValueProperty<System.Version, VersionView, short> MinorRevisionProperty = new EntityValueProperty<System.Version, VersionView, short>("MinorRevision");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.MinorRevision.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
        public short MinorRevision
        {
            get
            {
                return base.GetValue<short>(MinorRevisionProperty);
            }
        }
    }
}
