using System;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
	/// <summary>
	/// Représente les informations de types de migration de base.
	/// </summary>
	[Flags]
	public enum TypeMigrationBdd
	{
		/// <summary>
		/// Structures des tables et clés primaires.
		/// </summary>
		StructEtPKs = 0x00000001,

		/// <summary>
		/// Clés étrangères.
		/// </summary>
		FKs = 0x00000002,

		/// <summary>
		/// Index de tables.
		/// </summary>
		Indexes = 0x00000004,

		/// <summary>
		/// Données des tables.
		/// </summary>
		Donnees = 0x00000008,

		/// <summary>
		/// Procédures stockées.
		/// </summary>
		ProcSto = 0x00000010,

		/// <summary>
		/// Vues.
		/// </summary>
		Vues = 0x00000020,

		/// <summary>
		/// Complet.
		/// </summary>
		Complet = StructEtPKs | FKs | Indexes | Donnees | ProcSto | Vues
	}
}
