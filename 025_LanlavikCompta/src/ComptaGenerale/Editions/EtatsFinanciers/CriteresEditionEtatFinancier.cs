using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Editions.EtatsFinanciers
{
    /// <summary>
    /// Classe de critères d'éditions Etats financiers
    /// </summary>
    [DataContract]
    [MessageContract]
    public class CriteresEditionEtatFinancier : CriteresEditionBaseDelphi
    {
        /// <summary>
        /// Afficher le numéro de compte du détail
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool AfficherNoCompteDetail { get; set; }

        /// <summary>
        /// Détailler les comptes auxiliaires
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool DetaillerCompteAuxiliaire { get; set; }

        /// <summary>
        /// Détailler les comptes non mouvementés
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool DetaillerComptesNonMouvementes { get; set; }

        /// <summary>
        /// Proratisation des variations
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool ProratisationDesVariations { get; set; }
    }
}
