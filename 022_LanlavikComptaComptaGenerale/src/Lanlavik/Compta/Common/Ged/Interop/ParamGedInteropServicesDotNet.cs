/*
 * Carries document-management settings across the boundary between the native host and the managed
 * services. The receiver handles one incoming command whose argument is a zip file path. It reads
 * that file into memory and hands it to a streaming import service. It deletes the file when the
 * import succeeds and puts the result on the event args. The sender works the other way: it issues
 * two commands to a named native receiver and deserializes the SOAP strings that come back into
 * collections.
 */
using System;
using System.IO;
using Lanlavik.Data;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Transverses.GEDs;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;


namespace Lanlavik.Compta.Common.Ged.Interop
{
    public class ParamGedInteropServiceReceiver : CONativeObjectBase
    {
        /// <summary>
        /// Traiter les commandes de l'interop
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void CallFromNativeWorld(object sender, ComponentModel.CallBackEventArgs e)
        {
            // Only this command is handled, matched without regard to case; any other command
            // leaves the event args untouched.
            if (string.Equals(e.Command, "IntegrerFichierDiffusionParamGed", StringComparison.OrdinalIgnoreCase))
            {
                // The arguments hold the zip path; a null or empty path does nothing, so no
                // BusinessResult is set.
                var sCheminFichierZip = e.Arguments;

                // Lire le fichier template
                if (!string.IsNullOrEmpty(sCheminFichierZip))
                {
                    MemoryStream memoryStream;

                    // Copying the whole file into memory lets the file handle close before the
                    // import runs, so the file can be deleted afterwards.
                    using (FileStream inFile = System.IO.File.Open(sCheminFichierZip, FileMode.Open, FileAccess.Read))
                    {
                        byte[] content = new byte[inFile.Length];
                        inFile.Read(content, 0, (int)inFile.Length);
                        memoryStream = new MemoryStream(content);
                    }
                    // Importer
                    IDiffusionParamGedStreamingService svc = ServiceProviderHelper<IDiffusionParamGedStreamingService>.Instance;
                    var paramStreaming = new StreamParameters { InStream = memoryStream };
                    try
                    {
                        ResponseBase response = svc.IntegrerFichierDiffusionParamGed(paramStreaming);
                        // The zip is deleted only on success; a failed import leaves it on disk.
                        if (response.Br.IsSuccess)
                        {
                            System.IO.File.Delete(sCheminFichierZip);
                        }
                        e.BusinessResult = response.Br;
                    }
                    finally
                    {
                        // The finally block releases the streaming service and disposes the
                        // in-memory copy even if the import throws.
                        ServiceStreamingHelper.LibererServiceStreaming(svc);
                        // Libérer le flux d'entrée
                        paramStreaming.InStream.Dispose();
                    }
                }
            }
        }
    }

    public class ParamGedInteropServiceSender : CONativeObjectBase
    {
        private const string CST_COMMAND_CHARGERTYPEETATGED = "ChargerTypeEtatGEDInterop";
        private const string CST_COMMAND_CHARGERPLAQUETTEGED = "ChargerPlaquetteGEDInterop";

        /// <summary>
        /// The name passed to the base is the native receiver that both commands target.
        /// </summary>
        public ParamGedInteropServiceSender() : base("TParamGedServiceInteropReceiver") { }

        public TypeEtatCollectionContainer ChargerTypeEtatGEDInterop(out BusinessResult br)
        {
            // Appel du service
            string typeEtatCollection = ExecuteToNativeWorld(CST_COMMAND_CHARGERTYPEETATGED, "", out br);
            // Stays null when the native side returns an empty string, while br still reports the
            // call's outcome.
            TypeEtatCollectionContainer nativeTypeEtatCollection = null;
            // Renvoyer les types d'états disponibles
            if (!string.IsNullOrEmpty(typeEtatCollection))
            {
                SoapFormater.DeserializeString(typeEtatCollection, out nativeTypeEtatCollection);
            }
            return nativeTypeEtatCollection;
        }
        public PlaquetteCollectionContainer ChargerPlaquetteGEDInterop(out BusinessResult br)
        {
            // Appel du service
            string plaquetteCollection = ExecuteToNativeWorld(CST_COMMAND_CHARGERPLAQUETTEGED, "", out br);
            PlaquetteCollectionContainer nativePlaquetteCollection = null;
            // Renvoyer les plaquettes disponibles
            if (!string.IsNullOrEmpty(plaquetteCollection))
            {
                SoapFormater.DeserializeString(plaquetteCollection, out nativePlaquetteCollection);
            }
            return nativePlaquetteCollection;
        }
    }
}
