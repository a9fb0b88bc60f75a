using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations
{
    /// <summary>
    /// Classe représentant l'entête de situation pour l'import
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class LigneEnteteImportSituation
    {
        /// <summary>
        /// Id PerCpta
        /// </summary>
        [Key]
        public Guid Id
        {
            // Marked as a key but carries no DataMember, so it is not serialized and reads
            // Guid.Empty on the receiving side.
            get;
            set;
        }
        /// <summary>
        /// Libellé de la situation
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Libelle
        {
            get;
            set;
        }
        /// <summary>
        /// Date Début
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public DateTime DateDebut
        {
            // DateTime is not nullable, so an unset date reads as DateTime.MinValue rather than
            // null.
            get;
            set;
        }
        /// <summary>
        /// Date Fin
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public DateTime DateFin
        {
            get;
            set;
        }
        /// <summary>
        /// Est ouverte
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool EstOuverte
        {
            get;
            set;
        }
    }
}
