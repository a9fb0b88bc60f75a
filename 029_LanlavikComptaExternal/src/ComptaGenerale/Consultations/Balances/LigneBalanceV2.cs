using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.ComptaGenerale.Consultations.Enumerations;

namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Ligne de balance
    /// </summary>
    [DataContract]
    public class LigneBalanceV2
    {
        /// <summary>
        /// Identifiant du compte
        /// </summary>
        [DataMember]
        public Guid CompteId { get; set; }

        /// <summary>
        /// Sens de solde attendu
        /// </summary>
        [DataMember]
        public TypeSoldeAttenduV1 SoldeAttendu { get; set; }

        /// <summary>
        /// Résultats par période
        /// </summary>
        [DataMember]
        public ResultatBalanceV2 Resultat { get; set; }
    }
}
