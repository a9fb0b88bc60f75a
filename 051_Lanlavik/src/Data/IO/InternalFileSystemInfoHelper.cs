using System.IO;

namespace Lanlavik.Data.IO
{
    /// <summary>
    /// Service courant des noms de fichiers ou de répertoires : celui que l'application a enregistré, sinon le
    /// service par défaut.
    /// </summary>
    public static class InternalFileSystemInfoHelper<TInfo, TService, TDefaultService>
        where TInfo : FileSystemInfo
        where TService : class
        where TDefaultService : TService, new()
    {
        private static readonly object _sync = new object();
        private static TService _service;

        /// <summary>
        /// Service courant.
        /// </summary>
        public static TService Service
        {
            get
            {
                lock (_sync)
                {
                    return _service ?? (_service = new TDefaultService());
                }
            }
        }

        /// <summary>
        /// Enregistre le service de l'application.
        /// </summary>
        public static void RegisterService<TRegisteredService>()
            where TRegisteredService : TService, new()
        {
            lock (_sync)
            {
                _service = new TRegisteredService();
            }
        }

        /// <summary>
        /// Revient au service par défaut.
        /// </summary>
        public static void RegisterDefaultService()
        {
            lock (_sync)
            {
                _service = new TDefaultService();
            }
        }
    }
}
