/*
 * Presents a System.Version as a read-only view whose version parts come through property
 * descriptors, plus a formatted version number built from Major, Minor and Build. Each part has a
 * getter only, so the view displays a version and never edits one. Numero is computed on every
 * read rather than stored.
 */
using System;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Compta.Common.UIEntities;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using static Lanlavik.Math;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class VersionView : EntityViewBase<System.Version>
    {
        /// <summary>
        /// Instance-level descriptor for the wrapped Version; unlike the value descriptors, it has
        /// no property name.
        /// </summary>
        public static readonly EntityInstanceProperty<System.Version, VersionView> VersionViewInstance
                                        = new EntityInstanceProperty<System.Version, VersionView>();

        public static readonly EntityValueProperty<System.Version, VersionView, int> BuildProperty
                                        = new EntityValueProperty<System.Version, VersionView, int>(nameof(Build));

        public static readonly EntityValueProperty<System.Version, VersionView, int> MajorProperty
                                        = new EntityValueProperty<System.Version, VersionView, int>(nameof(Major));

        public static readonly EntityValueProperty<System.Version, VersionView, int> MinorProperty
                                        = new EntityValueProperty<System.Version, VersionView, int>(nameof(Minor));

        public static readonly EntityValueProperty<System.Version, VersionView, int> RevisionProperty
                                        = new EntityValueProperty<System.Version, VersionView, int>(nameof(Revision));

        /// <summary>
        /// Typed short because System.Version exposes MajorRevision and MinorRevision as 16-bit
        /// values.
        /// </summary>
        public static readonly EntityValueProperty<System.Version, VersionView, short> MajorRevisionProperty
                                        = new EntityValueProperty<System.Version, VersionView, short>(nameof(MajorRevision));

        public static readonly EntityValueProperty<System.Version, VersionView, short> MinorRevisionProperty
                                        = new EntityValueProperty<System.Version, VersionView, short>(nameof(MinorRevision));

        /// <summary>
        /// These attributes list exactly the three parts that Numero reads; Revision and the two
        /// revision halves do not affect it.
        /// </summary>
        [DependOn(nameof(Build))]
        [DependOn(nameof(Major))]
        [DependOn(nameof(Minor))]
        public string Numero
        {
            get
            {
                // Build is passed through Max with 0 because System.Version reports -1 for an
                // absent build component, for example in a version created as 2.3.
                return VersionParametrageRules.ObtenirVersionFormatee(Major, Minor, Max(Build, 0));
            }
        }

        /// <summary>
        /// Read-only: there is no setter, so the value reflects the wrapped Version as given.
        /// </summary>
        public int Build
        {
            get { return GetValue<int>(BuildProperty); }
        }

        public int Major
        {
            get { return GetValue<int>(MajorProperty); }
        }

        public int Minor
        {
            get { return GetValue<int>(MinorProperty); }
        }

        /// <summary>
        /// Like Build, Revision can be -1 when the wrapped Version has no revision component; no
        /// clamping is applied here.
        /// </summary>
        public int Revision
        {
            get { return GetValue<int>(RevisionProperty); }
        }

        public short MajorRevision
        {
            get { return GetValue<short>(MajorRevisionProperty); }
        }

        public short MinorRevision
        {
            get { return GetValue<short>(MinorRevisionProperty); }
        }
    }
}
