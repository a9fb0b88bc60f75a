using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs
{
    /// <summary>
    ///   Représente les données à exposer pour un onjectif collaborateur.
    /// </summary>
    [DataContract]
    public class ObjectifCollaborateurV1
    {
        /// <summary>
        /// Obtient ou définit le code de l'objectif
        /// </summary>
        [DataMember]
        public string CodeObjectif { get; set; }

        /// <summary>
        /// Obtient ou définit  la date
        /// </summary>
        [DataMember]
        public DateTime MoisAnnee { get; set; }

        /// <summary>
        /// Obtient ou définit la valeur.
        /// </summary>
        [DataMember]
        public decimal? Valeur { get; set; }
    }
}
