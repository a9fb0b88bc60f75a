/*
 * Gives the expected CFGIP version as a System.Version, parsing the constant only on first read
 * and returning the stored instance afterwards.
 */
namespace Lanlavik.CFGIP.Moulinette {
	public static class VersionsMigrationBddV1425 {
		#region CFGIP

		private const string _CFGIPVersionAttendueString = "14.24.053";
		private static System.Version _cfgipVersionAttendue;

		public static System.Version CFGIPVersionAttendue {
			get {
				if (_cfgipVersionAttendue == null) {
					_cfgipVersionAttendue = new System.Version(_CFGIPVersionAttendueString);
				}
				return _cfgipVersionAttendue;
			}
		}

		#endregion
	}
}
