using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    /// <summary>
    ///   Représente les données à exposer pour le DP 
    ///   d'un site de l'application GI.
    /// </summary>
    [DataContract]
    public class DPSiteV1
    {
        /// <summary>
        ///   Obtient ou définit l'identifiant unique.
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        ///   Obtient ou définit le code d'un site.
        /// </summary>
        [DataMember]
        public string CodeSite { get; set; }

        /// <summary>
        ///   Obtient ou définit le libellé d'un site.
        /// </summary>
        [DataMember]
        public string LibelleSite { get; set; }

        /// <summary>
        ///   Obtient ou définit les données de l'adresse de l' intervenant.
        /// </summary>
        [DataMember]
        public AdresseV1 AdresseSite { get; set; }

        /// <summary>
        ///   Obtient ou définit les données des coordonnées de l' intervenant.
        /// </summary>
        [DataMember]
        public CoordonneesV1 Coordonnees { get; set; }
    }
}
