using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale
{
    /// <summary>
    /// Notification émise au cours d'un échange de la comptabilité (message, résultat métier de l'étape et niveau de verbosité)
    /// </summary>
    public class NotificationEchange : DataTransferNotificationBase
    {
        /// <summary>
        /// Niveau de verbosité de la notification (niveau à partir duquel elle figure dans le rapport)
        /// </summary>
        public int VerbosityLevel { get; set; }
    }
}
