using Data = Lanlavik.Data;
using Lanlavik.Compta.Common.DonneeParametrees;
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
    /// <summary>
    /// Entité DP Collaborateur
    /// </summary>
    [MappingName(Name = "DPCollaborateur"), Queryable(Value = true)]
    [DataContract]
    public class DPCollaborateur
    {
        /// <summary>
        /// Id
        /// </summary>
        [DataMember, Data.Key]
        public System.Guid Id { get; set; }

        /// <summary>
        /// Categorie
        /// </summary>
        [DataMember, MappingName(Name = "Categorie")]
        public string Categorie { get; set; }

        /// <summary>
        /// Code
        /// </summary>
        [DataMember, MappingName(Name = "Code")]
        public string Code { get; set; }

        /// <summary>
        /// Fonction
        /// </summary>
        [DataMember, MappingName(Name = "Fonction")]
        public string Fonction { get; set; }

        /// <summary>
        /// Niveau
        /// </summary>
        [DataMember, MappingName(Name = "Niveau")]
        public string Niveau { get; set; }

        /// <summary>
        /// Nom
        /// </summary>
        [DataMember, MappingName(Name = "Nom")]
        public string Nom { get; set; }

        /// <summary>
        /// Prenom
        /// </summary>
        [DataMember, MappingName(Name = "Prenom")]
        public string Prenom { get; set; }

        /// <summary>
        /// Titre
        /// </summary>
        [DataMember, MappingName(Name = "Titre")]
        public string Titre { get; set; }

        /// <summary>
        /// CoordColla
        /// </summary>
        [DataMember, MappingName(Name = "CoordColla")]
        public DPCoordonnees CoordColla { get; set; }

    }//Class end
}//Namespace end
