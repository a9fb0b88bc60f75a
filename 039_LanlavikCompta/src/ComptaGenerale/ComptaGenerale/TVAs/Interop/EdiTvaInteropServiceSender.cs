using Lanlavik.Compta.Common.EDI.Interop;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Interop
{
    /// <summary>
    /// Sender du service EdiTVA - Interop
    /// </summary>
    public class EdiTvaInteropServiceSender : CONativeObjectBase
    {
        #region constantes

        /// <summary>
        /// Command names sent to the native receiver; each must match, character for character, a
        /// command the "TEdiTvaInteropServiceReceiver" side handles, so renaming one breaks that
        /// call.
        /// </summary>
        private const string CST_COMMAND_LANCERTELETRANSMISSION = "LancerTeletransmissionInterop";
        private const string CST_COMMAND_SUPPRIMERFICHIEREDI = "SupprimerFichierEdiInterop";

        #endregion constantes

        #region constructeur
        /// <summary>
        /// Initializes a new instance of the <see cref="EdiTvaInteropServiceSender"/> class.
        /// </summary>
        public EdiTvaInteropServiceSender()
            : base("TEdiTvaInteropServiceReceiver")
        {

        }

        #endregion constructeur

        #region methodes

        /// <summary>
        /// LancerTeletransmissionInterop : Chemin de la méthode ".NET"
        /// </summary>		
        /// <param name="teletrans">paramètre MethodeGenereFicEdi source</param>		
        /// <returns>BusinessResult Résultat de l'opération</returns>		
        public BusinessResult LancerTeletransmissionInterop(TeletransmissionInterop teletrans)
        {
            BusinessResult resultat;
            // The request crosses to the native side only as a SOAP-formatted string, so every
            // field the receiver reads must survive SoapFormater serialization.
            string serializedData = SoapFormater.Serialize(teletrans);
            // The outcome comes back through the out parameter; the method returns whatever the
            // native call set, without further checks.
            this.ExecuteToNativeWorld(CST_COMMAND_LANCERTELETRANSMISSION, serializedData, out resultat);
            return resultat;
        }

        /// <summary>
        /// SuprrimerFichierEdiInterop : Chemin de la méthode ".NET"
        /// </summary>		
        /// <param name="teletrans">paramètre MethodeGenereFicEdi source</param>		
        /// <returns>BusinessResult Résultat de l'opération</returns>		
        public BusinessResult SuprrimerFichierEdiInterop(TeletransmissionInterop teletrans)
        {
            BusinessResult resultat;
            // Same payload type as the transmission call; only the command name sent differs.
            string serializedData = SoapFormater.Serialize(teletrans);
            this.ExecuteToNativeWorld(CST_COMMAND_SUPPRIMERFICHIEREDI, serializedData, out resultat);
            return resultat;
        }
        #endregion methodes
    }
}
