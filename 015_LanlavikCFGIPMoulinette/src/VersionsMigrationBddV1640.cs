/*
 * Exposes one expected CFGIP version, parsed into a System.Version on first read. Its Major of 20
 * makes it compare above every other version shown.
 */
namespace Lanlavik.CFGIP.Moulinette {
	public static class VersionsMigrationBddV1640 {
		#region CFGIP

		private const string _cfgipVersionAttendueString = "20.70.002";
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
