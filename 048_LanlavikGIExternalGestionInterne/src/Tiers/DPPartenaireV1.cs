using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    /// <summary>
    /// Informations concernant les partenaires
    /// </summary>
    [DataContract]
    public class DPPartenaireV1
    {
        /// <summary>
        /// Obtient ou définit le guid du partenaire
        /// </summary>
        [DataMember]
        public Guid IdPartenaire { get; set; }

        /// <summary>
        /// Obtient ou définit le code du partenaire
        /// </summary>
        [DataMember]
        public string CodePartenaire { get; set; }

        /// <summary>
        /// Obtient ou définit la date d'agrément
        /// </summary>
        [DataMember]
        public DateTime? DateAgrement { get; set; }

        /// <summary>
        /// Obtient ou définit la date de début de convention
        /// </summary>
        [DataMember]
        public DateTime? DateDebutConvention { get; set; }

        /// <summary>
        /// Obtient ou définit la date de fin de convention
        /// </summary>
        [DataMember]
        public DateTime? DateFinConvention { get; set; }

        /// <summary>
        /// Obtient ou définit le libellé du type de convention
        /// </summary>
        [DataMember]
        public string LibelleTypeConvention { get; set; }

        /// <summary>
        /// Obtient ou définit le nom de l'intervenant du partenaire
        /// </summary>
        [DataMember]
        public string NomIntervPartenaire { get; set; }

        /// <summary>
        /// Obtient ou définit le nom du partenaire
        /// </summary>
        [DataMember]
        public string NomPartenaire { get; set; }

        /// <summary>
        /// Obtient ou définit le code de l'agrément
        /// </summary>
        [DataMember]
        public string NumeroAgrement { get; set; }

        /// <summary>
        /// Obtient ou définit le numéro siret du partenaire
        /// </summary>
        [DataMember]
        public string NumeroSiret { get; set; }

        /// <summary>
        /// Obtient ou définit le prenom du partenaire
        /// </summary>
        [DataMember]
        public string PrenomPartenaire { get; set; }

        /// <summary>
        /// Obtient ou définit la profession
        /// </summary>
        [DataMember]
        public string Profession { get; set; }

        /// <summary>
        /// Obtient ou définit le type du partenaire
        /// </summary>
        [DataMember]
        public string TypePartenaire { get; set; }

        /// <summary>
        /// Obtient ou définit l'adresse du partenaire
        /// </summary>
        [DataMember]
        public AdresseV1 Adresse { get; set; }

        /// <summary>
        /// Obtient ou définit le coordonnées du partenaire
        /// </summary>
        [DataMember]
        public CoordonneesV1 Coordonnees { get; set; }
    }
}
