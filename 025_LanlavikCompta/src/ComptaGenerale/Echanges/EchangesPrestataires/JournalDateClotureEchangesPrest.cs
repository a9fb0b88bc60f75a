using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
	/// <summary>
    /// Classe portant la date de clôture d'un journal
    /// </summary>
	[DataContract]
	public class JournalDateClotureEchangesPrest
	{
        #region Properties

        /// <summary>
        /// Identitant Dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identitant Exercice
        /// </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

		/// <summary>
		/// Identitant journal
		/// </summary>
		[DataMember]
        public Guid JournalId { get; set; }

        /// <summary>
		/// Date de cloture du journal
		/// </summary>
		[DataMember]
        public DateTime DateCloture { get; set; }

        #endregion Properties
    }
}
