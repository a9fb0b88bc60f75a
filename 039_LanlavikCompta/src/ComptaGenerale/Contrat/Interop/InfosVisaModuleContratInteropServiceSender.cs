/*
 * Sends a module's visa state (fiscal-year code, comment, visa flag) to the native receiver
 * "TContratInteropServiceReceiver" under the command "MajInfosVisaModule". The instance method
 * serializes the data and merges the native call's BusinessResult into the caller's. The static
 * wrapper creates a sender for a single call and disposes it afterwards.
 */
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Runtime.InteropServices.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Interop
{
    public class InfosVisaModuleContratInteropServiceSender : Lanlavik.Compta.Common.Interop.CONativeObjectBase
    {
        /// <summary>
        /// The string passed to the base constructor names the native receiver that the calls are
        /// sent to.
        /// </summary>
        public InfosVisaModuleContratInteropServiceSender()
            : base("TContratInteropServiceReceiver")
        {
        }

        public bool MajVariablesDico(int codeExercice, string commentaire, bool isModuleVise, BusinessResult br)
        {
            BusinessResult innerBR = null;

            var infosVisa = new InfosVisaModuleContratInterop()
                                    {
                                       CodeExercice = codeExercice,
                                       Commentaire = commentaire,
                                       ModuleVise = isModuleVise
                                    };

            this.ExecuteToNativeWorld("MajInfosVisaModule", SoapFormater.Serialize(infosVisa), out innerBR);
            br.Merge(innerBR);
            // The return value is the state of the caller's whole result after the merge, so
            // violations added before this call also make it false.
            return br.IsSuccess;
        }

        public static bool ExecuteMajVariablesDico(int codeExercice,
                                                   string commentaire,
                                                   bool isModuleVise,
                                                   BusinessResult br)
        {
            // Each call gets its own sender, and the using block disposes it even if
            // MajVariablesDico throws.
            using (InfosVisaModuleContratInteropServiceSender sender = new InfosVisaModuleContratInteropServiceSender())
            {
                return sender.MajVariablesDico(codeExercice,
                                               commentaire,
                                               isModuleVise,
                                               br);
            }
        }

    }
}
