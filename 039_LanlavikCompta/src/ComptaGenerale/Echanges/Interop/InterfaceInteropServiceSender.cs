using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.Windows;
using Lanlavik.Compta.Common.Interop;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Interop
{
	/// <summary>
	/// ProcessusNatif COM qui permet de dire au C++ de lancer certaines commandes
	/// </summary>
	public class InterfaceInteropServiceSender : CONativeObjectBase
	{
		const string COMMANDE_GENERER_FICHIER_FEC = "GENERER_FICHIER_FEC";
		const string GENERER_FICHIER_SORTIE_GEN_ETAT = "GENERER_FICHIER_SORTIE_GEN_ETAT";

		public InterfaceInteropServiceSender()
			: base("TInterfaceInteropServiceReceiver")
		{
		}

		/// <summary>
		/// Demande la génération du fichier FEC
		/// </summary>
		/// <param name="paramInterop">paramètres d'export du fichier FEC</param>
		/// <returns>le résultat de l'opération d'export</returns>
		public BusinessResult GenererFichierFEC(ExportFichierFECParamInterop paramInterop)
		{
			var result = new BusinessResult();
			// The parameters go to the host as a SOAP-serialized string, matching the way the
			// receiver reads its own arguments.
			var argument = SoapFormater.Serialize(paramInterop);
			BusinessResult resultInterop;
			base.ExecuteToNativeWorld(COMMANDE_GENERER_FICHIER_FEC, argument, out resultInterop);
			result.Merge(resultInterop);
			return result;
		}

		public BusinessResult<string> GenererFichierSortieGenerateurEtat(FichierSortieGenerateurEtatParamInterop paramInterop)
		{
			BusinessResult<string> result = new BusinessResult<string>();
			var arguments = SoapFormater.Serialize(paramInterop);
			BusinessResult resultInterop;
			// The string returned by the host call becomes the result value, and any errors
			// reported by the host are merged in after it.
			result.Value = base.ExecuteToNativeWorld(GENERER_FICHIER_SORTIE_GEN_ETAT, arguments, out resultInterop);
			result.Merge(resultInterop);
			return result;
		}
	}
}
