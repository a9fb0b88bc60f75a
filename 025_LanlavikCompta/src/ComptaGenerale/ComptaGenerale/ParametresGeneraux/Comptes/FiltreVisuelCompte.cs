using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Classe d'un filtre sur des comptes
    /// </summary>
    [DataContract]
    public class FiltreVisuelCompte
    {
        #region Properties

        /// <summary>
        /// Booléen indiquant si on ne ramène que des comptes lettrables ou non.
        /// </summary>
        [DataMember]
        public Boolean? EstLettrable { get; set; }
        /// <summary>
        /// Booléen indiquant si on ne ramène que des comptes lettrable automatiquement (sous-ensemble des comptes lettrables)
        /// </summary>
        [DataMember]
        public Boolean? EstLettrableAuto { get; set; }
        /// <summary>
        /// Liste des intervalles de comptes à ramener. Ils sont en short et doivent avoir le même nombre de chiffres que les comptes en base pour être utilisés
        /// </summary>
        [DataMember]
        public List<Int16> ListeIntervalleComptes { get; set; }
        /// <summary>
        /// Booléen indiquant si on ne ramène que des comptes ayant pour TVA Débit ou TVA autre.
        /// </summary>
        [DataMember]
        public Boolean? EstTVADebit { get; set; }
        /// <summary>
        /// Filtre sur les comptes.
        /// </summary>
        [DataMember]
        public FiltreCompte FiltreCompte { get; set; }
        #endregion Properties
    }
}
