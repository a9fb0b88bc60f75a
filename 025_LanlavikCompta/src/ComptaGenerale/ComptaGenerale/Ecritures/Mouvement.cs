/*
 * Groups every part of one accounting movement into a single data contract: its own and its
 * dossier's ids, the base, VAT, VAT amount, capture and extra info objects, and lists of due
 * dates, third-party VAT lines and analytic allocations.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    [DataContract]
    public class Mouvement : IMouvement
    {
        private Guid _id;
        private Guid _dossierId;

        [DataMember(Name = "A")]
        public Guid Id { get => _id; set => _id = value; }

        [DataMember(Name = "B")]
        public Guid DossierId { get => _dossierId; set => _dossierId = value; }

        /// <summary>
        /// Each part and list is an auto-property with no initializer, so it is null until set and
        /// callers must check before reading nested members. Letter F is skipped between E and G.
        /// </summary>
        [DataMember(Name = "C")]
        public MvtInfosBase MvtInfosBase { get; set; }

        [DataMember(Name = "D")]
        public MvtInfosTVA MvtInfosTVA { get; set; }

        [DataMember(Name = "E")]
        public MvtInfosTVAMontant MvtInfosTVAMontant { get; set; }

        [DataMember(Name = "G")]
        public MvtInfosSaisie MvtInfosSaisie { get; set; }

        [DataMember(Name = "H")]
        public MvtInfosComplementaire MvtInfosComplementaire { get; set; }

        [DataMember(Name = "I")]
        public List<EcheanceMouvement> ListeEcheanceMouvement { get; set; }

        [DataMember(Name = "J")]
        public List<TVATiers> ListeTVATiers { get; set; }

        [DataMember(Name = "K")]
        public List<LigneAffectationAnalytique> ListeAffectationAnalytique { get; set; }
    }
}
