using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Feuille de travail lookup entite
	/// </summary>
	[DataContract()]
	public class FeuilTrvVersionLookupEntite
	{
		/// <summary>
		/// Code de la feuille
		/// </summary>
		[DataMember()]
		public byte[] Classeur { get; set; }

		/// <summary>
		/// Code de la feuille
		/// </summary>
		[DataMember()]
		public string Code { get; set; }

		///<summary>
		/// Identifiant de branche
		/// </summary>
		[DataMember()]
		[Key()]
		public EntityKey FeuilTrvVersionKey { get; set; }

		/// <summary>
		/// Libellé
		/// </summary>
		[DataMember()]
		public string Libelle { get; set; }

		/// <summary>
		/// Numero de la feuille
		/// </summary>
		[DataMember()]
		public string NumVersion { get; set; }

		/// <summary>
		/// Type de feuille
		/// </summary>
		[DataMember()]
		public TypeFeuilTrv TypeFeuille { get; set; }
	}
}
