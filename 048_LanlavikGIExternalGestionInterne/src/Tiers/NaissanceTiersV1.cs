using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    /// <summary>
    /// Informations concernant la naissance d'un tiers
    /// </summary>
    [DataContract]
    public class NaissanceTiersV1
    {
        /// <summary>
        /// Obtient ou définit la date de naissance du tiers
        /// </summary>
        [DataMember(Name = "A")]
        public Nullable<DateTime> DateNaissance { get; set; }

        /// <summary>
        /// Obtient ou définit la commune de naissance
        /// </summary>
        [DataMember(Name = "B")]
        public string CommuneNaissance { get; set; }

        /// <summary>
        /// Obtient ou définit le nom à la naissance du tiers
        /// </summary>
        [DataMember(Name = "C")]
        public string NomNaissance { get; set; }

        /// <summary>
        /// Obtient ou définit le pays de naissance
        /// </summary>
        [DataMember(Name = "D")]
        public string PaysNaissance { get; set; }

        /// <summary>
        /// Obtient ou définit le numéro de sécurité sociale
        /// </summary>
        [DataMember(Name = "E")]
        public string NumeroSecuriteSociale { get; set; }

        /// <summary>
        /// Obtient ou définit la clé de la sécurité sociale
        /// </summary>
        [DataMember(Name = "F")]
        public string CleSecuriteSociale { get; set; }

        /// <summary>
        /// Obtient ou définit la description du département de naissance
        /// </summary>
        [DataMember(Name = "G")]
        public string DepartementNaissance { get; set; }

        /// <summary>
        /// Obtient ou définit l'identifiant du département de naissance
        /// </summary>
        [DataMember(Name = "H")]
        public string IdDepartementNaissance { get; set; }
    }
}
