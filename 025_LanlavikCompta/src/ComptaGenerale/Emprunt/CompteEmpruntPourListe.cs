using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Compte emprunt pour l'affichage en liste
    /// </summary>
    [DataContract]
    public class CompteEmpruntPourListe
    {
        /// <summary>
        /// Identifiant de l'emprunt
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Compte emprunt associé
        /// </summary>
        [DataMember]
        public string Cpt { get; set; }

        /// <summary>
        /// Libellé de l'emprunt
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Compte capital
        /// </summary>
        [DataMember]
        public string CptCapitalCpt { get; set; }
    }
}
