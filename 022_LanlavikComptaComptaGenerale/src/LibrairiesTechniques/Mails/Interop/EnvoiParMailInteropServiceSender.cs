/*
 * Sends a file name to a native receiver object that sends documents by mail, and returns that
 * receiver's result merged into a new BusinessResult. A null or empty name returns an empty result
 * without calling the native side.
 */
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Mails.Interop
{
    /// <summary>
	/// Désigne l'objet natif chargé de l'envoi de documents par mail.
	/// </summary>
	public class EnvoiParMailInteropServiceSender : CONativeObjectBase
	{
		private const string CST_COMMAND_ENVOI_PAR_MAIL = "EnvoiDocumentsParMail";

		public EnvoiParMailInteropServiceSender():base("TGestionEnvoiParMailServiceInteropReceiver")
		{
		}

		public BusinessResult EnvoiParMail(string nomfichier)
        {
			BusinessResult brRetour = new BusinessResult();

            if (!nomfichier.IsNullOrEmpty())
            {
				BusinessResult br;
				// The native result is merged, not returned directly, so the method always gives
				// back its own BusinessResult instance.
				this.ExecuteToNativeWorld(CST_COMMAND_ENVOI_PAR_MAIL, nomfichier, out br);
				brRetour.Merge(br);
			}
			return brRetour;
        }
	}
}
