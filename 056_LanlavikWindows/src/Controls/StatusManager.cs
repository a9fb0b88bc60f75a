using System.Collections.ObjectModel;
using System.Windows.Markup;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Gestionnaire des messages de la barre d'état d'un formulaire : un message par groupe de messages.
    /// </summary>
    [ContentProperty("MessageBodies")]
    public class StatusManager
    {
        private readonly Collection<MessageBodyManager> _messageBodies = new Collection<MessageBodyManager>();

        /// <summary>
        /// Messages du formulaire.
        /// </summary>
        public Collection<MessageBodyManager> MessageBodies
        {
            get { return _messageBodies; }
        }
    }
}
