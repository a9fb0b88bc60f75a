/*
 * Sets out the expected component versions for the 16.91 migration step. Each is exposed as a
 * System.Version parsed from a private string the first time its getter runs. The parsed object is
 * kept in a static field, so later reads return the identical instance and never parse again.
 * CO_PDXVersionAttendue owns no field and returns whatever VersionsMigrationBddV1380 provides.
 * VersionMinimumReference, 16.91.000, is the lowest of the 16.91 values, and the 13.99 strings
 * stay below it.
 */
using System;

namespace CO.Res.Unlocalized.Moulinette
{
    public static class VersionsMigrationBddV1691
    {
        /// <summary>
        /// A malformed string would make the Version constructor throw on the first read of the
        /// property, not when the class loads, because parsing happens inside the getter.
        /// </summary>
        private const string _CO_COMMUNVersionAttendueString = "16.91.006";
        private static Version _coCommunVersionAttendue;
        public static Version CO_COMMUNVersionAttendue
        {
            get
            {
                if (_coCommunVersionAttendue == null)
                {
                    _coCommunVersionAttendue = new Version(VersionsMigrationBddV1691._CO_COMMUNVersionAttendueString);
                }

                return _coCommunVersionAttendue;
            }
        }

        /// <summary>
        /// Major 16 and Minor 91 are equal, so 16.91.009 outranks 16.91.006 and 16.91.002 on Build
        /// alone.
        /// </summary>
        private const string _COVersionAttendueString = "16.91.009";
        private static Version _coVersionAttendue;
        public static Version COVersionAttendue
        {
            get
            {
                if (_coVersionAttendue == null)
                {
                    _coVersionAttendue = new Version(VersionsMigrationBddV1691._COVersionAttendueString);
                }

                return _coVersionAttendue;
            }
        }

        public static Version CO_PDXVersionAttendue
        {
            get
            {
                // The value is forwarded on every read, so this class keeps no copy of it.
                return VersionsMigrationBddV1380.CO_PDXVersionAttendue;
            }
        }

        private const string _CO_GEN_PDXVersionAttendueString = "13.99.001";
        private static Version _coGenPdxVersionAttendue;
        public static Version CO_GEN_PDXVersionAttendue
        {
            get
            {
                if (_coGenPdxVersionAttendue == null)
                {
                    _coGenPdxVersionAttendue = new Version(VersionsMigrationBddV1691._CO_GEN_PDXVersionAttendueString);
                }

                return _coGenPdxVersionAttendue;
            }
        }

        private const string _CO_COLLABORATIFVersionAttendueString = "13.99.018";
        private static Version _coCollaboratifVersionAttendue;
        public static Version CO_COLLABORATIFVersionAttendue
        {
            get
            {
                if (_coCollaboratifVersionAttendue == null)
                {
                    _coCollaboratifVersionAttendue = new Version(VersionsMigrationBddV1691._CO_COLLABORATIFVersionAttendueString);
                }

                return _coCollaboratifVersionAttendue;
            }
        }

        private const string _COPROFIVersionAttendueString = "16.91.002";
        private static Version _coProfiVersionAttendue;
        public static Version COPROFIVersionAttendue
        {
            get
            {
                if (_coProfiVersionAttendue == null)
                {
                    _coProfiVersionAttendue = new Version(VersionsMigrationBddV1691._COPROFIVersionAttendueString);
                }

                return _coProfiVersionAttendue;
            }
        }

        /// <summary>
        /// Build is 0, not -1, so a two-part Version 16.91 compares lower than this value.
        /// </summary>
        private const string _VersionMinimumReferenceString = "16.91.000";
        private static Version _versionMinimumReference;
        public static Version VersionMinimumReference
        {
            get
            {
                if (_versionMinimumReference == null)
                {
                    _versionMinimumReference = new Version(VersionsMigrationBddV1691._VersionMinimumReferenceString);
                }

                return _versionMinimumReference;
            }
        }
    }
}
