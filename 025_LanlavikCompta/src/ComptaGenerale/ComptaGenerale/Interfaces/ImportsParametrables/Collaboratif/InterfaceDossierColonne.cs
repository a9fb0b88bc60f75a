using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
    /// <summary>
    /// Gson de creation de la jointure entre collaboratif et desktop en production lors de la validation
    /// Ces donnés sont uniquement GUID et IDENTIFIANT UNIQUE
    /// </summary>
    [DataContract]
    public class InterfaceDossierColonne
    {
        [DataMember]
        public Int32 DomaineId { get; set; }
        [DataMember]
        public Guid DossierId { get; set; }
        [DataMember]
        public Guid InterfaceDossierId { get; set; }
        [DataMember]
        public Guid ColonneDossierId { get; set; }
        /// <summary>
        /// Nullable, unlike TypeInterfaceId, so the column type may be missing.
        /// </summary>
        [DataMember]
        public Int16? TypeColonneId { get; set; }
        [DataMember]
        public Int16 TypeInterfaceId { get; set; }
        [DataMember]
        public TypeCol TypeCol { get; set; }
        /// <summary>
        /// The column's position in the imported file.
        /// </summary>
        [DataMember]
        public Int32 NumeroColonne { get; set; }
        /// <summary>
        /// Date pattern used to read this column. It is only relevant to date columns.
        /// </summary>
        [DataMember]
        public String FormatDate { get; set; }
        /// <summary>
        /// Null means the column has no target column.
        /// </summary>
        [DataMember]
        public Int16? IdColonneDestination { get; set; }
    }
}
