using Lanlavik.Data;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Mails
{
    /// <summary>
    /// Méthode d'envoi des mails
    /// </summary>
    public interface IEnvoyeurMail
    {
        /// <summary>
        /// Méthode d'envoi d'un mail
        /// </summary>
        /// <param name="sujet">Sujet du mail</param>
        /// <param name="corps">Corps du mail</param>
        /// <param name="destinataires">liste de destinataires</param>
        /// <param name="piecesJointes">liste de pieces jointes</param>
        BusinessResult Envoyer(string sujet, string corps, IEnumerable<string> destinataires, IEnumerable<string> piecesJointes = null);
    }
}
