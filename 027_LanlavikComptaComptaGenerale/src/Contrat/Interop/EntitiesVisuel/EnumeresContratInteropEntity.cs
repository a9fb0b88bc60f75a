/*
 * Serializable bundle of eight lists of EnumeresItemInteropEntity, one per contract enumeration
 * such as TypeContrat, TypeBien, Periodicite or TypeCharge, sent in the empty XML namespace in
 * DataMember order 0 to 7. The item type comes from the Emprunt interop namespace and is shared
 * rather than redefined here.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Interop.EntitiesVisuel
{
    [DataContract(Namespace = "")]
    public class EnumeresContratInteropEntity
    {
        /// <summary>
        /// Each list is null until assigned; nothing in this class creates them.
        /// </summary>
        [DataMember(Order = 0)]
        public List<EnumeresItemInteropEntity> TypeContrat { get; set; }

        [DataMember(Order = 1)]
        public List<EnumeresItemInteropEntity> TypeBien { get; set; }

        [DataMember(Order = 2)]
        public List<EnumeresItemInteropEntity> ModeAmortissement { get; set; }

        [DataMember(Order = 3)]
        public List<EnumeresItemInteropEntity> Provenance { get; set; }

        [DataMember(Order = 4)]
        public List<EnumeresItemInteropEntity> Periodicite { get; set; }

        [DataMember(Order = 5)]
        public List<EnumeresItemInteropEntity> StatutEcheance { get; set; }

        [DataMember(Order = 6)]
        public List<EnumeresItemInteropEntity> SourceEnergie { get; set; }

        [DataMember(Order = 7)]
        public List<EnumeresItemInteropEntity> TypeCharge { get; set; }
    }
}
