/*
 * Sends requests from managed code to a named native receiver and turns the SOAP reply into rights
 * data for the dossier.
 */
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits.Interop
{
    /// <summary>Classe d'émission des évènements vers la couche UI native (C++Builder)
    /// </summary>
    public class GestionDesDroitsServiceSender : CONativeObjectBase
    {
        #region Initialisation

        /// <summary>
        /// The base is given the name of the native receiver that gets these calls.
        /// </summary>
        public GestionDesDroitsServiceSender()
            : base("TGestionDroitsServiceInteropReceiver")
        {
        }

        #endregion

        public SpecificitesDossierDroitsInterop ChargerSpecificitesDossierDroits(out BusinessResult br)
        {
            SpecificitesDossierDroitsInterop result = new SpecificitesDossierDroitsInterop();

            // The command is sent with an empty argument.
            string serializeDroits = ExecuteToNativeWorld("ObtenirSpecificitesDossierDroits", "", out br);
            // On failure or an empty reply, the new default instance is returned as it is.
            if (br.IsSuccess && !string.IsNullOrEmpty(serializeDroits))
            {
                SoapFormater.DeserializeString(serializeDroits, out result);
            }

            return result;
        }
    }
}
