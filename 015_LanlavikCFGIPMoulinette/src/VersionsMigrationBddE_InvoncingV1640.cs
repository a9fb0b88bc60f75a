/*
 * Holds one expected version string and exposes it as a System.Version that is parsed on first
 * access and then cached in a static field.
 */
namespace Lanlavik.CFGIP.Moulinette {
	public static class VersionsMigrationBddE_InvoncingV1640 {
		#region CFGIP

		private const string _eInvoicingVersionAttendueString = "1.0.003";
		private static System.Version _eInvoicingVersionAttendue;

		public static System.Version E_INVOICINGVersionAttendue {
			get {
				if (_eInvoicingVersionAttendue == null) {
					_eInvoicingVersionAttendue = new System.Version(_eInvoicingVersionAttendueString);
				}
				return _eInvoicingVersionAttendue;
			}
		}

		#endregion
	}
}
