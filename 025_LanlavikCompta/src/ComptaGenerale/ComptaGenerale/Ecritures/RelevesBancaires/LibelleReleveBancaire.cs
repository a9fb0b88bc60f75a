using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Composite key: Ordre together with OperationReleveBancaireId, so each operation has one
    /// label per order value.
    /// </summary>
    [DataContract]
    public class LibelleReleveBancaire : ILibelleReleveBancaire
    {
        #region Les propriétés universelles
        /// <summary>
        /// Libellé
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }   
 
        /// <summary>
        /// Clé primaire Numéro de mouvement
        /// ordre des libellés
        /// </summary>
		[DataMember]
        [Lanlavik.Data.Key]
        public int Ordre { get; set; }

        [DataMember]
        public string QualifiantLibelleReleveCode { get; set; }

		/// <summary>
		/// Clé primaire
		/// </summary>
		[Lanlavik.Data.Key]
        [DataMember]
        public Guid OperationReleveBancaireId { get; set; }

        /// <summary>
        /// Id du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }
        #endregion
    }
}
