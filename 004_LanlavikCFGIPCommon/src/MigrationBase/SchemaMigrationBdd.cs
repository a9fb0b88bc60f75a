using System;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
	/// <summary>
	/// Informations d'un schéma base de données.
	/// </summary>
	[DataContract]
	public class SchemaMigrationBdd
	{
		/// <summary>
		/// Nom du schéma.
		/// </summary>
		[DataMember]
		public string NomSchema { get; set; }

		/// <summary>
		/// Application du schéma
		/// </summary>
		[DataMember]
		public Application Application { get; set; }

		/// <summary>
		/// Version majeure cible de la base.
		/// </summary>
		/// <remarks>
		/// Pour ne pas afficher dans les outils à l'utilisateur.
		/// </remarks>
		[DataMember]
		public Version VersionMajeureCible { get; set; }

		/// <summary>
		/// Informations de la release.
		/// </summary>
		[DataMember]
		public Version ReleaseCible { get; set; }

		/// <summary>
		/// Nom logique de la base SQL.
		/// </summary>
		[DataMember]
		public string NomLogiqueBaseSQL { get; set; }

		/// <summary>
		/// Informations de migration.
		/// </summary>
		[DataMember]
		public TypeMigrationBdd TypeMigration { get; set; }
	}
}
