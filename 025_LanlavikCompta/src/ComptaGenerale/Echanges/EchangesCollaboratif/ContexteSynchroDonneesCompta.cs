using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Contexte de la synchronisation des données comptables d'un dossier avec la base collaborative.
    /// </summary>
    [DataContract]
    public class ContexteSynchroDonneesCompta
    {
        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        public Guid EntrepriseId { get; set; }

        [DataMember]
        public int DomaineId { get; set; }

        [DataMember]
        public Guid? CollaborateurId { get; set; }

        [DataMember]
        public string CodeDeviseParDefaut { get; set; }

        /// <summary>
        /// Date de la dernière synchronisation, absente pour une première synchronisation.
        /// </summary>
        [DataMember]
        public DateTime? DateDerniereSynchro { get; set; }

        /// <summary>
        /// Vrai pour une base collaborative, faux pour un import d'archive.
        /// </summary>
        [DataMember]
        public bool EstBaseCollaborative { get; set; }

        /// <summary>
        /// Filtre des échanges de page de garde et d'Exac ; nul pour les autres échanges.
        /// </summary>
        [DataMember]
        public ParamFiltreSynchroDonneesCompta Filtre { get; set; }
    }
}
