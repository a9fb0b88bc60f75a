using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
    /// <summary>
    /// Entité : DPPartenaireExo
    /// </summary>
    [MappingName(Name = "DPPartenaireExo")]
    [Queryable(Value = true)]
    [DataContract]
    public class DPPartenaireExo
    {
        /// <summary>
        /// Key of the row; each DPPartenaireExo is tied to one period through PeriodeId, so several
        /// rows can share a partner but differ by period.
        /// </summary>
        [Key] [DataMember] public Guid Id { get; set; }

        /// <summary>
        /// Id de la période (Date de début d'exercice).
        /// </summary>
        [MappingName(Name = "PeriodeId")]
        [DataMember]
        public Guid PeriodeId { get; set; }
    }
}
