/*
 * Defines the expected component versions for the 17.21 migration step. Each property turns a
 * version string into a System.Version on its first read and keeps it in a private static field.
 * Later reads return that object. CO_PDX, COPROFI and VersionMinimumReference all hold 17.21.001,
 * each in its own field, so they are equal in value but are distinct objects. Each property stands
 * alone, so declaration order has no effect.
 */
using System;

namespace CO.Res.Unlocalized.Moulinette
{
    public static class VersionsMigrationBddV1721
    {
        /// <summary>
        /// 17.21.002 parses to Major 17, Minor 21, Build 2, one Build above the 17.21.001 minimum
        /// reference.
        /// </summary>
        private const string _CO_COMMUNVersionAttendueString = "17.21.002";
        private static Version _coCommunVersionAttendue;
        public static Version CO_COMMUNVersionAttendue
        {
            get
            {
                if (_coCommunVersionAttendue == null)
                {
                    _coCommunVersionAttendue = new Version(VersionsMigrationBddV1721._CO_COMMUNVersionAttendueString);
                }

                return _coCommunVersionAttendue;
            }
        }

        /// <summary>
        /// 17.21.006 is the highest value in this class.
        /// </summary>
        private const string _COVersionAttendueString = "17.21.006";
        private static Version _coVersionAttendue;
        public static Version COVersionAttendue
        {
            get
            {
                if (_coVersionAttendue == null)
                {
                    _coVersionAttendue = new Version(VersionsMigrationBddV1721._COVersionAttendueString);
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
                    _coGenPdxVersionAttendue = new Version(VersionsMigrationBddV1721._CO_GEN_PDXVersionAttendueString);
                }

                return _coGenPdxVersionAttendue;
            }
        }

        private const string _CO_PDXVersionAttendueString = "17.21.001";
        private static Version _coPdxVersionAttendue;
        public static Version CO_PDXVersionAttendue
        {
            get
            {
                if (_coPdxVersionAttendue == null)
                {
                    // The value is built from the literal "17.21.001", giving Build 1 and Revision
                    // -1.
                    _coPdxVersionAttendue = new Version("17.21.001");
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
                    _coCollaboratifVersionAttendue = new Version(VersionsMigrationBddV1721._CO_COLLABORATIFVersionAttendueString);
                }

                return _coCollaboratifVersionAttendue;
            }
        }

        private const string _COPROFIVersionAttendueString = "17.21.001";
        private static Version _coProfiVersionAttendue;
        public static Version COPROFIVersionAttendue
        {
            get
            {
                if (_coProfiVersionAttendue == null)
                {
                    _coProfiVersionAttendue = new Version("17.21.001");
                }

                return _coProfiVersionAttendue;
            }
        }

        /// <summary>
        /// Build is 1 here, so 17.21.000 compares below this minimum and 17.21.001 compares equal
        /// to it.
        /// </summary>
        private const string _VersionMinimumReferenceString = "17.21.001";
        private static Version _versionMinimumReference;
        public static Version VersionMinimumReference
        {
            get
            {
                if (_versionMinimumReference == null)
                {
                    // The object is created only while the field is null; every later read returns
                    // the stored object.
                    _versionMinimumReference = new Version("17.21.001");
                }

                return _versionMinimumReference;
            }
        }
    }
}
