/*
 * Groups the expected schema versions for one database migration step, with one read-only
 * System.Version property per component. Each property parses its dotted string the first time it
 * is read and stores the result in a private static field. Later reads return that same instance.
 * CO_PDXVersionAttendue is different: it has no field of its own and forwards to
 * VersionsMigrationBddV1380, so its value follows that class. VersionMinimumReference, 16.71.000,
 * sits below every other 16.71 value here; the lowest of those is 16.71.001.
 */
using System;

namespace CO.Res.Unlocalized.Moulinette
{
    public static class VersionsMigrationBddV1671
    {
        /// <summary>
        /// System.Version parses "16.71.005" as Major 16, Minor 71, Build 5 and Revision -1. The
        /// leading zeros carry no meaning, so "16.71.5" would be equal.
        /// </summary>
        private const string _CO_COMMUNVersionAttendueString = "16.71.005";
        private static Version _coCommunVersionAttendue;
        public static Version CO_COMMUNVersionAttendue
        {
            get
            {
                // The field is null only before the first read; after that the stored object is
                // returned. Sharing it is harmless because System.Version has no setters.
                if (_coCommunVersionAttendue == null)
                {
                    _coCommunVersionAttendue = new Version(VersionsMigrationBddV1671._CO_COMMUNVersionAttendueString);
                }

                return _coCommunVersionAttendue;
            }
        }

        private const string _COVersionAttendueString = "16.71.006";
        private static Version _coVersionAttendue;
        public static Version COVersionAttendue
        {
            get
            {
                if (_coVersionAttendue == null)
                {
                    _coVersionAttendue = new Version(VersionsMigrationBddV1671._COVersionAttendueString);
                }

                return _coVersionAttendue;
            }
        }

        /// <summary>
        /// There is no backing field: each read goes to VersionsMigrationBddV1380, so a change in
        /// that class changes this value too.
        /// </summary>
        public static Version CO_PDXVersionAttendue
        {
            get
            {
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
                    _coGenPdxVersionAttendue = new Version(VersionsMigrationBddV1671._CO_GEN_PDXVersionAttendueString);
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
                    _coCollaboratifVersionAttendue = new Version(VersionsMigrationBddV1671._CO_COLLABORATIFVersionAttendueString);
                }

                return _coCollaboratifVersionAttendue;
            }
        }

        private const string _COPROFIVersionAttendueString = "16.71.001";
        private static Version _coProfiVersionAttendue;
        public static Version COPROFIVersionAttendue
        {
            get
            {
                if (_coProfiVersionAttendue == null)
                {
                    _coProfiVersionAttendue = new Version(VersionsMigrationBddV1671._COPROFIVersionAttendueString);
                }

                return _coProfiVersionAttendue;
            }
        }

        /// <summary>
        /// Build 0 is set here, so this value compares above a two-part Version such as 16.71,
        /// whose Build is -1, and below 16.71.001.
        /// </summary>
        private const string _VersionMinimumReferenceString = "16.71.000";
        private static Version _versionMinimumReference;
        public static Version VersionMinimumReference
        {
            get
            {
                if (_versionMinimumReference == null)
                {
                    _versionMinimumReference = new Version(VersionsMigrationBddV1671._VersionMinimumReferenceString);
                }

                return _versionMinimumReference;
            }
        }
    }
}
