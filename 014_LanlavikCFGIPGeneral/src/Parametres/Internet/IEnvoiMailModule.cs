using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Lanlavik.Windows.Messaging;

namespace Lanlavik.CFGIP.General.Parametres.Internet
{
	/// <summary>
	/// Module de saisie d'un mail à envoyer
	/// </summary>
	public interface IEnvoiMailModule
	{
		/// <summary>
		/// Envoyer le mail
		/// </summary>
		BusinessResult<Message> EnvoyerMail(EnvoiMailUI envoiMailUI, SendMode sendMode = default(SendMode));
	}
}
