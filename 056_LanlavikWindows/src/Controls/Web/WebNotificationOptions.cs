namespace Lanlavik.Windows.Controls.Web
{
    /// <summary>
    /// classe décrivant les options de notification au visualisateur
    /// </summary>
    public class WebNotificationOptions
    {
        /// <summary>
        /// Récupère ou définit la description de la notification.
        /// </summary>
        /// <value>
        /// Description.
        /// </value>
        public string Body { get; set; }

        /// <summary>
        /// Récupère ou définit le TAG de notification
        /// </summary>
        /// <value>
        /// Le tag.
        /// </value>
        public string Tag { get; set; }

        /// <summary>
        /// Récupère ou définit une valeur indiquant si renotifier.
        /// </summary>
        /// <value>
        ///   <c>true</c> Si oui renotifier; sinon, <c>false</c>.
        /// </value>
        public bool Renotify { get; set; }

        /// <summary>
        /// Récupère ou définit une valeur indiquant si l'interaction est requise.
        /// </summary>
        /// <value>
        ///   <c>true</c> Si l'interaction est requise; sinon, <c>false</c>.
        /// </value>
        public bool RequireInteraction { get; set; }
    }
}
