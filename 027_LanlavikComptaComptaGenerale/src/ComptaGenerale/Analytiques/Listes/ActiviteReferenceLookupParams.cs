/*
 * Carries a single DossierId Guid, marked for DataContractSerializer.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Listes
{
    [DataContract]
    public class ActiviteReferenceLookupParams
    {
        [DataMember]
        public Guid DossierId { get; set; }
    }
};
