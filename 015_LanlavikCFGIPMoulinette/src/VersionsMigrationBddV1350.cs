/*
 * Exposes one expected CFGIP version, kept as a string and parsed into a cached System.Version the
 * first time the property is read.
 */
namespace Lanlavik.CFGIP.Moulinette {
	public static class VersionsMigrationBddV1350 {
		#region CFGIP

		private const string _CFGIPVersionAttendueString = "13.49.018";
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
