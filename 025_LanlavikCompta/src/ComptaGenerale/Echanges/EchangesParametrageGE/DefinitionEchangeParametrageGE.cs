using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE
{
    /// <summary>
    /// Classe de définition de 'Echange ParametrageGE'
    /// </summary>
    [DataContract]
    public class DefinitionEchangeParametrageGE : DefinitionEchangeBasique
    {
        /// <summary>
        /// Information indiquant si on veut remonter toutes les entités liées
        /// </summary>
        [DataMember]
        public Boolean AvecLiens { get; set; }

        /// <summary>
        /// Information indiquant si on veut forcer la liste complète des modifications
        /// </summary>
        [DataMember]
        public Boolean AvecListeModifications { get; set; }

        /// <summary>
        /// Information indiquant que l'export a été déclenché par une remontée automatique
        /// </summary>
        [DataMember]
        public Boolean EstRemonteeAuto { get; set; }

        /// <summary>
        /// Liste des StatutVersion
        /// </summary>
        [DataMember]
        public List<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.StatutVersion> ListeStatutVersion { get; set; }

        /// <summary>
        /// Liste des Etats
        /// </summary>
        [DataMember]
        public List<IdentifiantEtat> ListeIdentifiantEtat { get; set; }

        /// <summary>
        /// Liste des formes
        /// </summary>
        [DataMember]
        public List<IdentifiantForme> ListeIdentifiantForme { get; set; }
    }
}
