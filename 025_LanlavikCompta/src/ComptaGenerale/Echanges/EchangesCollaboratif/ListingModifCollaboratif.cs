using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Counts returned to the interface for the selection criteria chosen there; both default to
    /// zero when nothing is set.
    /// </summary>
    [DataContract]
    public class ListingModifCollaboratif
    {
        /// <summary>
        /// Nombre d’écritures suivant les critères de sélection choisis dans l’interface.
        /// </summary>
        [DataMember]
        public int NbEcritures { get; set; }

        /// <summary>
        /// Nombre de relevés de caisse suivant les critères de sélection choisis dans l’interface.
        /// </summary>
        [DataMember]
        public int NbRelevesCaisse { get; set; }
    }
}
