using System;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.Defusion;
namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.Interop {
	/// <summary>
	/// Classe d'envoi du point de service d'interop vers le processus Win32.
	/// </summary>
	public class DefusionInteropServiceSender : CONativeObjectBase {

		/// <summary>
		/// Must match the command name the native receiver handles; renaming it here alone breaks
		/// the call.
		/// </summary>
		private const string CST_COMMAND_DEFUSIONNER_DOSSIER_GC =  "DefusionnerDossierGC";

		/// <summary>
		/// Constructeur par défaut.
		/// </summary>
		public DefusionInteropServiceSender():base("TDefusionInteropServiceReceiver") {
		}

		#region Codes
		#region DefusionnerTablesParadoxDossierGC
		/// <summary>Défusioner les entitées paradox d''un dossier GC.</summary>
		/// <param name="defusionInterop">Entité de défusion de dossier.</param>
		/// <returns>BusinessResult contenant l''erreur quand il y en a une.</returns>
		public static BusinessResult DefusionnerTablesParadoxDossierGC(EntiteDefusionDossierGCInterop defusionInterop) {
		
			// Left null so that a call which never fills the out parameter returns null rather
			// than an empty success.
			BusinessResult code = null;
		
			DefusionInteropServiceSender cls = new DefusionInteropServiceSender();
		
			// The command name picks the handler on the native receiver side; the entity travels
			// as a SOAP-serialized string. The result stays null if the native call does not
			// assign it.
			cls.ExecuteToNativeWorld(CST_COMMAND_DEFUSIONNER_DOSSIER_GC, SoapFormater.Serialize(defusionInterop), out code);
		
			return code;
		}
		#endregion
		#endregion
	}
}
