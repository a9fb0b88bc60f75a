/*
 * Summarizes the latest bank statement: its id, import date, source and operation count.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
	using System.Runtime.Serialization;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
	[DataContract] 
	public class InfosDernierReleveBancaire
	{
		#region Les propriétés universelles
		/// <summary>
		/// Clé primaire
		/// </summary>
		[DataMember]
        [Lanlavik.Data.Key]
        public System.Guid Id { get; set; }

        /// <summary>
        /// Nullable, so a statement with no recorded import date reads as null rather than as a
        /// default date.
        /// </summary>
        [DataMember]
        public System.Nullable<System.DateTime> DateImport { get; set; }

        [DataMember]
        public ProvenanceReleveBancaire ProvenanceReleveBancaire { get; set; }

        /// <summary>
        /// Plain int, so it reads as zero when never set.
        /// </summary>
        [DataMember]
        public int NombreOperations { get; set; }

        #endregion
    }
}
