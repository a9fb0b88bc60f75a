/*
 * Provides the expected component versions for the 24.21 migration step through static getters.
 * Each getter parses a version string on first use and stores the resulting System.Version. Later
 * reads skip parsing and return the stored object, which Version's read-only properties keep
 * unchanged. In this step CO_COMMUN, 24.21.006, is one Build above CO, 24.21.005.
 * VersionMinimumReference, 24.21.000, is below every 24.21 value. CO_GEN_PDX and CO_COLLABORATIF
 * stay on 13.99 values.
 */
using System;

namespace CO.Res.Unlocalized.Moulinette
{
    public static class VersionsMigrationBddV2421
    {
        /// <summary>
        /// Component order decides the comparison. 24.21.006 and 24.21.005 tie on Major 24 and
        /// Minor 21, and the first wins on Build, 6 over 5.
        /// </summary>
        private const string _CO_COMMUNVersionAttendueString = "24.21.006";
        private static Version _coCommunVersionAttendue;
        public static Version CO_COMMUNVersionAttendue
        {
            get
            {
                if (_coCommunVersionAttendue == null)
                {
                    _coCommunVersionAttendue = new Version(VersionsMigrationBddV2421._CO_COMMUNVersionAttendueString);
                }

                return _coCommunVersionAttendue;
            }
        }

        private const string _COVersionAttendueString = "24.21.005";
        private static Version _coVersionAttendue;
        public static Version COVersionAttendue
        {
            get
            {
                if (_coVersionAttendue == null)
                {
                    _coVersionAttendue = new Version(VersionsMigrationBddV2421._COVersionAttendueString);
                }

                return _coVersionAttendue;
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
                    _coGenPdxVersionAttendue = new Version(VersionsMigrationBddV2421._CO_GEN_PDXVersionAttendueString);
                }

                return _coGenPdxVersionAttendue;
            }
        }

        /// <summary>
        /// 24.21.001 is above the CO_GEN_PDX value 13.99.001 because Major 24 exceeds 13, whatever
        /// the later components are.
        /// </summary>
        private const string _CO_PDXVersionAttendueString = "24.21.001";
        private static Version _coPdxVersionAttendue;
        public static Version CO_PDXVersionAttendue
        {
            get
            {
                if (_coPdxVersionAttendue == null)
                {
                    // The literal parses to Major 24, Minor 21, Build 1, Revision -1.
                    _coPdxVersionAttendue = new Version("24.21.001");
                }

                return _coPdxVersionAttendue;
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
                    _coCollaboratifVersionAttendue = new Version(VersionsMigrationBddV2421._CO_COLLABORATIFVersionAttendueString);
                }

                return _coCollaboratifVersionAttendue;
            }
        }

        private const string _COPROFIVersionAttendueString = "24.21.001";
        private static Version _coProfiVersionAttendue;
        public static Version COPROFIVersionAttendue
        {
            get
            {
                if (_coProfiVersionAttendue == null)
                {
                    // The literal is parsed only while the field is null; each later read returns
                    // the stored object.
                    _coProfiVersionAttendue = new Version("24.21.001");
                }

                return _coProfiVersionAttendue;
            }
        }

        /// <summary>
        /// Build 0 makes this value greater than a two-part Version 24.21, whose Build is -1, and
        /// less than 24.21.001.
        /// </summary>
        private const string _VersionMinimumReferenceString = "24.21.000";
        private static Version _versionMinimumReference;
        public static Version VersionMinimumReference
        {
            get
            {
                if (_versionMinimumReference == null)
                {
                    _versionMinimumReference = new Version(VersionsMigrationBddV2421._VersionMinimumReferenceString);
                }

                return _versionMinimumReference;
            }
        }
    }
}
