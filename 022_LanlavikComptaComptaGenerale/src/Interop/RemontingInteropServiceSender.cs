using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Interop
{
	/// <summary>
	/// Remonting iterop service sender
	/// </summary>
	public class RemontingInteropServiceSender : CONativeObjectBase
	{
		/// <summary>
		/// Désigne l'objet natif récepteur des informations du service
		/// </summary>
		public RemontingInteropServiceSender():base("TRemontingInteropReceiver")
		{
		}

		/// <summary>
		/// Initialise le contexte delphi remoting vers localoffice
		/// </summary>
		/// <param name="baseDeDonnees">La base de données comptable du dossier</param>
		public void InitialiserContexteDelphiRemoting(string baseDeDonnees)
		{            			
			BusinessResult result;
			// The status returned by the native side is ignored, so a failure to initialise is not
			// reported to the caller.
			ExecuteToNativeWorld("InitialiserConxtexteDelphiRemoting", baseDeDonnees, out result);            
		}

		/// <summary>
		/// Libère le contexte delphi remoting vers localoffice
		/// </summary>
		/// <param name="baseDeDonnees">La base de données comptable du dossier</param>
		public void LibererContexteDelphiRemoting(string baseDeDonnees)
		{			
			BusinessResult result;
			// The status returned by the native side is also ignored here.
			ExecuteToNativeWorld("LibererContexteDelphiRemoting", baseDeDonnees, out result);			
		}
	}
}
