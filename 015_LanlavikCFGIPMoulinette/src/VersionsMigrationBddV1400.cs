/*
 * Supplies one expected CFGIP version, lazily parsed and cached.
 */
namespace Lanlavik.CFGIP.Moulinette {
	public static class VersionsMigrationBddV1400 {
		#region CFGIP

		/// <summary>
		/// Parses to 13.99.26, so it sorts after 13.59.36 and before 14.9.15.
		/// </summary>
		private const string _CFGIPVersionAttendueString = "13.99.026";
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
