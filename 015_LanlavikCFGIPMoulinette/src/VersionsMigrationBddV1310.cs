/*
 * Exposes one expected CFGIP version, parsed from its constant string into a System.Version on
 * first read and cached afterwards.
 */
namespace Lanlavik.CFGIP.Moulinette
{
    public static class VersionsMigrationBddV1310
    {
        #region CFGIP
        /// <summary>
        /// Has three parts only, so Revision is -1 and this compares lower than 13.9.44.0.
        /// </summary>
        private const string _CFGIPVersionAttendueString = "13.09.044";
        private static System.Version _cfgipVersionAttendue;

        public static System.Version CFGIPVersionAttendue
        {
            get
            {
                if (_cfgipVersionAttendue == null)
                {
                    _cfgipVersionAttendue = new System.Version(_CFGIPVersionAttendueString);
                }
                return _cfgipVersionAttendue;
            }
        }
        #endregion
    }
}
