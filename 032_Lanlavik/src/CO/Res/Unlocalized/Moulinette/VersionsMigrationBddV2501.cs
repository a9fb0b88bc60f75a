/*
 * Supplies the expected component versions for the 25.01 migration step. Each is a System.Version
 * parsed from a string on first access and then held in a static field. Later reads hand out that
 * same object without parsing again. CO_PDX stays at 24.21.001, the only 24.x value here.
 * CO_COLLABORATIF and COPROFI both hold 25.01.002. VersionMinimumReference, 25.01.000, is below
 * every 25.01 value.
 */
using System;

namespace CO.Res.Unlocalized.Moulinette
{
    public static class VersionsMigrationBddV2501
    {
        /// <summary>
        /// 25.01.003 reads as Major 25, Minor 1, Build 3; after parsing, the two-digit "01" is just
        /// 1.
        /// </summary>
        private const string _CO_COMMUNVersionAttendueString = "25.01.003";
        private static Version _coCommunVersionAttendue;
        public static Version CO_COMMUNVersionAttendue
        {
            get
            {
                if (_coCommunVersionAttendue == null)
                {
                    _coCommunVersionAttendue = new Version(VersionsMigrationBddV2501._CO_COMMUNVersionAttendueString);
                }

                return _coCommunVersionAttendue;
            }
        }

        private const string _COVersionAttendueString = "25.01.004";
        private static Version _coVersionAttendue;
        public static Version COVersionAttendue
        {
            get
            {
                if (_coVersionAttendue == null)
                {
                    _coVersionAttendue = new Version(VersionsMigrationBddV2501._COVersionAttendueString);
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
                    _coGenPdxVersionAttendue = new Version(VersionsMigrationBddV2501._CO_GEN_PDXVersionAttendueString);
                }

                return _coGenPdxVersionAttendue;
            }
        }

        /// <summary>
        /// 24.21.001 compares below 25.01.000 on Major alone, 24 against 25, so it is under the
        /// minimum reference defined here.
        /// </summary>
        private const string _CO_PDXVersionAttendueString = "24.21.001";
        private static Version _coPdxVersionAttendue;
        public static Version CO_PDXVersionAttendue
        {
            get
            {
                if (_coPdxVersionAttendue == null)
                {
                    _coPdxVersionAttendue = new Version(VersionsMigrationBddV2501._CO_PDXVersionAttendueString);
                }

                return _coPdxVersionAttendue;
            }
        }

        private const string _CO_COLLABORATIFVersionAttendueString = "25.01.002";
        private static Version _coCollaboratifVersionAttendue;
        public static Version CO_COLLABORATIFVersionAttendue
        {
            get
            {
                if (_coCollaboratifVersionAttendue == null)
                {
                    // The value is parsed from the literal "25.01.002". CO_COLLABORATIF and
                    // COPROFI then hold equal values in separate objects, so == between them is
                    // true.
                    _coCollaboratifVersionAttendue = new Version("25.01.002");
                }

                return _coCollaboratifVersionAttendue;
            }
        }

        private const string _COPROFIVersionAttendueString = "25.01.002";
        private static Version _coProfiVersionAttendue;
        public static Version COPROFIVersionAttendue
        {
            get
            {
                if (_coProfiVersionAttendue == null)
                {
                    _coProfiVersionAttendue = new Version("25.01.002");
                }

                return _coProfiVersionAttendue;
            }
        }

        /// <summary>
        /// Build 0 keeps this above a two-part Version 25.01 and below 25.01.002, the lowest value
        /// in the step.
        /// </summary>
        private const string _VersionMinimumReferenceString = "25.01.000";
        private static Version _versionMinimumReference;
        public static Version VersionMinimumReference
        {
            get
            {
                if (_versionMinimumReference == null)
                {
                    _versionMinimumReference = new Version(VersionsMigrationBddV2501._VersionMinimumReferenceString);
                }

                return _versionMinimumReference;
            }
        }
    }
}
