using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres;
using Newtonsoft.Json;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Représente une prog trv pour la gestion des révisions
    /// </summary>
    [DataContract]
    public class VersionProgTravail
    {
        /// <summary>
        /// Date de la dernière modification de la prog trv
        /// </summary>
        [DataMember]
        public DateTime DateModification { get; set; }
        /// <summary>
        /// Identifiant du domaine de la prog trv
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }
        /// <summary>
        /// Indique si la mise à jour automatique de la prog trv est active
        /// </summary>
        [DataMember]
        public bool EstActifMajAuto { get; set; }
        /// <summary>
        /// Identifiant de la prog trv
        /// </summary>
        [DataMember]
        [Lanlavik.Data.Key]
        public Guid Id { get; set; }
        /// <summary>
        /// Numéro de la prog trv
        /// </summary>
        [DataMember]
        public string Numero { get; set; }
        /// <summary>
        /// Identifiant du dossier de stockage de la prog trv dans la GED
        /// </summary>
        [DataMember]
        public Guid PerimetreId { get; set; }
        /// <summary>
        /// Statut de la prog trv : actif, inactif, WIP (en construction)
        /// </summary>
        [DataMember]
        public StatutVersionProgTravail Statut { get; set; }

        /// <summary>
        /// Informations supplémentaires sur la Prog Trv
        /// </summary>
        [DataMember]
        public InfosVersionProgTravail Caracteristiques { get; set; }

        /// <summary>
        /// Liste des branches
        /// </summary>
        [DataMember]
        public List<ProgTrvBranche> ListeBranches { get; set; }

    }
}
