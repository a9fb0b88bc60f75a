/*
 * Sends a command to a native receiver to delete budget forecasts for a transition period, passing
 * the period's start and end dates SOAP-serialized as one parameter.
 */
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Runtime.InteropServices.Serialization;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Previsionnel.Interop
{
    public class PrevInteropServiceSender : CONativeObjectBase
    {
        #region constructor

        /// <summary>
        /// The receiver name given to the base selects the native object that handles the commands.
        /// </summary>
        public PrevInteropServiceSender()
            : base("TPrevInteropServiceReceiver")
        { }

        #endregion

        #region commands

        private const string CST_COMMAND_SUPPRIMERPREVISIONSBUD = "SupprimerPrevisionsBud";

        public BusinessResult SupprimerPrevisionsBud(DateTime dateDebutPeriodeTransition, DateTime dateFinPeriodeTransition)
        {
            BusinessResult result = new BusinessResult();

            string param = SoapFormater.Serialize(new Periodes.Interop.ExerciceInteropPeriodeTransition()
            {
                DateDebut = dateDebutPeriodeTransition,
                DateFin = dateFinPeriodeTransition
            });

            // The native call reports through brExecute, which is merged so its errors become the
            // method's result.
            ExecuteToNativeWorld(CST_COMMAND_SUPPRIMERPREVISIONSBUD, param, out BusinessResult brExecute);
            result.Merge(brExecute);

            return result;
        }

        #endregion
    }
}
