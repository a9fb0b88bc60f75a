using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Ligne du compte d'exploitation analytique : ligne de calcul analytique et montants/quantités
    /// repris par les groupes d'activités.
    /// </summary>
    [DataContract]
    public class LigneCalculCEA : LigneCalculAnalytique
    {
        /// <summary> Part du montant au débit reprise par les groupes d'activités. </summary>
        [DataMember]
        public decimal? MontantDebitGroupe { get; set; }

        /// <summary> Part du montant au crédit reprise par les groupes d'activités. </summary>
        [DataMember]
        public decimal? MontantCreditGroupe { get; set; }

        /// <summary> Part de la quantité 1 au débit reprise par les groupes d'activités. </summary>
        [DataMember]
        public decimal? Quantite1DebitGroupe { get; set; }

        /// <summary> Part de la quantité 1 au crédit reprise par les groupes d'activités. </summary>
        [DataMember]
        public decimal? Quantite1CreditGroupe { get; set; }

        /// <summary> Part de la quantité 2 au débit reprise par les groupes d'activités. </summary>
        [DataMember]
        public decimal? Quantite2DebitGroupe { get; set; }

        /// <summary> Part de la quantité 2 au crédit reprise par les groupes d'activités. </summary>
        [DataMember]
        public decimal? Quantite2CreditGroupe { get; set; }
    }
}
