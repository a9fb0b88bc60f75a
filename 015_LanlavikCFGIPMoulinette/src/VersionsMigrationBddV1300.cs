/*
 * Exposes three expected versions, for CFGIP, IM-Web and IP. Each is kept as a constant string and
 * parsed into a System.Version only on the first read of its property, then cached.
 */
namespace Lanlavik.CFGIP.Moulinette
{
    public static class VersionsMigrationBddV1300
    {
        #region CFGIP
        /// <summary>
        /// Parsed as Major 12, Minor 99, Build 99, Revision -1. Leading zeros are dropped, so
        /// comparisons are numeric, not textual.
        /// </summary>
        private const string _CFGIPVersionAttendueString = "12.99.099";
        private static System.Version _cfgipVersionAttendue;

        public static System.Version CFGIPVersionAttendue
        {
            get
            {
                // A null field means the string is not yet parsed. Once set, the field is never
                // reset, so every later read returns the same instance.
                if (_cfgipVersionAttendue == null)
                {
                    _cfgipVersionAttendue = new System.Version(_CFGIPVersionAttendueString);
                }
                return _cfgipVersionAttendue;
            }
        }
        #endregion

        #region IM-Web
        private const string _IWVersionAttendueString = "13.00.026";
        private static System.Version _iwVersionAttendue;

        public static System.Version IWVersionAttendue
        {
            get
            {
                if (_iwVersionAttendue == null)
                {
                    _iwVersionAttendue = new System.Version(_IWVersionAttendueString);
                }
                return _iwVersionAttendue;
            }
        }
        #endregion

        #region IP
        private const string _IPVersionAttendueString = "13.00.027";
        private static System.Version _ipVersionAttendue;

        public static System.Version IPVersionAttendue
        {
            get
            {
                if (_ipVersionAttendue == null)
                {
                    _ipVersionAttendue = new System.Version(_IPVersionAttendueString);
                }
                return _ipVersionAttendue;
            }
        }
        #endregion
    }
}
