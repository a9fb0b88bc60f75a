#region

using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Interop;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Runtime.InteropServices.Serialization;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Echange
{
    /// <summary>
    /// Liste des commandes définies :
    /// </summary>
    public class EchangeInteropServiceSender : CONativeObjectBase
    {
        #region Constructeurs

        /// <summary>
        /// The name of the native receiver that gets every command sent by this class.
        /// </summary>
        public EchangeInteropServiceSender()
            : base("TEchangesServiceInteropReceiver")
        {
        }

        #endregion

        #region Membres privées statiques

        /// <summary>Teste l'existence du fichier coinvini</summary>
        private const string CST_COMMAND_EST_COINVINI_EXISTANT = "EST_COINVINI_EXISTANT";

        /// <summary>Lance l'export de vinifera</summary>
        private const string CST_COMMAND_LANCER_EXPORT_VINIFERA = "LANCER_EXPORT_VINIFERA";

        /// <summary>Publier les dossiers étalons</summary>
        private const string CST_COMMAND_PUBLIER_DOSSIERS_ETALON = "PUBLIER_DOSSIERS_ETALON";

        /// <summary>
        /// Existence du fichier de parametrage coinvini.txt
        /// </summary>
        public bool EstFichierCoInViniExistant()
        {
            // La valeur reçue correspond à "1" si le fichier existe. 
            BusinessResult result;
            // The response "1" means the file exists. Any other reply, including null, counts as
            // absent; the BusinessResult is ignored.
            string reponse = this.ExecuteToNativeWorld(CST_COMMAND_EST_COINVINI_EXISTANT, "", out result);
            return string.Equals(reponse, "1", System.StringComparison.Ordinal);
        }

        /// <summary>Lance l'export VINIFERA</summary>
        public void LancerExportVinifera(string identifiantInterface)
        {
            BusinessResult result;

            // The native side's result is discarded, so a failure here is silent.
            ExecuteToNativeWorld(CST_COMMAND_LANCER_EXPORT_VINIFERA, identifiantInterface, out result);
        }

        /// <summary>Publication des dossiers étalons</summary>
        /// <param name="listeEchangeCynebexInterop">Liste des éléments au format échange</param>
        public void PublierEtalons(ListeEchangeCynebexInterop listeEchangeCynebexInterop)
        {
            // The list is sent SOAP-serialized. This overload takes no result.
            ExecuteToNativeWorld(CST_COMMAND_PUBLIER_DOSSIERS_ETALON, SoapFormater.Serialize(listeEchangeCynebexInterop));
        }

        #endregion
    }
}
