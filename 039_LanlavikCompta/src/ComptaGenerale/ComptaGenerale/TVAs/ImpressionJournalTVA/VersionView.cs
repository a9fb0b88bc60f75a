using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionJournalTVA
{
    public class VersionView : EntityViewBase<Version>
    {
		/// <summary>
		/// EntityInstanceProperty Version.
		/// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
		public static readonly EntityInstanceProperty<Version, VersionView> VersionViewInstance = new EntityInstanceProperty<Version, VersionView>();
	
		/// <summary>
		/// EntityValueProperty Build.
		/// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
		public static readonly EntityValueProperty<Version, VersionView, System.Int32> BuildProperty = new EntityValueProperty<Version, VersionView, System.Int32>("Build");
	
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
		public int Build
		{
            get
            {
		        return GetValue(BuildProperty);
            }
        }
	
		/// <summary>
		/// EntityValueProperty Major.
		/// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Major.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
		public static readonly EntityValueProperty<Version, VersionView, System.Int32> MajorProperty = new EntityValueProperty<Version, VersionView, System.Int32>("Major");
	
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Major.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
		public int Major
		{
            get
            {
		        return GetValue(MajorProperty);
            }
        }
	
		/// <summary>
		/// EntityValueProperty Minor.
		/// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Minor.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
		public static readonly EntityValueProperty<Version, VersionView, System.Int32> MinorProperty = new EntityValueProperty<Version, VersionView, System.Int32>("Minor");
	
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Minor.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
		public int Minor
		{
            get
            {
		        return GetValue(MinorProperty);
            }
        }
	
		/// <summary>
		/// EntityValueProperty Revision.
		/// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Revision.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
		public static readonly EntityValueProperty<Version, VersionView, System.Int32> RevisionProperty = new EntityValueProperty<Version, VersionView, System.Int32>("Revision");
	
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Revision.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
		public int Revision
		{
            get
            {
		        return GetValue(RevisionProperty);
            }
        }
	
		/// <summary>
		/// EntityValueProperty MajorRevision.
		/// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.MajorRevision.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
		public static readonly EntityValueProperty<Version, VersionView, System.Int16> MajorRevisionProperty = new EntityValueProperty<Version, VersionView, System.Int16>("MajorRevision");
	
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.MajorRevision.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
		public short MajorRevision
		{
            get
            {
		        return GetValue(MajorRevisionProperty);
            }
        }
	
		/// <summary>
		/// EntityValueProperty MinorRevision.
		/// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.MinorRevision.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
		public static readonly EntityValueProperty<Version, VersionView, System.Int16> MinorRevisionProperty = new EntityValueProperty<Version, VersionView, System.Int16>("MinorRevision");
	
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.MinorRevision.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
		public short MinorRevision
		{
            get
            {
		        return GetValue(MinorRevisionProperty);
            }
        }
    }

}
