using System.Collections.Generic;
using Lanlavik.CFGIP.Common.MigrationBase;
using Lanlavik.Compta.Common.MigrationBase;
namespace Lanlavik.Compta.Common.MigrationBase
{
    /// <summary>
    /// Materialise une fabrique des schémas de base de données dont les versions sont attendues.
    /// </summary>
    public static class MigrationSchemaFabrique
    {
        /// <summary>
        /// Constuit la liste de tous les schémas à migrer.
        /// </summary>
        /// <returns>Retourne une liste vide si aucun schéma n'est sélectionné.</returns>
        public static List<DescriptionSchemaPourMigration> ConstruireSchemasAMigrer()
        {
            List<DescriptionSchemaPourMigration> listeDescriptionSchemas = new List<DescriptionSchemaPourMigration>();
            // All CFGIP-side schemas share one target version, so raising it moves IP, CFGIP and
            // E_INVOICING together.
            System.Version dernierVersionMajeurAttendue = new System.Version("16.40.000");
            //ip
            listeDescriptionSchemas.Add(new DescriptionSchemaPourMigration()
            {
                NomSchema = "IP",
                Application = Lanlavik.CFGIP.Common.Application.CFGIP,
                VersionMajeureCible = dernierVersionMajeurAttendue
            });
            //cfgip
            listeDescriptionSchemas.Add(new DescriptionSchemaPourMigration()
            {
                NomSchema = "CFGIP",
                Application = Lanlavik.CFGIP.Common.Application.CFGIP,
                VersionMajeureCible = dernierVersionMajeurAttendue
            });
            //e_invoicing
            listeDescriptionSchemas.Add(new DescriptionSchemaPourMigration()
            {
                NomSchema = "E_INVOICING",
                Application = Lanlavik.CFGIP.Common.Application.CFGIP,
                VersionMajeureCible = dernierVersionMajeurAttendue
            });
            //co
            External.MigrationBase.MigrationSchemaFabriqueCO.AjouterSchemasAMigrerCompta(listeDescriptionSchemas);
            return listeDescriptionSchemas;
        }
    }
}
