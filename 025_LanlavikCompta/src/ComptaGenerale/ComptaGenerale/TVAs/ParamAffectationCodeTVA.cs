using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Class pour paramétrer la fonction d'affectation des codes TVA
    /// </summary>
    [DataContract]
    public class ParamAffectationCodeTVA
    {
        /// <summary>
        /// Optionnel, date de début de création de l'écriture
        /// </summary>
        [DataMember]
        public DateTime? DateDebutCreationEcriture { get; set; }

        /// <summary>
        /// Date de début de l'écriture
        /// </summary>
        [DataMember]
        public DateTime DateDebutEcriture { get; set; }

        /// <summary>
        /// Optionnel, date de fin de création de l'écriture
        /// </summary>
        /// <example>Date du jour</example>
        [DataMember]
        public DateTime? DateFinCreationEcriture { get; set; }

        /// <summary>
        /// Date de fin de l'écriture
        /// </summary>
        /// <example>Date du jour</example>
        [DataMember]
        public DateTime DateFinEcriture { get; set; }

        /// <summary>
        /// Id du dossier sur lequel on traite
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Attributs facultatifs
        /// Liste des codes de journaux à exclure (A fournir si le client le souhaite)
        /// </summary>
        [DataMember]
        public List<string> ListeCodesJournauxAExclure { get; set; }

        /// <summary>
        /// Provenance de l'écriture dont on traite le TVA
        /// </summary>
        /// <example>Standard</example>
        [DataMember]
        public ProvenanceEcriture ProvenanceEcriture { get; set; }
    }
}
