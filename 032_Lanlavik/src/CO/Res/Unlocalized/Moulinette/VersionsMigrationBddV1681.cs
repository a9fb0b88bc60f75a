/*
 * Lists the expected component versions for the 16.81 migration step as lazily built
 * System.Version values. Each getter parses its constant on first read and keeps the object in a
 * static field. From then on it hands back that same instance. CO_PDXVersionAttendue keeps no
 * state and defers to VersionsMigrationBddV1380. The CO_GEN_PDX and CO_COLLABORATIF strings,
 * 13.99.001 and 13.99.018, are the same text as in the 16.71 step.
 */
using System;

namespace CO.Res.Unlocalized.Moulinette
{
    public static class VersionsMigrationBddV1681
    {
        private const string _CO_COMMUNVersionAttendueString = "16.81.004";
        private static Version _coCommunVersionAttendue;
        public static Version CO_COMMUNVersionAttendue
        {
            get
            {
                if (_coCommunVersionAttendue == null)
                {
                    _coCommunVersionAttendue = new Version(VersionsMigrationBddV1681._CO_COMMUNVersionAttendueString);
                }

                return _coCommunVersionAttendue;
            }
        }

        /// <summary>
        /// 16.81.007 compares above CO_COMMUN's 16.81.004. Major and Minor tie at 16 and 81, so
        /// Build decides, 7 against 4.
        /// </summary>
        private const string _COVersionAttendueString = "16.81.007";
        private static Version _coVersionAttendue;
        public static Version COVersionAttendue
        {
            get
            {
                if (_coVersionAttendue == null)
                {
                    _coVersionAttendue = new Version(VersionsMigrationBddV1681._COVersionAttendueString);
                }

                return _coVersionAttendue;
            }
        }

        public static Version CO_PDXVersionAttendue
        {
            get
            {
                // This reads through to another class on every call; nothing is cached here.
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
                    _coGenPdxVersionAttendue = new Version(VersionsMigrationBddV1681._CO_GEN_PDXVersionAttendueString);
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
                    _coCollaboratifVersionAttendue = new Version(VersionsMigrationBddV1681._CO_COLLABORATIFVersionAttendueString);
                }

                return _coCollaboratifVersionAttendue;
            }
        }

        /// <summary>
        /// Versions compare per component, not as text. 16.81.003 is below 16.81.004, and it is
        /// above 13.99.018 because Major 16 beats 13.
        /// </summary>
        private const string _COPROFIVersionAttendueString = "16.81.003";
        private static Version _coProfiVersionAttendue;
        public static Version COPROFIVersionAttendue
        {
            get
            {
                if (_coProfiVersionAttendue == null)
                {
                    _coProfiVersionAttendue = new Version(VersionsMigrationBddV1681._COPROFIVersionAttendueString);
                }

                return _coProfiVersionAttendue;
            }
        }
    }
}
