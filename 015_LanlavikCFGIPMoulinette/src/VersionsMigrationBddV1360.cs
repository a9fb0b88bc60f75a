/*
 * Provides the expected CFGIP version as a System.Version. The constant string is parsed once, on
 * the first getter call, then reused.
 */
namespace Lanlavik.CFGIP.Moulinette {
	public static class VersionsMigrationBddV1360 {
		#region CFGIP

		private const string _cfgipVersionAttendueString = "13.59.036";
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
