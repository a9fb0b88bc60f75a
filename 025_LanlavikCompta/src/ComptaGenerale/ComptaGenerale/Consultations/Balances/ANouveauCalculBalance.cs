using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Information pour le calcul de balance a nouveau
    /// </summary>
    [DataContract()]
    public class ANouveauCalculBalance
    {
        /// <summary>
        /// Exercice de calcul de Balance A Nouveau
        /// </summary>
        /// 
        [DataMember()]
        public Exercice Exercice { get; set; }

        /// <summary>
        /// Identifiant du compte de bénéfice
        /// </summary>
        [DataMember()]
        public Guid? CompteBeneficeId { get; set; }

        /// <summary>
        /// Identifiant du compte de perte
        /// </summary>
        [DataMember()]
        public Guid? ComptePerteId { get; set; }

        /// <summary>
        ///  Pour les comptes de charges, de produits
        /// </summary>
        [DataMember()]
        public List<IntervalleCompteBalance> ListeCompteChargeEtProduit { get; set; }

        /// <summary>
        /// Constructeur
        /// </summary>
        public ANouveauCalculBalance()
        { }
    }
}
