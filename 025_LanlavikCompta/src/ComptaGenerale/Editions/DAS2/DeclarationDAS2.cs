using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Editions.DAS2
{
    /// <summary>
    /// Déclaration DAS2 d'un dossier pour une année, avec ses dates de modification et de transfert.
    /// </summary>
    [DataContract]
    public class DeclarationDAS2
    {
        /// <summary>
        /// Dossier de la déclaration.
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Année de la déclaration.
        /// </summary>
        [DataMember]
        public int AnneeDeclaration { get; set; }

        /// <summary>
        /// Date de la dernière modification de la déclaration.
        /// </summary>
        [DataMember]
        public DateTime? DateModification { get; set; }

        /// <summary>
        /// Date du transfert de la déclaration.
        /// </summary>
        [DataMember]
        public DateTime? DateTransfert { get; set; }
    }
}
