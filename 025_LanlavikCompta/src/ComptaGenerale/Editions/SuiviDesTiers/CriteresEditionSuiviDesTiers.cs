using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Editions.SuiviDesTiers
{
    /// <summary>
    /// Classe de critères d'éditions Suivi des tiers
    /// </summary>
    [DataContract]
    [MessageContract]
    public class CriteresEditionSuiviDesTiers : CriteresEditionBase
    {
        /// <summary>
        /// Date de référence de l'échéancier
        /// </summary>
        [MessageHeader]
        [DataMember]
        public DateTime? DateReference { get; set; }

        /// <summary>
        /// Périodicité en jours des tranches d'échéances
        /// </summary>
        [MessageHeader]
        [DataMember]
        public int Periodicite { get; set; }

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
        /// Date de début
        /// </summary>
        [MessageHeader]
        [DataMember]
        public DateTime? DateDebut { get; set; }

        /// <summary>
        /// Date de fin
        /// </summary>
        [MessageHeader]
        [DataMember]
        public DateTime? DateFin { get; set; }

        /// <summary>
        /// Mouvements avec échéance seulement
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool MouvementsAvecEcheanceSeulement { get; set; }

        /// <summary>
        /// Une classe par page
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool UneClasseParPage { get; set; }

        /// <summary>
        /// Exclure les mouvements de règlement non lettrés
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool ExclureMouvementsReglementNonLettres { get; set; }

        /// <summary>
        /// Classe des critères d'éditions de comptes
        /// </summary>
        [DataMember]
        public CriteresEditionSelectionComptes CriteresEditionsSelectionCpt { get; set; }
    }
}
