using System;

namespace Lanlavik.Windows.Controls.Web
{
    /// <summary>
    /// Méthodes et données d'argument pour l'événement OnPopupOpening.
    /// </summary>
    public class PopupOpeningEventArgs : EventArgs
    {
        /// <summary>
        /// L'url de la page ayant déclencé l'ouverture de la popup.
        /// </summary>
        private readonly string _targetUrl;

        /// <summary>
        /// Le nom de la popup.
        /// </summary>
        private readonly string _targetFrameName;

        /// <summary>
        /// Indique si on veut utiliser l"explorateur web par défaut.
        /// </summary>
        /// <value>
        ///   <c>true</c> si on utilise l'explorateur web par défaut; sinon, <c>false</c>.
        /// </value>
        public bool IsPopupInExternalBrowser { get; set; } = false;

        /// <summary>
        /// Construit une nouvelle instance de la classe <see cref="PopupOpeningEventArgs"/> en indiquant les informations sur la page en cours et le type de la popup a ouvrir
        /// </summary>
        /// <param name="targetUrl">l'url de la page ayant déclencé l'ouverture de la popup.</param>
        /// <param name="targetFrameName">
        /// Le nom de la popup.
        /// </param>
        public PopupOpeningEventArgs(string targetUrl, string targetFrameName)
        {
            // Target URL and frame name are fixed at construction. Only IsPopupInExternalBrowser
            // can be changed by handlers, and it starts false.
            this._targetUrl = targetUrl;
            this._targetFrameName = targetFrameName;
        }

        /// <summary>
        /// Obtient l'url de la page ayant déclencé l'ouverture de la popup
        /// </summary>
        /// <value>
        /// L'Url de la page ayant déclencé l'ouverture de la popup.
        /// </value>
        public string TargetUrl => this._targetUrl;

        /// <summary>
        /// Obtient le nom de la popup.
        /// </summary>
        /// <value>
        /// Le nom de la popup.
        /// </value>
        public string TargetFrameName => this._targetFrameName;
    }
}
