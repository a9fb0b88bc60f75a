/*
 * Identifies a bank statement by id and dossier and lists the ids of its operations.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
	using System.Runtime.Serialization;
	using System.Collections.Generic;
	[DataContract] 
	public class IdentifiantReleveBancaire
	{
		#region Les propriétés universelles
		/// <summary>
		/// Clé primaire
		/// </summary>
		[DataMember]
        [Lanlavik.Data.Key]
        public System.Guid Id { get; set; }

        [DataMember]
        public System.Guid DossierId { get; set; }

        /// <summary>
        /// No initializer, so the list is null until a caller sets it.
        /// </summary>
        [DataMember]
        public List<System.Guid> ListeOperationId { get; set; }

        #endregion
    }
}
