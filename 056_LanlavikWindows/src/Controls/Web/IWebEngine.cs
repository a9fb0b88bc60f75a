using System;
using System.Collections.Generic;
using System.Windows;

namespace Lanlavik.Windows.Controls.Web
{
    /// <summary>
    /// Contrat d'un moteur web (navigateur intégré) chargé depuis l'assemblage d'interopération web :
    /// son composant visuel, la navigation, et les échanges entre la page et l'application.
    /// </summary>
    public interface IWebEngine
    {
        /// <summary>
        /// Composant visuel du moteur, inséré dans le contrôle web.
        /// </summary>
        UIElement WebComponent { get; }

        /// <summary>
        /// Survient quand la page demande l'exécution d'une commande de l'application.
        /// </summary>
        event EventHandler<ExecuteToManagedWorldEventArgs> ExecuteToManagedWorld;

        /// <summary>
        /// Survient quand la page ouvre une fenêtre.
        /// </summary>
        event EventHandler<PopupOpeningEventArgs> PopupOpening;

        /// <summary>
        /// Survient quand la page envoie un message.
        /// </summary>
        event EventHandler<WebNotificationEventArgs> JavascriptMessageReceived;

        /// <summary>
        /// Initialise le moteur avec ses paramètres.
        /// </summary>
        void InitializeCefSharp(IWebEngineParameters webEngineParameters);

        /// <summary>
        /// Affiche l'adresse donnée.
        /// </summary>
        void Navigate(string url);

        /// <summary>
        /// Affiche le contenu HTML donné.
        /// </summary>
        void LoadHtmlContent(string html);

        /// <summary>
        /// Règle le niveau de zoom de la page.
        /// </summary>
        void SetZoomLevel(double zoomLevel);

        /// <summary>
        /// Exécute une commande de la page et renvoie sa réponse.
        /// </summary>
        string ExecuteToWebWorld(string keyInterop, string command, string[] args);

        /// <summary>
        /// Transmet à la page les informations de contexte de l'application.
        /// </summary>
        void SetInteropContext(Dictionary<string, string> information);

        /// <summary>
        /// Injecte dans la page le script d'identification.
        /// </summary>
        void InjectBenderIdentifierWebScript();
    }
}
