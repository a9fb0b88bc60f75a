using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.MigrationBase;
using Lanlavik.Executable;
namespace Lanlavik.Compta.Common.MigrationBase
{
    /// <summary>
    /// Fabrique (factory) des executables de migration CO/CFGIP/IP de manière générique.
    /// </summary>
    public class FabriqueMigrationBddCO : FabriqueMigrationBdd
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="FabriqueMigrationBddCO" />.
        /// </summary>
        /// <param name="listeDescriptionSchema">Listes de description des schémas à migrer.</param>
        /// <param name="fournisseur">Le fournisseur permettant de récupérer toutes les informations liées à la migration.</param>
        /// <param name="migrationBddService">Le service fournissant l'accès aux différentes méthodes nécessaires à la migration.</param>
        /// <param name="notifiable">Le notifiable pour les traces de migration de la base de données.</param>
        /// <param name="typeMigration">Le type de migration des données.</param>
        /// <param name="fabriqueMigrationsSupplementaires">Le DP permettant de fournir une liste de type de migrations supplémentaires à exécuter.</param>
        public FabriqueMigrationBddCO(List<DescriptionSchemaPourMigration> listeDescriptionSchema,
            IFournisseurDonneesMigration fournisseur, IExecuteMigration migrationBddService,
            NotifiableMigrationBdd notifiable, TypeMigrationBdd typeMigration,
            IFabriqueMigrationsSupplementaires fabriqueMigrationsSupplementaires)
            : base(listeDescriptionSchema, fournisseur, migrationBddService, notifiable, typeMigration, fabriqueMigrationsSupplementaires)
        {
        }
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="FabriqueMigrationBddCO" />.
        /// </summary>
        /// <param name="listeDescriptionSchema">Listes de description des schémas à migrer.</param>
        /// <param name="fournisseur">Le fournisseur permettant de récupérer toutes les informations liées à la migration.</param>
        /// <param name="migrationBddService">Le service fournissant l'accès aux différentes méthodes nécessaires à la migration.</param>
        /// <param name="notifiable">Le notifiable pour les traces de migration de la base de données.</param>
        /// <param name="typeMigration">Le type de migration des données.</param>
        /// <param name="nomLogiqueBaseSQL"> Le nom logique de la base sql à migrer (uniquement pour une migration de licence). </param>
        /// <param name="fabriqueMigrationsSupplementaires">Le DP permettant de fournir une liste de type de migrations supplémentaires à exécuter.</param>
        public FabriqueMigrationBddCO(List<DescriptionSchemaPourMigration> listeDescriptionSchema,
            IFournisseurDonneesMigration fournisseur, IExecuteMigration migrationBddService,
            NotifiableMigrationBdd notifiable, TypeMigrationBdd typeMigration, string nomLogiqueBaseSQL,
            IFabriqueMigrationsSupplementaires fabriqueMigrationsSupplementaires)
            : base(listeDescriptionSchema, fournisseur, migrationBddService, notifiable, typeMigration, nomLogiqueBaseSQL, fabriqueMigrationsSupplementaires)
        {
        }
        /// <summary>
        /// Retourne l'exécutable d'une application spécifiée.
        /// </summary>
        /// <param name="versionMajeure">Matérialise la version majeure recherchée.</param>
        /// <param name="application"></param>
        /// <returns>L'exécutable utilisé pour migrer les données.</returns>
        protected override IExecutable DonnerExecutableParApplication(System.Version versionMajeure, Lanlavik.CFGIP.Common.Application application)
        {
            // Only CFGIP gets the extra steps; every other application uses the base factory
            // unchanged.
            if (application == Application.CFGIP)
            {
                return DonnerExecutableCfgip(versionMajeure);
            }
            return base.DonnerExecutableParApplication(versionMajeure, application);
        }
        /// <summary>
        /// Donne l'exécutable de migration du schéma CFGIP.
        /// </summary>
        /// <param name="versionMajeure">Matérialise la version majeur de référence.</param>
        /// <returns>Retourne un exécutable composite avec les logiques de migration supplémentaires pour migrer le schéma CFGIP.</returns>
        private IExecutable DonnerExecutableCfgip(System.Version versionMajeure)
        {
            List<System.Version> versionsSupplementaires = new List<System.Version>();
            // A few source versions need more CFGIP steps than the base gives. These steps run in
            // list order, so their order matters.
            switch (versionMajeure.Major)
            {
                case 13:
                    if (versionMajeure.Minor == 80)
                    {
                        versionsSupplementaires.Add(new System.Version(14, 0, 0));
                        versionsSupplementaires.Add(new System.Version(14, 10, 0));
                    }
                    else if (versionMajeure.Minor == 83)
                    {
                        versionsSupplementaires.Add(new System.Version(14, 15, 0));
                    }
                    break;
                case 14:
                    if (versionMajeure.Minor == 0)
                    {
                        versionsSupplementaires.Add(new System.Version(14, 20, 0));
                        versionsSupplementaires.Add(new System.Version(14, 25, 0));
                    }
                    break;
                case 15:
                    if (versionMajeure.Minor == 0)
                    {
                        // For 15.0 the list starts with 15.0.0 itself, so here the base step for
                        // the same version runs inside the composite.
                        versionsSupplementaires.Add(new System.Version(15, 0, 0));
                        versionsSupplementaires.Add(new System.Version(16, 0, 0));
                    }
                    break;
                case 16:
                    if (versionMajeure.Minor == 51)
                    {
                        versionsSupplementaires.Add(new System.Version(16, 40, 0));
                    }
                    break;
                default:
                    break;
            }
            if (!versionsSupplementaires.Any())
            {
                // A version with no extra steps keeps the base result without a composite wrapper.
                return base.DonnerExecutableParApplication(versionMajeure, Application.CFGIP);
            }
            NotifieurCompositeExecutableSchemaMigrationBdd executableBase = new NotifieurCompositeExecutableSchemaMigrationBdd(Notifiable);
            foreach (System.Version versionSupplementaire in versionsSupplementaires)
            {
                var versionCfgipSup = base.DonnerExecutableParApplication(versionSupplementaire, Application.CFGIP);
                // A null result for an extra version is left out, so the composite may end up with
                // fewer steps, or none.
                if (versionCfgipSup != null)
                {
                    executableBase.Add(versionCfgipSup);
                }
            }
            return executableBase;
        }
    }
}
