using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    /// <summary>
    /// Critères de sélection des lots de règlements des tiers
    /// </summary>
    [DataContract]
    public class FiltreReglementTiersLot
    {
        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Type de tiers. </summary>
        [DataMember]
        public ReglementTypeTiers TypeTiersCible { get; set; }

        /// <summary> Types de règlement. </summary>
        [DataMember]
        public List<TypeReglement> ListeTypeReglement { get; set; }

        /// <summary> Statut des règlements. </summary>
        [DataMember]
        public StatutReglementEcheance? StatutReglement { get; set; }
    }
}
