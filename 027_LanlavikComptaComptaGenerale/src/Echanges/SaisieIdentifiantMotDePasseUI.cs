/*
 * Holds an identifier, a password, a title and a message as four string properties, each null
 * until set.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
	public class SaisieIdentifiantMotDePasseUI
	{
		public string Identifiant
		{
			get;
			set;
		}	
		
		public string MotDePasse
		{
			get;
			set;
		}	
		
		public string Titre
		{
			get;
			set;
		}	
		
		public string Message
		{
			get;
			set;
		}	

	}
}
