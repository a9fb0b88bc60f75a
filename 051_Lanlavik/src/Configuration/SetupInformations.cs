namespace Lanlavik.Configuration
{
	public static class SetupInformations
	{
        /// <summary>
        /// Directory of the setup configuration. When not set, the directory of the current assembly is used.
        /// </summary>
        public static string SetupConfigDirectory
        {
            get
            {
                // Resolved lazily once; setting null makes the next read resolve it again.
                if (_setupConfigDirectory == null)
                {
                    // _setupConfigDirectory empty so let's try to find it from some location.

                    // 1. Get assembly's directory.
                    _setupConfigDirectory = IO.PathUtils.GetCurrentAssemblyPath();
                }
                return _setupConfigDirectory;
            }
            set
            {
                _setupConfigDirectory = value;
            }
        }

        private static string _setupConfigDirectory;
	}
}
