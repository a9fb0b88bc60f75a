namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications
{
    /// <summary>
    /// Interface d'un module capable de recevoir des notifications.
    /// </summary>
    public interface INotificationModule
    {
        /// <summary>
        /// Receives messages that the module processes in TraiterMessagesRecus.
        /// </summary>
        NotificationManager NotificationManager { get; }

        void TraiterMessagesRecus();
    }
}
