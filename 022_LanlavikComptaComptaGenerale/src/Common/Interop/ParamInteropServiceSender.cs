/*
 * Sends the native receiver a command to synchronise the folder's management indicator, passing
 * the flag as text.
 */
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop
{
    public class ParamInteropServiceSender : CONativeObjectBase
    {
        private const String CST_COMMAND_SYNCHRONISER_INDICATEURDOSSIERGESTION = "SYNCHRONISER_INDICATEURDOSSIERGESTION";

        public ParamInteropServiceSender()
            : base("TParamInteropServiceReceiver")
        {

        }

        public BusinessResult SynchroniserPassageDossierEnGestion(bool etatPrefJnxGestion)
        {
            // The flag is sent as "1" for true and "0" for false, and the native call's result is
            // returned as it is.
            string value = "0";

            if (etatPrefJnxGestion)
            {
                value = "1";
            }

            BusinessResult result;
            ExecuteToNativeWorld(CST_COMMAND_SYNCHRONISER_INDICATEURDOSSIERGESTION, value, out result);

            return result;
        }
    }
}
