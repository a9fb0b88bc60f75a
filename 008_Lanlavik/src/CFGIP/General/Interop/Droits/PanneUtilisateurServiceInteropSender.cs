using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Runtime.InteropServices.Serialization;

namespace Lanlavik.CFGIP.General.Interop.Droits
{
	/// <summary>Classe qui permet d appeler les fonctions du Wrapper de panne.</summary>
	public class PanneUtilisateurServiceInteropSender : NativeObjectBase
	{
		/// <summary>Constructeur de la classe.</summary>
		public PanneUtilisateurServiceInteropSender()
		{
			// Binds this sender to the native maintenance-lock receiver in the shared DLL.
			InteropObject o = new InteropObject();

			o.TypeName = "TCfgiPanneUtilisateurInteropReceiver";
			o.DllName = NativeFormManagers.DllName;

			o.Load();

			this.SetNativeWorldConnector(o);
		}

		/// <summary>Poser la panne.</summary>
		public void PoserPanne(out BusinessResult br)
		{
			// No data is needed; the command name alone sets the lock.
			this.ExecuteToNativeWorld("PoserPanne", "", out br);
		}

		/// <summary>Supprimer la panne.</summary>
		public void SupprimerPanne(out BusinessResult br)
		{
			// Lifts the lock set by PoserPanne.
			this.ExecuteToNativeWorld("SupprimerPanne", "", out br);
		}
	}
}
