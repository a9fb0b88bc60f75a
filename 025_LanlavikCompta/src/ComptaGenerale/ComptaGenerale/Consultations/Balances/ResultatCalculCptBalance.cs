using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Résultat du calcul de la balance d'un compte.
    /// </summary>
    [DataContract]
    public class ResultatCalculCptBalance
    {
        /// <summary> Compte. </summary>
        [DataMember]
        public Guid CompteId { get; set; }

        /// <summary> Cumul au débit. </summary>
        [DataMember]
        public decimal? CumulDebit { get; set; }

        /// <summary> Cumul au crédit. </summary>
        [DataMember]
        public decimal? CumulCredit { get; set; }

        /// <summary> Solde en montant (valeur absolue, le sens est donné par TypeSoldeMontant). </summary>
        [DataMember]
        public decimal SoldeMontant { get; set; }

        /// <summary> Sens du solde en montant. </summary>
        [DataMember]
        public TypeSoldeAttendu TypeSoldeMontant { get; set; }

        /// <summary> Soldes et cumuls des quantités (null si les quantités ne sont pas demandées). </summary>
        [DataMember]
        public ResultatCalculCptQteBalance SoldeQte { get; set; }
    }
}
