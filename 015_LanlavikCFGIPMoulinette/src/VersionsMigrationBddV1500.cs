/*
 * Exposes one expected CFGIP version, lazily parsed and cached.
 */
namespace Lanlavik.CFGIP.Moulinette {
	public static class VersionsMigrationBddV1500 {
		#region CFGIP

		/// <summary>
		/// Minor is 113, yet this still compares below 16.39.0 because Major is compared first.
		/// </summary>
		private const string _cfgipVersionAttendueString = "15.113.000";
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
