using System.Text;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
namespace Lanlavik.Compta.Common.MigrationBase.CNT
{
    /// <summary>
    /// Classe permettant de notifier la présence de CNT dans une base de données. Utilise la télémétrie AppInsight.
    /// </summary>
    public class NotifieurPresenceCNTAppInsight : INotifieurPresenceCNT
    {
        /// <summary>
        /// Notifie la présence de fichiers de migration CNT dans le répertoire du serveur SQL.
        /// </summary>
        /// <returns>La notification de résultat.</returns>
        public BusinessResult NotifierPresenceCNT()
        {
            // Always returns a successful result, even though the event is only sent through
            // telemetry.
            Trace.TrackEvent(ApplicationResources.Instance.GetString("Common.CommonErrors.PresenceCNT"));
            return new BusinessResult();
        }
    }
}
