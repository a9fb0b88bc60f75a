/*
 * One form recorded in a save history entry, identified by the three Key-marked members
 * (perimeter, form type and code), with its label, two timestamps and a deleted-in-database flag.
 */
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion
{
    [DataContract]
    public class HistoFormeSvgGE
    {
        [DataMember]
        [Data.Key]
        public Guid PerimetreId { get; set; }

        [DataMember]
        [Data.Key]
        public TypeForme TypeForme { get; set; }

        [DataMember]
        [Data.Key]
        public string Code { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Named DateModif here but DateModification in HistoEtatSvgGE, so the serialized member
        /// names of the two history types differ.
        /// </summary>
        [DataMember]
        public DateTime DateModif { get; set; }

        [DataMember]
        public DateTime DateModifFichier { get; set; }

        [DataMember]
        public bool EstSupprimeEnBase { get; set; }

    }
}
