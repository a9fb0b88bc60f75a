using System;
using System.Collections.ObjectModel;
using Lanlavik.Data.Messaging;

namespace Lanlavik.Windows.Messaging
{
    /// <summary>
    /// Représenta un message pour l'affichage sur l'IHM.
    /// </summary>
    internal class UIMessage
    {
        /// <summary>
        /// Message à afficher.
        /// </summary>
        public Message Message { get; set; }

        /// <summary>
        /// Paramétrage du compte de messagerie utilisé pour l'envoi.
        /// </summary>
        public MessagingParameter MessagingAccountParameter { get; set; }

        /// <summary>
        /// Type de contenu Html, Texte.
        /// </summary>
        public MessageContentFormat ContentFormat { get; set; }

        /// <summary>
        /// Libellé du modèle du dernier de messagerie. Par defaut "Libre".
        /// </summary>
        public string LastMessageModelLabel { get; set; }

        /// <summary>
        /// Liste des distinaires de sevoir les messages dans l'IHM.
        /// </summary>
        private readonly Collection<Guid> _toDisplayed = new Collection<Guid>();

        /// <summary>
        /// Liste des distinaires de sevoir les messages dans l'IHM.
        /// </summary>
        public Collection<Guid> ToDisplayed
        {
            // The recipient lists are read-only references created with the object. Callers fill
            // them in place, and they are never null.
            get { return _toDisplayed; }
        }
        /// <summary>
        /// Liste des carbon copy de sevoir les messages dans l'IHM.
        /// </summary>
        private readonly Collection<Guid> _carbonCopyDisplayed = new Collection<Guid>();

        /// <summary>
        /// Liste des carbon copy de sevoir les messages dans l'IHM.
        /// </summary>
        public Collection<Guid> CarbonCopyDisplayed
        {
            // The carbon copy list follows the same rule: one collection per message, edited in
            // place.
            get { return _carbonCopyDisplayed; }
        }


        /// <summary>
        /// Liste des blind carbon copy de sevoir les messages dans l'IHM.
        /// </summary>
        private readonly Collection<Guid> _blindCarbonCopyDisplayed = new Collection<Guid>();

        /// <summary>
        /// Liste des blind carbon copy de sevoir les messages dans l'IHM.
        /// </summary>
        public Collection<Guid> BlindCarbonCopyDisplayed
        {
            // The blind carbon copy list follows the same rule. Nothing here prevents a Guid from
            // appearing in several lists, or twice in one.
            get { return _blindCarbonCopyDisplayed; }
        }
    }
}
