using Data = Lanlavik.Data;
using Lanlavik.Compta.Common.DonneeParametrees;
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
    /// <summary>
    /// Entité DP Adresse
    /// </summary>
    [MappingName(Name = "DPAdresse"), Queryable(Value = true)]
    [DataContract]
    public class DPAdresse
    {
        /// <summary>
        /// Id
        /// </summary>
        [DataMember, Data.Key]
        public System.Nullable<System.Guid> Id { get; set; }

        /// <summary>
        /// CodeInseeCommune
        /// </summary>
        [DataMember, MappingName(Name = "CodeInseeCommune")]
        public string CodeInseeCommune { get; set; }

        /// <summary>
        /// CodePostal
        /// </summary>
        [DataMember, MappingName(Name = "CodePostal")]
        public string CodePostal { get; set; }

        /// <summary>
        /// Departement
        /// </summary>
        [DataMember, MappingName(Name = "Departement")]
        public string Departement { get; set; }

        /// <summary>
        /// Ligne1
        /// </summary>
        [DataMember, MappingName(Name = "Ligne1")]
        public string Ligne1 { get; set; }

        /// <summary>
        /// Ligne1Extension
        /// </summary>
        [DataMember, MappingName(Name = "Ligne1Extension")]
        public string Ligne1Extension { get; set; }

        /// <summary>
        /// Ligne2
        /// </summary>
        [DataMember, MappingName(Name = "Ligne2")]
        public string Ligne2 { get; set; }

        /// <summary>
        /// Ligne3
        /// </summary>
        [DataMember, MappingName(Name = "Ligne3")]
        public string Ligne3 { get; set; }

        /// <summary>
        /// NumeroVoie
        /// </summary>
        [DataMember, MappingName(Name = "NumeroVoie")]
        public string NumeroVoie { get; set; }

        /// <summary>
        /// CodePays
        /// </summary>
        [DataMember, MappingName(Name = "CodePays")]
        public string CodePays { get; set; }

        /// <summary>
        /// CodePays2
        /// </summary>
        [DataMember, MappingName(Name = "CodePays2")]
        public string CodePays2 { get; set; }

        /// <summary>
        /// LibellePays
        /// </summary>
        [DataMember, MappingName(Name = "LibellePays")]
        public string LibellePays { get; set; }

        /// <summary>
        /// Rue
        /// </summary>
        [DataMember, MappingName(Name = "Rue")]
        public string Rue { get; set; }

        /// <summary>
        /// Ville
        /// </summary>
        [DataMember, MappingName(Name = "Ville")]
        public string Ville { get; set; }

    }//Class end
}//Namespace end
