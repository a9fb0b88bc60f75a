/*
 * Record of one declaration generation: when it ran, the amount, the generation mode, a flag for
 * EDI sending without payment, and lists of recipients and EDI forms. The type is marked both
 * Serializable and DataContract, so DataContractSerializer follows the DataMember members while
 * field-based serializers can also handle it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    [Serializable]
    [DataContract]
    public class DeclarationGeneration
    {
        [DataMember]
        [Lanlavik.Data.Key]
        public Guid Id { get; set; }

        [DataMember]
        public DateTime DateGeneration { get; set; }

        [DataMember]
        public Decimal Montant { get; set; }

        [DataMember]
        public Boolean EstEnvoiEDISansReglement { get; set; }

        [DataMember]
        public ModeGeneration ModeGeneration { get; set; }

        [DataMember]
        public List<DeclarationGenerationDestinataire> ListeDestinataire { get; set; }

        [DataMember]
        public List<DeclarationGenerationFormulaireEDI> ListeFormulaireEDI { get; set; }
    }
}
