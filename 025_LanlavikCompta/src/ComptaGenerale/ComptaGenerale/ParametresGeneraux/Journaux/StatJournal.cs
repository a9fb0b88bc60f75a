using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux
{
    /// <summary>
    /// Statistiques d'un journal sur un exercice
    /// </summary>
    [DataContract]
    public class StatJournal
    {
        /// <summary>
        /// Identifiant du journal
        /// </summary>
        [DataMember]
        public Guid JournalId { get; set; }

        /// <summary>
        /// Nombre d'écritures du journal
        /// </summary>
        [DataMember]
        public int NbEcritures { get; set; }

        /// <summary>
        /// Nombre de mouvements du journal
        /// </summary>
        [DataMember]
        public int NbMouvements { get; set; }

        /// <summary>
        /// Date de la dernière écriture du journal
        /// </summary>
        [DataMember]
        public DateTime? dtDerniereEcriture { get; set; }
    }
}
