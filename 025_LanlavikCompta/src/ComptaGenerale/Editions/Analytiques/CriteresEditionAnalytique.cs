using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Analytiques
{
    /// <summary>
    /// Critères à plat des éditions analytiques
    /// </summary>
    [DataContract]
    [MessageContract]
    public class CriteresEditionAnalytique : CriteresEditionBaseDelphi
    {
        /// <summary>
        /// Premier compte de la plage
        /// </summary>
        [MessageHeader]
        [DataMember]
        public string CompteDebut { get; set; }

        /// <summary>
        /// Dernier compte de la plage
        /// </summary>
        [MessageHeader]
        [DataMember]
        public string CompteFin { get; set; }

        /// <summary>
        /// Nombre de comptes de la liste
        /// </summary>
        [MessageHeader]
        [DataMember]
        public int NbCpteSelectionnes { get; set; }

        /// <summary>
        /// Comptes de la liste, séparés par ;
        /// </summary>
        [MessageHeader]
        [DataMember]
        public string SelectionComptes { get; set; }

        /// <summary>
        /// Masque des activités
        /// </summary>
        [MessageHeader]
        [DataMember]
        public string MasqueActi { get; set; }

        /// <summary>
        /// Masque des découpes
        /// </summary>
        [MessageHeader]
        [DataMember]
        public string MasqueDecoupe { get; set; }

        /// <summary>
        /// Nombre d'activités de la liste
        /// </summary>
        [MessageHeader]
        [DataMember]
        public int NbActiSelectionnees { get; set; }

        /// <summary>
        /// Activités de la liste, séparées par ;
        /// </summary>
        [MessageHeader]
        [DataMember]
        public string SelectionActivites { get; set; }

        /// <summary>
        /// Intégrer les mouvements non affectés (1) ou non (0)
        /// </summary>
        [MessageHeader]
        [DataMember]
        public int ActiNonAffectees { get; set; }
    }
}
