using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Editions.EtatsFinanciers
{
    /// <summary>
    /// Classe de critères d'éditions Etats financiers (ancienne édition)
    /// </summary>
    [DataContract]
    [MessageContract]
    public class CriteresEditionEtatFinancierAncien : CriteresEditionBaseDelphi
    {
        /// <summary>
        /// Détail des comptes
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool DetailComptes { get; set; }

        /// <summary>
        /// Elimine les comptes à zéro
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool ElimineCompteAZero { get; set; }
    }
}
