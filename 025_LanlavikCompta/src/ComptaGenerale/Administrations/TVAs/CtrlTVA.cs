/*
 * Describes one VAT check definition as a serializable data contract: identifiers and a state
 * code, the file and state types, an optional validity window, an active flag, a flag for
 * transfer, and child lists of tabs and rates.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.TVAs
{
    [DataContract]
    public class CtrlTVA
    {
        [DataMember]
        public bool AutoriseTransfertLiasse { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string CodeEtat { get; set; }

        /// <summary>
        /// Both window bounds are nullable, so either end can be left open; a null value is written
        /// as a nil element.
        /// </summary>
        [DataMember]
        public DateTime? DateDebutMillesime { get; set; }

        [DataMember]
        public DateTime? DateFinMillesime { get; set; }

        [DataMember]
        public Boolean EstActif { get; set; }

        [DataMember]
        [Key]
        public Guid Id { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        [DataMember]
        public TypePropriete ProprieteEtat { get; set; }

        [DataMember]
        public TypeDossier TypeDossier { get; set; }

        [DataMember]
        public TypeEtat TypeEtat { get; set; }

        /// <summary>
        /// The serializer does not run constructors, so a list missing from the payload stays null
        /// rather than empty.
        /// </summary>
        [DataMember]
        public List <CtrlTVAOnglet> ListeCtrlTVAOnglet { get; set; }

        [DataMember]
        public List<CtrlTVATaux> ListeCtrlTVATaux { get; set; }
    }
}
