using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Paramétrage d'un état du générateur d'états avec ses versions. Périmètre, type et code forment la clé.
    /// </summary>
    [DataContract]
    public class ParamEtat
    {
        [DataMember]
        [Data.Key]
        public Guid PerimetreId { get; set; }

        [DataMember]
        [Data.Key]
        public TypeEtat TypeEtat { get; set; }

        [DataMember]
        [Data.Key]
        public string Code { get; set; }

        [DataMember]
        public int DomaineId { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        [DataMember]
        public DateTime DateCreation { get; set; }

        [DataMember]
        public DateTime DateModification { get; set; }

        [DataMember]
        public bool EstControleCoherence { get; set; }

        [DataMember]
        public ParamNoteEtat Note { get; set; }

        [DataMember]
        public List<GEHistorique> Historiques { get; set; }

        [DataMember]
        public List<ParamVersionEtat> Versions { get; set; }

        /// <summary>
        /// Version en cours de modification (l'une des versions de la liste).
        /// </summary>
        [DataMember]
        public ParamVersionEtat VersionTravail { get; set; }

        /// <summary>
        /// Copie profonde du paramétrage de l'état.
        /// </summary>
        public ParamEtat DeepCopy()
        {
            return CloneableManager.DeepCopy(this);
        }
    }
}
