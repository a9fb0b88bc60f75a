using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.CollecteEcriture
{
    /// <summary>
    /// Informations de saisie d'une écriture échangée
    /// </summary>
    [DataContract]
    public class EcritureInfosSaisieV1
    {
        /// <summary>
        /// Identifiant de l'écriture
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Numéro de facture
        /// </summary>
        [DataMember]
        public string NoFacture { get; set; }

        /// <summary>
        /// Date de facture
        /// </summary>
        [DataMember]
        public DateTime? DateFacture { get; set; }

        /// <summary>
        /// Type de document
        /// </summary>
        [DataMember]
        public TypeDocumentV1? TypeDocument { get; set; }

        /// <summary>
        /// Identifiant du mode de règlement
        /// </summary>
        [DataMember]
        public Guid? ModeReglementId { get; set; }

        /// <summary>
        /// Le libellé est saisi librement
        /// </summary>
        [DataMember]
        public bool EstSaisieLibLibre { get; set; }
    }
}
