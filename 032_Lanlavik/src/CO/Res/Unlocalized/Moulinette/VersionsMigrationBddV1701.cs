/*
 * Gives the expected component versions for the 17.01 migration step. Each property owns a const
 * string and a static Version field. It parses the string on first access and then keeps returning
 * the stored object. Here CO_PDXVersionAttendue has its own string, 13.49.001, and is built in the
 * same lazy way as the others. No property depends on another, so they can be read in any order.
 */
using System;

namespace CO.Res.Unlocalized.Moulinette
{
    public static class VersionsMigrationBddV1701
    {
        /// <summary>
        /// Parsing yields Major 17, Minor 1, Build 6. The "01" minor component becomes 1, so
        /// 17.01.006 equals 17.1.6.
        /// </summary>
        private const string _CO_COMMUNVersionAttendueString = "17.01.006";
        private static Version _coCommunVersionAttendue;
        public static Version CO_COMMUNVersionAttendue
        {
            get
            {
                if (_coCommunVersionAttendue == null)
                {
                    _coCommunVersionAttendue = new Version(VersionsMigrationBddV1701._CO_COMMUNVersionAttendueString);
                }

                return _coCommunVersionAttendue;
            }
        }

        private const string _COVersionAttendueString = "17.01.013";
        private static Version _coVersionAttendue;
        public static Version COVersionAttendue
        {
            get
            {
                if (_coVersionAttendue == null)
                {
                    _coVersionAttendue = new Version(VersionsMigrationBddV1701._COVersionAttendueString);
                }

                return _coVersionAttendue;
            }
        }

        /// <summary>
        /// 13.49.001 is below the 13.99.x values in this class: Major ties at 13, and Minor 49 is
        /// less than 99.
        /// </summary>
        private const string _CO_PDXVersionAttendueString = "13.49.001";
        private static Version _coPdxVersionAttendue;
        public static Version CO_PDXVersionAttendue
        {
            get
            {
                // The constructor runs only while the field is still null. After that every caller
                // gets the stored object, and because Version's properties are read-only, sharing
                // cannot alter it.
                if (_coPdxVersionAttendue == null)
                {
                    _coPdxVersionAttendue = new Version(VersionsMigrationBddV1701._CO_PDXVersionAttendueString);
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
                    _coGenPdxVersionAttendue = new Version(VersionsMigrationBddV1701._CO_GEN_PDXVersionAttendueString);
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
                    _coCollaboratifVersionAttendue = new Version(VersionsMigrationBddV1701._CO_COLLABORATIFVersionAttendueString);
                }

                return _coCollaboratifVersionAttendue;
            }
        }

        /// <summary>
        /// 17.01.001 is the lowest 17.01 value here, below CO_COMMUN's 17.01.006 and CO's
        /// 17.01.013.
        /// </summary>
        private const string _COPROFIVersionAttendueString = "17.01.001";
        private static Version _coProfiVersionAttendue;
        public static Version COPROFIVersionAttendue
        {
            get
            {
                if (_coProfiVersionAttendue == null)
                {
                    _coProfiVersionAttendue = new Version(VersionsMigrationBddV1701._COPROFIVersionAttendueString);
                }

                return _coProfiVersionAttendue;
            }
        }
    }
}
