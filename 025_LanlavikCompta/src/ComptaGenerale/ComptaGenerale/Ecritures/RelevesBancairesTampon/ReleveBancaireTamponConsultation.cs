using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    /// <summary>
    /// Per-account summary of the buffer zone, keyed by CompteBancaireId. NombreOperationsRejetees
    /// counts part of NombreOperations, so it is expected to be no larger than that total.
    /// </summary>
    [DataContract]
    public class ReleveBancaireTamponConsultation
    {
        #region Attributs

        #region ReleveBancaireTamponConsultation

        /// <summary>
        /// Code banque du releve bancaire
        /// </summary>
		[DataMember]
		public string CodeBanque { get; set; }

        /// <summary>
        /// Code dossier du releve bancarie
        /// </summary>
		[DataMember]
		public string CodeDossier { get; set; }

        /// <summary>
        /// Code Guichet du relevé bancaire
        /// </summary>
		[DataMember]
		public string CodeGuichet { get; set; }

        /// <summary>
        /// Identifiant du compte bancaire
        /// </summary>
		[DataMember]
        [Key]
		public Guid CompteBancaireId { get; set; }

        /// <summary>
        /// Etat du relevé bancaire
        /// </summary>
		[DataMember]
		public EtatOperationReleveBancaireTampon EtatOperation { get; set; }

        /// <summary>
        /// Nombre d'opérations du relevés bancaires
        /// </summary>
        [DataMember]
        public int NombreOperations { get; set; }

        /// <summary>
        /// Nombre d'opérations rejetés du relevé bancaire
        /// </summary>
        [DataMember]
        public int NombreOperationsRejetees { get; set; }

        /// <summary>
        /// Numero de compte bancaire
        /// </summary>
        [DataMember]
        public string NumeroCompteBancaire { get; set; }

        /// <summary>
        /// Motif du rejet de l'opération tampon
        /// </summary>
        [DataMember]
        public MotifRejetOperationTampon? MotifRejetOperationTampon { get; set; }
        #endregion

        #endregion
    }
}
