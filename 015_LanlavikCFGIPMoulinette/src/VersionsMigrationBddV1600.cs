/*
 * Provides one expected CFGIP version. Its string is turned into a System.Version at the first
 * getter call and kept for later calls.
 */
namespace Lanlavik.CFGIP.Moulinette {
	public static class VersionsMigrationBddV1600 {
		#region CFGIP

		private const string _cfgipVersionAttendueString = "16.39.000";
		private static System.Version _cfgipVersionAttendue;

		public static System.Version CFGIPVersionAttendue {
			get {
				if (_cfgipVersionAttendue == null) {
					_cfgipVersionAttendue = new System.Version(_cfgipVersionAttendueString);
				}
				return _cfgipVersionAttendue;
			}
		}

		#endregion
	}
}
