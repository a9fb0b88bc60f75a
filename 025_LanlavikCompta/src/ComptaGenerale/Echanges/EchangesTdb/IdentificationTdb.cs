using Lanlavik.ServiceModel;
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Periodes;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb
{
	/// <summary>
	/// Représente l'identifiant d'un tableau de bord.
	/// </summary>
	[DataContract]
	public class IdentificationTdb
	{
        /// <summary>
        /// Récupère ou défini l'identifiant du domaine du tableau de bord.
        /// </summary>
        [DataMember]
        [Key]
        public int DomaineId { get; set; }

        /// <summary>
		/// Récupère ou défini l'identifiant du tableau de bord.
		/// </summary>
        [DataMember]
        [Key]
		public Guid Id { get; set; }

		/// <summary>
		/// Récupère ou défini l'identifiant du périmètre du tableau de bord.
		/// </summary>
		[DataMember]
		[Key]
		public Guid PerimetreId { get; set; }

		/// <summary>
		/// Récupère ou défini le code du tableau de bord.
		/// </summary>
		[DataMember]
		public string Code { get; set; }

		/// <summary>
		/// Récupère ou défini la date de dernière modification en base du tableau de bord.
		/// </summary>
		[DataMember]
		public Nullable<DateTime> DtModif { get; set; }
    }
}
