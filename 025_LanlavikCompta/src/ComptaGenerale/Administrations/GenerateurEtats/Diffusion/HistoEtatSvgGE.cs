/*
 * One state recorded in a save history entry, identified by the three Key-marked members
 * (perimeter, state type and code), with its label and two timestamps: one for the record and one
 * for its file.
 */
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion
{
    [DataContract]
    public class HistoEtatSvgGE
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
        public string Libelle { get; set; }

        [DataMember]
        public DateTime DateModification { get; set; }

        [DataMember]
        public DateTime DateModifFichier { get; set; }

        /// <summary>
        /// Flags a state kept in the history that has been deleted from the database.
        /// </summary>
        [DataMember]
        public bool EstSupprimeEnBase { get; set; }
    }
}
