/*
 * Bundles the label lists for the loan enumerations. Each list holds items that carry a single
 * Libelle, and any list may be null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel
{
    [DataContract(Namespace = "")]
    public class EnumeresInteropEntity
    {
        [DataMember(Order = 0)]
        public List<EnumeresItemInteropEntity> Categorie { get; set; }

        [DataMember(Order = 1)]
        public List<EnumeresItemInteropEntity> ModeAmortissement { get; set; }

        /// <summary>
        /// Declared before ModeRemboursement but written after it, because Order 3 follows Order 2.
        /// </summary>
        [DataMember(Order = 3)]
        public List<EnumeresItemInteropEntity> TypeDiffere { get; set; }

        [DataMember(Order = 2)]
        public List<EnumeresItemInteropEntity> ModeRemboursement { get; set; }

        [DataMember(Order = 4)]
        public List<EnumeresItemInteropEntity> Periodicite { get; set; }

        [DataMember(Order = 5)]
        public List<EnumeresItemInteropEntity> StatutEcheance { get; set; }

        /// <summary>
        /// The last four members have no Order, so DataContractSerializer writes them before all
        /// ordered members, in alphabetical order: BaseCalcul, TypeCharge, TypePaiement, TypeTaux.
        /// </summary>
        [DataMember]
        public List<EnumeresItemInteropEntity> BaseCalcul { get; set; }

        [DataMember]
        public List<EnumeresItemInteropEntity> TypePaiement { get; set; }

        [DataMember]
        public List<EnumeresItemInteropEntity> TypeTaux { get; set; }

        [DataMember]
        public List<EnumeresItemInteropEntity> TypeCharge { get; set; }
    }
}
