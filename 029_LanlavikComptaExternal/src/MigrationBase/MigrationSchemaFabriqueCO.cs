using System.Collections.Generic;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.MigrationBase;
using CO.Res.Unlocalized.Moulinette;

namespace Lanlavik.Compta.External.MigrationBase
{
	/// <summary>
	/// Fabrique des schémas de base de données de la comptabilité dont les versions sont attendues.
	/// </summary>
	public static class MigrationSchemaFabriqueCO
	{
		/// <summary>
		/// Donne la dernière version majeure de la comptabilité : la version de référence de la dernière étape de migration.
		/// </summary>
		/// <returns>La dernière version majeure (build et révision à zéro).</returns>
		public static System.Version DonnerVersionMinimumReference()
		{
			return VersionsMigrationBddV2511.VersionMinimumReference;
		}

		/// <summary>
		/// Ajoute à la liste les schémas de la comptabilité à migrer vers la dernière version majeure.
		/// </summary>
		/// <param name="listeDescriptionSchemas">La liste des schémas à migrer.</param>
		public static void AjouterSchemasAMigrerCompta(List<DescriptionSchemaPourMigration> listeDescriptionSchemas)
		{
			System.Version dernierVersionMajeurAttendue = DonnerVersionMinimumReference();
			foreach (string nomSchema in new[] { "CO_COMMUN", "CO", "CO_PDX", "CO_GEN_PDX", "COPROFI", "CO_COLLABORATIF" })
			{
				listeDescriptionSchemas.Add(new DescriptionSchemaPourMigration()
				{
					NomSchema = nomSchema,
					Application = Application.Tortalia,
					VersionMajeureCible = dernierVersionMajeurAttendue
				});
			}
		}
	}
}
