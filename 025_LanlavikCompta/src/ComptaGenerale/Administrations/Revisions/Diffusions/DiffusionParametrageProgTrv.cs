using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions
{
    /// <summary>
    /// Summary of one work-program version offered for diffusion; DateDerniereMAJ is nullable, so a
    /// version that was never updated carries no date rather than DateTime.MinValue.
    /// </summary>
    [DataContract]
    public class DiffusionParametrageProgTrv
    {
        /// <summary>
        /// Code de la version
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        ///  Date de dernière modification
        /// </summary>
        [DataMember]
        public DateTime? DateDerniereMAJ { get; set; }

        /// <summary>
        /// Identifiant du domaine de la version de la programme
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Indique si la version de la programme est actif
        /// </summary>
        [DataMember]
        public bool EstActif { get; set; }

        /// <summary>
        /// Identifiant de la classe
        /// </summary>        
        [DataMember]
        [Lanlavik.Data.Key]
        public Guid Id { get; set; }

        /// <summary>
        /// IdFonctionnel
        /// </summary>
        [DataMember]
        public Guid IdFonctionnel { get; set; }

        /// <summary>
        /// Libellé de la version de la programme
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Identifiant du périmètre de la version de la programme
        /// </summary>
        [DataMember]
        public Guid PerimetreId { get; set; }
    }
}
