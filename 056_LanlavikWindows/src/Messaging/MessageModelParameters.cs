using Lanlavik.ComponentModel;
using Lanlavik.Data.Messaging;

namespace Lanlavik.Windows.Messaging
{
    /// <summary>
    /// Classe pour la récupération des modèles de messages
    /// </summary>
    internal class MessageModelParameters
    {
        /// <summary>
        /// Récupérateur du contexte commun.
        /// </summary>
        public IObjectProvider Context { get; set; }
    }
}
