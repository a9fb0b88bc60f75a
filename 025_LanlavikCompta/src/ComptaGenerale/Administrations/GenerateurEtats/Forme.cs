/*
 * Carries a form of the state generator with its current version across the service boundary;
 * PerimetreId, TypeForme and Code are marked Data.Key, the same three parts as IdentifiantForme.
 */
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Forme du générateur d'états avec sa version courante. Périmètre, type et code forment la clé.
    /// </summary>
    [DataContract]
    public class Forme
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

        /// <summary>
        /// An int, as ParamEtat.DomaineId is, not a Guid like PerimetreId.
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        [DataMember]
        public ProprieteForme FormePropriete { get; set; }

        /// <summary>
        /// DateCreation and DateModif are not nullable, so unset they hold DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime DateCreation { get; set; }

        [DataMember]
        public string CollaCreation { get; set; }

        [DataMember]
        public DateTime DateModif { get; set; }

        [DataMember]
        public string CategorieRevenuId { get; set; }

        /// <summary>
        /// EstObsolete, EstStructure and EstUtilisableUniquementAppli default to false on a new
        /// Forme.
        /// </summary>
        [DataMember]
        public bool EstObsolete { get; set; }

        [DataMember]
        public TypeEtat? TypeEtatCible { get; set; }

        [DataMember]
        public bool EstStructure { get; set; }

        [DataMember]
        public bool EstUtilisableUniquementAppli { get; set; }

        [DataMember]
        public VersionForme Version { get; set; }
    }
}
