using System;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.TVAs.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.TVAs
{
    /// <summary>
    /// Taux de la déclaration
    /// </summary>
    [DataContract]
    public class CtrlTVATaux
    {
        /// <summary>
        /// Code
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Type de taux de la déclaration
        /// </summary>
        [DataMember]
        public CtrlTVATypeTaux CtrlTVATypeTaux { get; set; }

        /// <summary>
        /// Montant de déclaration
        /// </summary>
        [DataMember]
        public string DonneeMtDeclaration { get; set; }

        /// <summary>
        /// Montant de détail
        /// </summary>
        [DataMember]
        public string DonneeMtDetail { get; set; }

        /// <summary>
        /// Montant global
        /// </summary>
        [DataMember]
        public string DonneeMtGlobal { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Libellé
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Ordre de tri
        /// </summary>
        [DataMember]
        public int? Ordre { get; set; }

        /// <summary>
        /// valeur taux
        /// </summary>
        [DataMember]
        public decimal? ValeurTaux { get; set; }
    }
}
