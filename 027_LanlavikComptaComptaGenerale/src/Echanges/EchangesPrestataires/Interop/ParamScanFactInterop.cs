/*
 * Export choices for a dossier, sent as a data contract with no namespace: a CodeDossier and four
 * booleans selecting what to export.
 */
using EntIsaconnect = Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Interop;
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Interop
{
    [System.Runtime.Serialization.DataContract(Namespace = "")]
    public class ParamScanFactInterop
    {
        [System.Runtime.Serialization.DataMember(Order = 0)]
        public string CodeDossier { get; set; }

        [System.Runtime.Serialization.DataMember(Order = 1)]
        public bool ExporterCompteTVAJournaux { get; set; }

        [System.Runtime.Serialization.DataMember(Order = 2)]
        public bool ExporterAutresDonneesCPT { get; set; }

        [System.Runtime.Serialization.DataMember(Order = 3)]
        public bool ExporterAnalytique { get; set; }

        /// <summary>
        /// Order =4 is the same as Order = 4 since spacing does not matter; ExporterEcritures is
        /// serialized last.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Order =4)]
        public bool ExporterEcritures { get; set; }
    }
}
