using System;

using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes
{
    /// <summary>
    /// Params du lookup des codes TVA utilisables lors du traitement de TVA inversée
    /// </summary>
    public class CodeTVAAutoLiquidationLookupParams
    {
        #region Propriétés

        /// <summary>
        /// Dossier
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// TVA à sélectionner
        /// </summary>
        public Guid TVAId { get; set; }

        /// <summary>
        /// Filtre Domaine
        /// </summary>
        [DataMember]
        public Int32 DomainId { get; set; }

        /// <summary>
        /// Filtre code TVA FR, EU, AHJJ, etc.
        /// </summary>
        [DataMember]
        public string CodeTypeOperationTVA { get; set; }

        /// <summary>
        /// Filtre code TVA
        /// </summary>
        [DataMember]
        public Boolean AutoriseCodeTVAInexistant { get; set; }

        /// <summary>
        /// filtre date debut données lookup
        /// </summary>
        [DataMember]
        public DateTime? DateDebut { get; set; }

        /// <summary>
        /// filtre date fin données lookup
        /// </summary>
        [DataMember]
        public DateTime? DateFin { get; set; }

        #endregion Propriétés
    }
}
