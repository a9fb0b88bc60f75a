/*
 * Describes one loan account for display and exchange. It holds a key Id, the account number and
 * label, the accounts used for capital, interest, insurance and fee charges, waiting and bank
 * accounts, a radical, then integer codes and boolean options. Orders run from 0 to 23 and the
 * namespace is empty, so the XML layout follows declaration order.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel
{
    [DataContract(Namespace = "")]
    public class CompteInteropEntity
    {
        [Key]
        [DataMember(Order = 0)]
        public Guid Id { get; set; }

        [DataMember(Order = 1)]
        public string Cpt { get; set; }

        [DataMember(Order = 2)]
        public string Libelle { get; set; }

        [DataMember(Order = 3)]
        public string CptCapital { get; set; }

        /// <summary>
        /// Charge accounts come in triples for each kind (plain, CA and AP), covering interest,
        /// insurance and fees.
        /// </summary>
        [DataMember(Order = 4)]
        public string CptChgeInt { get; set; }

        [DataMember(Order = 5)]
        public string CptChgeCAInt { get; set; }

        [DataMember(Order = 6)]
        public string CptChgeAPInt { get; set; }

        [DataMember(Order = 7)]
        public string CptChgeAss { get; set; }

        [DataMember(Order = 8)]
        public string CptChgeCAAss { get; set; }

        [DataMember(Order = 9)]
        public string CptChgeAPAss { get; set; }

        [DataMember(Order = 10)]
        public string CptChgeFrais { get; set; }

        [DataMember(Order = 11)]
        public string CptChgeCAFrais { get; set; }

        [DataMember(Order = 12)]
        public string CptChgeAPFrais { get; set; }

        [DataMember(Order = 13)]
        public string CptAttente { get; set; }

        [DataMember(Order = 14)]
        public string CptBanque { get; set; }

        [DataMember(Order = 15)]
        public string Radical { get; set; }

        [DataMember(Order = 16)]
        public string LibelleRadical { get; set; }

        /// <summary>
        /// These are kept as raw ints, so this type puts no bound on their values.
        /// </summary>
        [DataMember(Order = 17)]
        public int ModeRemboursement { get; set; }

        [DataMember(Order = 18)]
        public int Categorie { get; set; }

        [DataMember(Order = 19)]
        public int NRepart { get; set; }

        /// <summary>
        /// A separate boolean next to NRepart; nothing in this type links the two.
        /// </summary>
        [DataMember(Order = 20)]
        public bool NRepartEtalon { get; set; }

        [DataMember(Order = 21)]
        public bool GenerationEcriture { get; set; }

        [DataMember(Order = 22)]
        public bool AnaObligatoire { get; set; }

        [DataMember(Order = 23)]
        public bool ArretSurZoneAna { get; set; }
    }
}
