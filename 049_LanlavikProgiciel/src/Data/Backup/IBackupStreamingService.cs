using System.ServiceModel;
using Lanlavik.Data.Backup;

namespace Lanlavik.Progiciel.Data.Backup
{
    /// <summary>
    /// Service des sauvegardes du progiciel, transferts de fichiers.
    /// </summary>
    [ServiceContract]
    public interface IBackupStreamingService : IBackupBaseStreamingService
    {
    }
}
