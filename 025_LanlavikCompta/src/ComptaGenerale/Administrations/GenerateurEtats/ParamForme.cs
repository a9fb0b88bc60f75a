/*
 * Full parameter record of a form in the report generator. It carries ownership and audit data
 * (domain, creator, creation and modification dates), descriptive flags and notes, an optional
 * target state type, and two child lists: history entries and the VersionForme versions.
 */
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    [DataContract]
    public class ParamForme
    {
        /// <summary>
        /// Together with TypeForme and Code below, one of the three Key-marked members that
        /// identify the form.
        /// </summary>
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
        public int DomaineId { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        [DataMember]
        public ProprieteForme FormePropriete { get; set; }

        [DataMember]
        public DateTime DateCreation { get; set; }

        [DataMember]
        public string CollaCreation { get; set; }

        [DataMember]
        public DateTime DateModif { get; set; }

        [DataMember]
        public string CategorieRevenuId { get; set; }

        [DataMember]
        public bool EstObsolete { get; set; }

        /// <summary>
        /// Nullable, so a form may have no target state type.
        /// </summary>
        [DataMember]
        public TypeEtat? TypeEtatCible { get; set; }

        [DataMember]
        public string Notes { get; set; }

        [DataMember]
        public bool EstStructure { get; set; }

        [DataMember]
        public bool EstUtilisableUniquementAppli { get; set; }

        [DataMember]
        public List<GEHistorique> Historiques { get; set; }

        [DataMember]
        public List<VersionForme> Versions { get; set; }
    }
}
