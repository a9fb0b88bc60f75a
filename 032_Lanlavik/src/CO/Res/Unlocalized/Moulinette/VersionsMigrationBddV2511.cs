/*
 * Lists the expected component versions in the class for the 25.11 step. The component strings are
 * in the 25.20 series, while VersionMinimumReference is 25.11.000. Each getter parses its string
 * into a System.Version the first time it is called and stores it in a static field. It returns
 * the stored object afterwards. CO_PDX stays at 24.21.001 and CO_COLLABORATIF at 25.01.002, both
 * below the minimum reference.
 */
using System;

namespace CO.Res.Unlocalized.Moulinette
{
    public static class VersionsMigrationBddV2511
    {
        /// <summary>
        /// 25.20.001 parses to Major 25, Minor 20, Build 1, Revision -1.
        /// </summary>
        private const string _CO_COMMUNVersionAttendueString = "25.20.001";
        private static Version _coCommunVersionAttendue;
        public static Version CO_COMMUNVersionAttendue
        {
            get
            {
                if (_coCommunVersionAttendue == null)
                {
                    // The value is built from the literal "25.20.001", the same text COPROFI uses,
                    // so the two properties are equal in value but are separate objects.
                    _coCommunVersionAttendue = new Version("25.20.001");
                }

                return _coCommunVersionAttendue;
            }
        }

        private const string _COVersionAttendueString = "25.20.002";
        private static Version _coVersionAttendue;
        public static Version COVersionAttendue
        {
            get
            {
                if (_coVersionAttendue == null)
                {
                    _coVersionAttendue = new Version(VersionsMigrationBddV2511._COVersionAttendueString);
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
                    _coGenPdxVersionAttendue = new Version(VersionsMigrationBddV2511._CO_GEN_PDXVersionAttendueString);
                }

                return _coGenPdxVersionAttendue;
            }
        }

        /// <summary>
        /// 24.21.001 is under the 25.11.000 minimum reference because Major 24 is less than 25.
        /// </summary>
        private const string _CO_PDXVersionAttendueString = "24.21.001";
        private static Version _coPdxVersionAttendue;
        public static Version CO_PDXVersionAttendue
        {
            get
            {
                if (_coPdxVersionAttendue == null)
                {
                    _coPdxVersionAttendue = new Version(VersionsMigrationBddV2511._CO_PDXVersionAttendueString);
                }

                return _coPdxVersionAttendue;
            }
        }

        /// <summary>
        /// 25.01.002 also falls below 25.11.000: Major ties at 25, and Minor 1 is less than 11.
        /// </summary>
        private const string _CO_COLLABORATIFVersionAttendueString = "25.01.002";
        private static Version _coCollaboratifVersionAttendue;
        public static Version CO_COLLABORATIFVersionAttendue
        {
            get
            {
                if (_coCollaboratifVersionAttendue == null)
                {
                    _coCollaboratifVersionAttendue = new Version(VersionsMigrationBddV2511._CO_COLLABORATIFVersionAttendueString);
                }

                return _coCollaboratifVersionAttendue;
            }
        }

        private const string _COPROFIVersionAttendueString = "25.20.001";
        private static Version _coProfiVersionAttendue;
        public static Version COPROFIVersionAttendue
        {
            get
            {
                if (_coProfiVersionAttendue == null)
                {
                    _coProfiVersionAttendue = new Version("25.20.001");
                }

                return _coProfiVersionAttendue;
            }
        }

        /// <summary>
        /// Components compare as numbers, not text. Minor 11 against 20 puts 25.11.000 below every
        /// 25.20 value, and Build 0 keeps it above a two-part Version 25.11.
        /// </summary>
        private const string _VersionMinimumReferenceString = "25.11.000";
        private static Version _versionMinimumReference;
        public static Version VersionMinimumReference
        {
            get
            {
                if (_versionMinimumReference == null)
                {
                    _versionMinimumReference = new Version(VersionsMigrationBddV2511._VersionMinimumReferenceString);
                }

                return _versionMinimumReference;
            }
        }
    }
}
