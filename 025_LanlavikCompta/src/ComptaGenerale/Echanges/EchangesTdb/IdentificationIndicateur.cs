using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb
{
	/// <summary>
	/// Représente l'identifiant d'un indicateur métier.
	/// </summary>
	[DataContract]
	public class IdentificationIndicateur
	{
		/// <summary>
		/// Récupère ou défini l'identifiant de domaine du tableau de bord relatif à l'indicateur métier.
		/// </summary>
        [DataMember]
        [Key]
		public int DomaineId { get; set; }

		/// <summary>
		/// Récupère ou défini l'identifiant du tableau de bord relatif à l'indicateur métier.
		/// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

		/// <summary>
		/// Récupère ou défini l'identifiant du périmètre de l'indicateur métier.
		/// </summary>
        [DataMember]
        [Key]
		public Guid PerimetreId { get; set; }

        /// <summary>
		/// Récupère ou défini le code du tableau de bord relatif à l'indicateur métier.
		/// </summary>
        [DataMember]
        public string Code { get; set; }

		/// <summary>
		/// Récupère ou défini la date de dernière modification en base de l'indicateur métier.
		/// </summary>
		[DataMember]
		public Nullable<DateTime>DtModif { get; set; }
    }
}
