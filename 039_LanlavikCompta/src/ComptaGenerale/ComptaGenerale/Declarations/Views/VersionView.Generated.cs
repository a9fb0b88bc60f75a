using System.CodeDom.Compiler;


#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Views
{
    // View: VersionView --> Version
    public partial class VersionView
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "10.89.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<System.Version, VersionView> VersionViewInstance = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<System.Version, VersionView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "10.89.0.0")]
        public int Build
        {
            get { return GetValue(BuildProperty); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "10.89.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<System.Version, VersionView, int> BuildProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<System.Version, VersionView, int>("Build");

        [GeneratedCode("Lanlavik.Major.Core.CodeGeneration.EntityViewCodeDomGenerator", "10.89.0.0")]
        public int Major
        {
            get { return GetValue(MajorProperty); }
        }
        [GeneratedCode("Lanlavik.Major.Core.CodeGeneration.EntityViewCodeDomGenerator", "10.89.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<System.Version, VersionView, int> MajorProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<System.Version, VersionView, int>("Major");

        [GeneratedCode("Lanlavik.Minor.Core.CodeGeneration.EntityViewCodeDomGenerator", "10.89.0.0")]
        public int Minor
        {
            get { return GetValue(MinorProperty); }
        }
        [GeneratedCode("Lanlavik.Minor.Core.CodeGeneration.EntityViewCodeDomGenerator", "10.89.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<System.Version, VersionView, int> MinorProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<System.Version, VersionView, int>("Minor");

        [GeneratedCode("Lanlavik.Revision.Core.CodeGeneration.EntityViewCodeDomGenerator", "10.89.0.0")]
        public int Revision
        {
            get { return GetValue(RevisionProperty); }
        }
        [GeneratedCode("Lanlavik.Revision.Core.CodeGeneration.EntityViewCodeDomGenerator", "10.89.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<System.Version, VersionView, int> RevisionProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<System.Version, VersionView, int>("Revision");

        [GeneratedCode("Lanlavik.MajorRevision.Core.CodeGeneration.EntityViewCodeDomGenerator", "10.89.0.0")]
        public short MajorRevision
        {
            get { return GetValue(MajorRevisionProperty); }
        }
        [GeneratedCode("Lanlavik.MajorRevision.Core.CodeGeneration.EntityViewCodeDomGenerator", "10.89.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<System.Version, VersionView, short> MajorRevisionProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<System.Version, VersionView, short>("MajorRevision");

        [GeneratedCode("Lanlavik.MinorRevision.Core.CodeGeneration.EntityViewCodeDomGenerator", "10.89.0.0")]
        public short MinorRevision
        {
            get { return GetValue(MinorRevisionProperty); }
        }
        [GeneratedCode("Lanlavik.MinorRevision.Core.CodeGeneration.EntityViewCodeDomGenerator", "10.89.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<System.Version, VersionView, short> MinorRevisionProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<System.Version, VersionView, short>("MinorRevision");
    }
}

#pragma warning restore 1591
