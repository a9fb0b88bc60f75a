/*
 * Payment-instruction data contract: a list of payment means codes, two account identifier
 * strings, and a nullable enum giving the IdentifiantCompteBancaire type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Lanlavik.Data.FacturX.Extended.Enums;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedInstructionsPaiement
    {
        [DataMember]
        public IList<FacturXParamsExtendedCodeTypeMoyenPaiement> CodeTypeMoyenPaiements { get; set; }

        [DataMember]
        public string IdentifiantCompteDebite { get; set; }

        [DataMember]
        public string IdentifiantCompteBancaire { get; set; }

        /// <summary>
        /// Nullable, so an unset type is distinct from every enum member.
        /// </summary>
        [DataMember]
        public IdentifiantCompteBancaireType? IdentifiantCompteBancaireType { get; set; }
    }
}
