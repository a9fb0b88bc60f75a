using System;
using Lanlavik.Windows.Controls.Web;


namespace Lanlavik.Windows.Controls.Web
{
    /// <summary>
    /// Arguments de l'événement de notification web.
    /// </summary>
    public class WebNotificationEventArgs : EventArgs
    {
        /// <summary>
        /// Récupère ou définit le type de notification.
        /// </summary>
        /// <value>
        /// Le type de notification.
        /// </value>
        public string Type { get; set; }

        /// <summary>
        /// Récupère ou définit l'action de notification.
        /// </summary>
        /// <value>
        /// L'action de notification.
        /// </value>
        public string Action { get; set; }

        /// <summary>
        /// Récupère ou définit le message de notification.
        /// </summary>
        /// <value>
        /// Le message de notification.
        /// </value>
        public string Message { get; set; }


        /// <summary>
        /// Récupère ou définit les options.
        /// </summary>
        /// <value>
        /// Les options.
        /// </value>
        public WebNotificationOptions Options { get; set; }

        /// <summary>
        /// Récupère ou définit une valeur indiquant si la notification est destinée au débogage.
        /// </summary>
        /// <value>
        ///   <c>true</c> Si debug ; sinon, <c>false</c>.
        /// </value>
        public bool IsForDebug { get; set; }
    }
}
