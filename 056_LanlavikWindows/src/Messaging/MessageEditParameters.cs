using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Lanlavik.Messaging;
using Lanlavik.Windows.Data;

namespace Lanlavik.Windows.Messaging
{
    /// <summary>
    /// Cette classe permet de transmettre plusieurs paramètres à la fenêtre modale de MessageEditForm. 
    /// Elle contient toutes les données de la navigation entre les pages suivant/précédent, l'envoi et annulation.
    /// </summary>
    internal class MessageEditParameters
    {
        #region Properties

        /// <summary>
        /// Le message à utiliser.
        /// </summary>
        public Message Message { get; set; }

        /// <summary>
        /// Le contexte d'édition du message.
        /// </summary>
        public MessageEditContext EditingContext { get; set; }

        /// <summary>
        /// Le manager attaché au message à utiliser pour pouvoir récupérer les destinataires et le
        /// contexte de message.
        /// </summary>
        public UIMessageManager MessageManager { get; set; }

        /// <summary>
        /// Stays null until first read; the getter then creates an empty result, so callers never
        /// receive null unless null was set and read back before the getter runs.
        /// </summary>
        private BusinessResult _internalBusinessResult = null;
        /// <summary>
        /// Résultat du BusinessResult contenant les erreurs sur l'envoi de message.
        /// </summary>
        public BusinessResult InternalBusinessResult
        {
            get
            {
                // Lazy creation: a result that was never set reads as an empty BusinessResult with
                // no errors, so send errors can be added straight away without a null check.
                if (_internalBusinessResult == null)
                {
                    _internalBusinessResult = new BusinessResult();
                }
                return _internalBusinessResult;
            }
            set
            {
                _internalBusinessResult = value;
            }
        }

        #endregion
    }
}
