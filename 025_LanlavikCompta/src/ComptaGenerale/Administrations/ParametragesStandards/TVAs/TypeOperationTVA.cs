using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Défini les types d’opérations pour un territoire, une nature principale et les dates de validités.
    /// </summary>
    [DataContract]
    public class TypeOperationTVA
    {
        /// <summary>
        /// Code du type d'opération de TVA.
        /// </summary>
        [DataMember]
        [Key]
        public string Code { get; set; }

        /// <summary>
        /// Code de la nature de l'opération de TVA.
        /// </summary>
        [DataMember]
        public string CodeNatureOperationTVA { get; set; }

        /// <summary>
        /// Code du territoire de TVA.
        /// </summary>
        [DataMember]
        public string CodeTerritoireTVA { get; set; }

        /// <summary>
        /// Date de début de validité du paramétrage du type d'opération de TVA.
        /// </summary>
        [DataMember]
        public DateTime? DateDebutValidite { get; set; }

        /// <summary>
        /// Date de fin de validité du paramétrage du type d'opération de TVA.
        /// </summary>
        [DataMember]
        public DateTime? DateFinValidite { get; set; }

        /// <summary>
        /// Etat de l'envoi du type d'opération.
        /// </summary>
        [DataMember]
        public bool EstEnvoye { get; set; }

        /// <summary>
        /// Détermine si l'opération est exclue de la déclaration de tva.
        /// </summary>
        [DataMember]
        public bool EstExcluDeclaration { get; set; }

        /// <summary>
        /// Détermine si l'opération est une TVA0.
        /// </summary>
        [DataMember]
        public bool EstTVA0 { get; set; }

        /// <summary>
        /// Détermine si l'opération est une TVA autoliquidation.
        /// </summary>
        [DataMember]
        public bool EstTvaAutoLiquidation { get; set; }

        /// <summary>
        /// Libellé du type d'opération de TVA.
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Code permettant de définir si le type d'opération peut être associé à un code d'autoliquidation.
        /// </summary>
        [DataMember]
        public bool NecessiteCodeAutoLiquidation { get; set; }

        /// <summary>
        /// Ordre de la nature d'opération pour lequel est défini le type d'opération' sur le territoire donné.
        /// Utilisé comme clé.
        /// </summary>
        [DataMember]
        public int NumeroOrdreNatureOperation { get; set; }

        /// <summary>
        /// Ordre du territoire pour lequel est défini le type d'opération.
        /// Utilisé comme clé.
        /// </summary>
        [DataMember]
        public int NumeroOrdreTerritoire { get; set; }
    }
}
