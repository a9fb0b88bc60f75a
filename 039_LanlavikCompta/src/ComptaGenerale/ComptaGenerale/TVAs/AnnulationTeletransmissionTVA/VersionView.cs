using System;
using System.CodeDom.Compiler;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AnnulationTeletransmissionTVA
{
    /// <summary>
    ///     View de la Version
    /// </summary>
    public class VersionView : EntityViewBase<Version>
    {
        #region Constantes

        #region Membres

        /// <summary>
        ///     PropertyDescription de l'instance (EntityInstance)
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
        public static readonly EntityInstanceProperty<Version, VersionView> VersionViewInstance =
            new EntityInstanceProperty<Version, VersionView>();

        /// <summary>
        ///     PropertyDescription de la propriete Build
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
        public static readonly EntityValueProperty<Version, VersionView, Int32> BuildProperty =
            new EntityValueProperty<Version, VersionView, Int32>("Build");

        /// <summary>
        ///     PropertyDescription de la propriete Major
        /// </summary>
        [GeneratedCode("Lanlavik.Major.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
        public static readonly EntityValueProperty<Version, VersionView, Int32> MajorProperty =
            new EntityValueProperty<Version, VersionView, Int32>("Major");

        /// <summary>
        ///     PropertyDescription de la propriete Minor
        /// </summary>
        [GeneratedCode("Lanlavik.Minor.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
        public static readonly EntityValueProperty<Version, VersionView, Int32> MinorProperty =
            new EntityValueProperty<Version, VersionView, Int32>("Minor");

        /// <summary>
        ///     PropertyDescription de la propriete Revision
        /// </summary>
        [GeneratedCode("Lanlavik.Revision.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
        public static readonly EntityValueProperty<Version, VersionView, Int32> RevisionProperty =
            new EntityValueProperty<Version, VersionView, Int32>("Revision");

        /// <summary>
        ///     PropertyDescription de la propriete MajorRevision
        /// </summary>
        [GeneratedCode("Lanlavik.MajorRevision.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
        public static readonly EntityValueProperty<Version, VersionView, Int16> MajorRevisionProperty =
            new EntityValueProperty<Version, VersionView, Int16>("MajorRevision");

        /// <summary>
        ///     PropertyDescription de la propriete MinorRevision
        /// </summary>
        [GeneratedCode("Lanlavik.MinorRevision.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
        public static readonly EntityValueProperty<Version, VersionView, Int16> MinorRevisionProperty =
            new EntityValueProperty<Version, VersionView, Int16>("MinorRevision");

        #endregion

        #endregion

        #region Proprietes

        /// <summary>
        ///     Get la propriete Build de type System.Int32
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
        public Int32 Build
        {
            get
            {
				return GetValue(BuildProperty);
			}
        }

        /// <summary>
        ///     Get la propriete Major de type System.Int32
        /// </summary>
        [GeneratedCode("Lanlavik.Major.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
        public Int32 Major
        {
            get
            {
				return GetValue(MajorProperty);
			}
        }

        /// <summary>
        ///     Get la propriete Minor de type System.Int32
        /// </summary>
        [GeneratedCode("Lanlavik.Minor.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
        public Int32 Minor
        {
            get
            {
				return GetValue(MinorProperty);
			}
        }

        /// <summary>
        ///     Get la propriete Revision de type System.Int32
        /// </summary>
        [GeneratedCode("Lanlavik.Revision.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
        public Int32 Revision
        {
            get
            {
				return GetValue(RevisionProperty);
			}
        }

        /// <summary>
        ///     Get la propriete MajorRevision de type System.Int16
        /// </summary>
        [GeneratedCode("Lanlavik.MajorRevision.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
        public Int16 MajorRevision
        {
            get
            {
				return GetValue(MajorRevisionProperty);
			}
        }

        /// <summary>
        ///     Get la propriete MinorRevision de type System.Int16
        /// </summary>
        [GeneratedCode("Lanlavik.MinorRevision.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
        public Int16 MinorRevision
        {
            get
            {
				return GetValue(MinorRevisionProperty);
			}
        }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur de type View
        /// </summary>
        public VersionView()
        {
        }

        #endregion
    }
}
