using Lanlavik.Data;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.Chat
{
    /// <summary>
    /// Informations que l'application donne à l'assistant conversationnel sur l'utilisateur courant
    /// </summary>
    public interface IChatBotInformationProvider
    {
        /// <summary>
        /// Compétences que propose l'application pour l'utilisateur courant, chacune identifiée par un code unique
        /// </summary>
        BusinessResult<IEnumerable<string>> GetCompetences();

        /// <summary>
        /// Contexte applicatif de l'utilisateur courant, en paires identifiant/valeur
        /// </summary>
        BusinessResult<IEnumerable<KeyValuePair<string, string>>> GetContext();
    }
}
