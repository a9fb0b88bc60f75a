/*
 * Holds the expected component versions for the 17.11 migration step. Each is returned by a getter
 * that creates its System.Version once, stores it in a static field and reuses it. CO_COMMUN and
 * CO share the value 17.11.007 but keep separate fields, so the two properties compare as equal
 * yet are different objects. CO_PDX, CO_GEN_PDX and CO_COLLABORATIF hold 13.x values.
 */
using System;

namespace CO.Res.Unlocalized.Moulinette
{
    public static class VersionsMigrationBddV1711
    {
        private const string _CO_COMMUNVersionAttendueString = "17.11.007";
        private static Version _coCommunVersionAttendue;
        public static Version CO_COMMUNVersionAttendue
        {
            get
            {
                if (_coCommunVersionAttendue == null)
                {
                    // The value is built from the literal "17.11.007", which reads as Major 17,
                    // Minor 11, Build 7, Revision -1.
                    _coCommunVersionAttendue = new Version("17.11.007");
                }

                return _coCommunVersionAttendue;
            }
        }

        private const string _COVersionAttendueString = "17.11.007";
        private static Version _coVersionAttendue;
        public static Version COVersionAttendue
        {
            get
            {
                if (_coVersionAttendue == null)
                {
                    // This is the same text as CO_COMMUN above, so == between the two Version
                    // values returns true while ReferenceEquals returns false.
                    _coVersionAttendue = new Version("17.11.007");
                }

                return _coVersionAttendue;
            }
        }

        /// <summary>
        /// 13.49.001 sorts below 13.99.001 and 13.99.018 because Minor 49 is under 99.
        /// </summary>
        private const string _CO_PDXVersionAttendueString = "13.49.001";
        private static Version _coPdxVersionAttendue;
        public static Version CO_PDXVersionAttendue
        {
            get
            {
                if (_coPdxVersionAttendue == null)
                {
                    _coPdxVersionAttendue = new Version(VersionsMigrationBddV1711._CO_PDXVersionAttendueString);
                }

                return _coPdxVersionAttendue;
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
                    _coGenPdxVersionAttendue = new Version(VersionsMigrationBddV1711._CO_GEN_PDXVersionAttendueString);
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
                    _coCollaboratifVersionAttendue = new Version(VersionsMigrationBddV1711._CO_COLLABORATIFVersionAttendueString);
                }

                return _coCollaboratifVersionAttendue;
            }
        }

        /// <summary>
        /// 17.11.002 is five Builds below the shared 17.11.007 value.
        /// </summary>
        private const string _COPROFIVersionAttendueString = "17.11.002";
        private static Version _coProfiVersionAttendue;
        public static Version COPROFIVersionAttendue
        {
            get
            {
                if (_coProfiVersionAttendue == null)
                {
                    _coProfiVersionAttendue = new Version(VersionsMigrationBddV1711._COPROFIVersionAttendueString);
                }

                return _coProfiVersionAttendue;
            }
        }
    }
}
