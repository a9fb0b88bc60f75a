using System.ServiceModel;
using Lanlavik.Data.Backup;

namespace Lanlavik.Progiciel.Data.Backup
{
    /// <summary>
    /// Service des sauvegardes du progiciel, opérations sans réponse.
    /// </summary>
    [ServiceContract]
    public interface IBackupOneWayService : IBackupBaseOneWayService
    {
    }
}
