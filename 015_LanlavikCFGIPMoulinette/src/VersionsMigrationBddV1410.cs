/*
 * Supplies one expected CFGIP version, parsed from a constant string on first access and kept in a
 * static field for later reads.
 */
namespace Lanlavik.CFGIP.Moulinette {
	public static class VersionsMigrationBddV1410 {
		#region CFGIP

		private const string _CFGIPVersionAttendueString = "14.09.015";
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
