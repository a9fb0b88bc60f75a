using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices.Serialization;
using System;


namespace Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.Interop
{
    /// <summary>
    /// Envoi les commandes vers le cœur de l'application.
    /// </summary>
    public class AuditeurClientInteropServiceSender : CONativeObjectBase
    {
        private const string CST_COMMAND_INIT_CHEMIN_BASE = "InitBaseCommune";
        private const string CST_COMMAND_AUDITER_PREST = "AuditerPrest";
        private const string CST_COMMAND_AUDITER_DOSSIER = "AuditerDossier";

        /// <summary>
        /// Constructeur
        /// </summary>
        public AuditeurClientInteropServiceSender()
            : base("TAuditeurClientInteropReceiver")
        {
        }

        /// <summary>
        /// Initialise la base commune dans la couche métier.
        /// </summary>
        /// <param name="cheminBaseCommune">Le chemin de la base commune.</param>
        /// <returns>un BusinessResult</returns>
        public BusinessResult InitialiserbaseCommune(string cheminBaseCommune)
        {
            BusinessResult result;
            // The native command returns no payload here; only its status is kept.
            ExecuteToNativeWorld(CST_COMMAND_INIT_CHEMIN_BASE, cheminBaseCommune, out result);
            return result;
        }
        
        /// <summary>
        /// Audite les prévisions d'une base d'un prestataire
        /// </summary>
        public BusinessResult<AuditClientInterop> AuditerPrevisionsPrest()
        {
            BusinessResult<AuditClientInterop> resultat = new BusinessResult<AuditClientInterop>();
            BusinessResult resultInteroperation;

            // The provider audit takes no argument, so an empty string is sent.
            string returnString = ExecuteToNativeWorld(CST_COMMAND_AUDITER_PREST, string.Empty, out resultInteroperation);
            resultat.Merge(resultInteroperation);

            if (resultat.IsSuccess)
            {
                AuditClientInterop auditResultat;
                // The deserialisation outcome is not checked, so Value may be whatever the out
                // parameter holds after a failed parse.
                SoapFormater.DeserializeString<AuditClientInterop>(returnString, out auditResultat);
                resultat.Value = auditResultat;
            }

            return resultat;
        }

        /// <summary>
        /// Audite les prévisions d'un dossier
        /// </summary>
        /// <param name="codeDossier">Code du dossier</param>
        /// <returns>Un résultat de service </returns>
        public BusinessResult<AuditClientInterop> AuditerPrevisionsDossier(String codeDossier)
        {
            BusinessResult<AuditClientInterop> resultat = new BusinessResult<AuditClientInterop>();
            BusinessResult resultInteroperation;
            string returnString = ExecuteToNativeWorld(CST_COMMAND_AUDITER_DOSSIER, codeDossier, out resultInteroperation);
            resultat.Merge(resultInteroperation);

            if (resultat.IsSuccess)
            {
                AuditClientInterop auditResultat;
                SoapFormater.DeserializeString<AuditClientInterop>(returnString, out auditResultat);
                resultat.Value = auditResultat;
            }

            return resultat;
        }
    }
}
