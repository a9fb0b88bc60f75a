using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances
{
    /// <summary>
    /// Filtre de chargement des mouvements du tableau des dettes et créances.
    /// </summary>
    [DataContract]
    public class FiltreTDCListeMvt
    {
        /// <summary>
        /// Date de début des échéances retenues
        /// </summary>
        [DataMember]
        public DateTime? DateDebutEcheance { get; set; }

        /// <summary>
        /// Date de fin des échéances retenues
        /// </summary>
        [DataMember]
        public DateTime? DateFinEcheance { get; set; }

        /// <summary>
        /// Date de début des opérations retenues
        /// </summary>
        [DataMember]
        public DateTime? DateDebutOperation { get; set; }

        /// <summary>
        /// Date de fin des opérations retenues
        /// </summary>
        [DataMember]
        public DateTime? DateFinOperation { get; set; }

        /// <summary>
        /// Nombre maximum de lignes chargées (sans limite si null ou nul)
        /// </summary>
        [DataMember]
        public int? NbLigneChargeeMax { get; set; }
    }
}
