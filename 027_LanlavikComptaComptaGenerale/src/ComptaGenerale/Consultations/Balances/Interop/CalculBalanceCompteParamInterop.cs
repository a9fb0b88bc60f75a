/*
 * Defines the serialized request for an account balance calculation: a date range, an entry class,
 * a dossier, three flags, an output directory for the flow file, a situation id and the account
 * ranges in Items.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Interop
{
    [DataContract(Namespace = "")]
    public class CalculBalanceCompteParamInterop
    {
        [DataMember(Order = 0)]
        public DateTime DateDebut { get; set; }
        [DataMember(Order = 1)]
        public DateTime DateFin { get; set; }
        /// <summary>
        /// ClasseEcriture and DossierId are strings in this contract, unlike the typed values on
        /// the UI objects.
        /// </summary>
        [DataMember(Order = 2)]
        public String ClasseEcriture { get; set; }
        [DataMember(Order = 3)]
        public String DossierId { get; set; }
        [DataMember(Order = 4)]
        public Boolean InclureInfoQuantite { get; set; }
        [DataMember(Order = 5)]
        public Boolean InclureInfoNbMvt { get; set; }
        [DataMember(Order = 6)]
        public Boolean EstANouveauFictifNonGenere { get; set; }
        [DataMember(Order = 7)]
        public String RepertoireFichierFluxXml { get; set; }
        [DataMember(Order = 8)]
        public Guid SituationId { get; set; }
        [DataMember(Order = 9)]
        public List<IntervCompteDebutFin> Items { get; set; }
        
    }
}
