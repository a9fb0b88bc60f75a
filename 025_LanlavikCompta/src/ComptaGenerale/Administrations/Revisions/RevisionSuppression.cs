using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Identifiant nécessaire à la d'une revision avec le type sur l'élément supprimé
    /// </summary>
    [DataContract]
    public class RevisionSuppression
    {
        /// <summary>
        /// code de l'élément
        /// </summary>
        [DataMember]
        public string Code { get; set; }
        /// <summary>
        /// domaine de l'element supprimé
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }
        /// <summary>
        /// date de suppression
        /// </summary>
        [DataMember]
        public DateTime DtSuppression { get; set; }
        /// <summary>
        /// lib de l'element supprimé
        /// </summary>
        [DataMember]
        public string Lib { get; set; }
        /// <summary>
        /// dossier de l'élément supprimé
        /// </summary>
        [DataMember]
        public Guid PerimetreId { get; set; }
        /// <summary>
        /// type de la suppression
        /// </summary>
        [DataMember]
        public RevisionTypeElement TypeId { get; set; }
    }

}
