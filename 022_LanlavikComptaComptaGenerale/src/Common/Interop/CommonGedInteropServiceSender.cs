/*
 * Asks the native side, through ExecuteToNativeWorld on the receiver named in the constructor, for
 * the GED document locations and turns the reply into a ParamDocumentGed. The reply is a SOAP
 * string that is deserialized into ParamDocumentGedInterop, and its two paths are copied across.
 */
using System;

using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.Common.Interop
{
    public class CommonGedInteropServiceSender : CONativeObjectBase
    {
        private const String COMMAND_OBTENIR_CHEMINS_EMPLACEMENTS_DOCUMENTS_GED = "COMMAND_OBTENIR_CHEMINS_EMPLACEMENTS_DOCUMENTS_GED";

        public CommonGedInteropServiceSender()
            : base("TCommonInteropServiceReceiver")
        {
        }

        public BusinessResult<ParamDocumentGed> ObtenirEmplacementDocumentsGed()
        {
            var result = new BusinessResult<ParamDocumentGed>();
            BusinessResult businessResult;
            // The command sends an empty argument, and the native result is merged before the
            // returned string is used.
            var paramDocGedIn = ExecuteToNativeWorld(COMMAND_OBTENIR_CHEMINS_EMPLACEMENTS_DOCUMENTS_GED, "", out businessResult);
            result.Merge(businessResult);
            // On failure or an empty reply, Value stays null and only the merged errors are
            // returned.
            if (result.IsSuccess && !paramDocGedIn.IsNullOrEmpty())
            {
                ParamDocumentGedInterop paramDocumentGedInterop;
                Lanlavik.Runtime.InteropServices.Serialization.SoapFormater.DeserializeString(paramDocGedIn, out paramDocumentGedInterop);
                result.Value = new ParamDocumentGed
                {
                    CheminEmplacementComptaGenerale = paramDocumentGedInterop.CheminEmplacementComptaGenerale,
                    CheminEmplacementRevision = paramDocumentGedInterop.CheminEmplacementRevision
                };
            }
            return result;
        }
    }
}
