using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.ConvertisseurVersion
{
    /// <summary>
    /// Données communes d'une déclaration échangée en EDI
    /// </summary>
    [DataContract]
    public class BellatroDeclarationBaseV1
    {
        /// <summary>
        /// Code de la déclaration
        /// </summary>
        [DataMember]
        public string CodeDeclaration { get; set; }

        /// <summary>
        /// Code du document
        /// </summary>
        [DataMember]
        public string CodeDocument { get; set; }

        /// <summary>
        /// Date de génération
        /// </summary>
        [DataMember]
        public DateTime? DateGeneration { get; set; }

        /// <summary>
        /// Date d'imposition
        /// </summary>
        [DataMember]
        public DateTime? DateImposition { get; set; }

        /// <summary>
        /// Déclaration transmise en EDI
        /// </summary>
        [DataMember]
        public bool EDI { get; set; }

        /// <summary>
        /// Destinataire
        /// </summary>
        [DataMember]
        public string NomDestinataire { get; set; }

        /// <summary>
        /// Format EDI
        /// </summary>
        [DataMember]
        public string NomFormatEDI { get; set; }

        /// <summary>
        /// Référence d'obligation fiscale
        /// </summary>
        [DataMember]
        public string Rof { get; set; }

        /// <summary>
        /// Traitements EDI
        /// </summary>
        [DataMember]
        public List<BellatroTraitementEDIV1> ListeTraitementEDI { get; set; }
    }
}
