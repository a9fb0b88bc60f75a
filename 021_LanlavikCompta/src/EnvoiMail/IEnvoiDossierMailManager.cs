/*
 * Declares one operation that opens the window for sending a dossier by mail.
 */
using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Lanlavik.ComponentModel;
using Lanlavik.Progiciel.Data;

namespace Lanlavik.Compta.EnvoiMail
{
	public interface IEnvoiDossierMailManager
	{
		BusinessResult<Message> OuvrirFenetreEnvoiDossierMail(bool support);
	}
}
