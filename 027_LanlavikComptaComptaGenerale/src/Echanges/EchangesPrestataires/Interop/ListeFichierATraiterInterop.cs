/*
 * Interop data contract with no XML namespace. It carries the list of files to process and options
 * such as whether to show a file selection window, which report type to display, and whether to
 * ignore WWZ files.
 */
using EntIsaconnect = Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Interop;
using Lanlavik.Compta.Common.Interop;
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Interop
{
    /// <summary>
    /// Contient les informations de la fenêtre principale d'isaconnect 
    /// dont le fonctionnement (si possible) reste au même pour les autres prestataires
    /// </summary>
    [System.Runtime.Serialization.DataContract(Namespace = "")]
    public class ListeFichierATraiterInterop
    {
        /// <summary>
        /// Order values 0 to 6 fix the element sequence; inserting a member mid-sequence or
        /// renumbering changes what DataContractSerializer expects when reading.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Order = 0)]
        public ListeChainesInteropCollectionContainer ListeATraiter { get; set; }

        [System.Runtime.Serialization.DataMember(Order = 1)]
        public bool AfficherFenetreSelectionFichier { get; set; }

        /// <summary>
        /// A bare int; this class gives no meaning to its values.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Order = 2)]
        public int TypeRapportAffiche { get; set; }

        [System.Runtime.Serialization.DataMember(Order = 3)]
        public string IdFonctionnelRapport { get; set; }

        [System.Runtime.Serialization.DataMember(Order = 4)]
        public bool ReceptionPourCynebex { get; set; }
        
        [System.Runtime.Serialization.DataMember(Order = 5)]
        public string CheminDossier { get; set; }

        [System.Runtime.Serialization.DataMember(Order = 6)]
        public bool IgnorerFichiersWWZ { get; set; }
    }
}
