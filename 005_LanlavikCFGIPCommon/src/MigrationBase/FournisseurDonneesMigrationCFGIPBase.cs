using System;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    ///     Classe de base pour le fournisseur de données propres à la migration de bases de données CFGIP, spécialisé pour les moulinettes.
    /// </summary>
    public abstract class FournisseurDonneesMigrationCFGIPBase : IFournisseurDonneesMigration
    {
        /// <summary>
        /// Cached together with _dicoVersionsActuellesSchemas; both are filled in one step so the
        /// tools schema version can never be read from a stale dictionary.
        /// </summary>
        private Version _versionOutilsAttendue;
        private Dictionary<string, Version> _dicoVersionsActuellesSchemas;

        /// <summary>
        ///     Donne la version actuelle de la BDD pour les différents schéma sous forme de dico clé = schéma et valeur est une instance Version fournie en paramètre du moulinettage
        /// </summary>
        /// <returns>Le dictionnaire des versions actuelles attendues en sortie du moulinettage pour un schéma donné</returns>
        protected abstract Dictionary<string, Version> DonneVersionsActuellesSchemasInterne();

        /// <summary>
        /// Donne la liste des versions majeures.
        /// </summary>
        /// <returns>
        /// Retourne la liste des versions majeurs
        /// </returns>
        public IEnumerable<Version> DonneListeVersionsMajeures()
        {
            return FournisseurDonneesMigrationCFGIPRules.DonnerListeVersionMajeures();
        }

        /// <summary>
        ///     Donne la version actuelle attendue des BDD.
        /// </summary>
        /// <returns>Le dictionnaire des versions actuelles de BDD pour les différents schémas prises en comptes dans le moulinettage.</returns>
        public Dictionary<string, Version> DonneVersionsActuellesSchemas()
        {
            // Either field being null forces a reload, so a subclass that returns no tools version
            // entry makes this reload run on every call.
            if (_dicoVersionsActuellesSchemas == null || _versionOutilsAttendue == null)
            {
                //---------------------------------------
                _dicoVersionsActuellesSchemas = DonneVersionsActuellesSchemasInterne();
                //---------------------------------------
                _versionOutilsAttendue = FournisseurDonneesMigrationCFGIPRules.DonneVersionActuellesSchemas(_dicoVersionsActuellesSchemas);
            }

            return _dicoVersionsActuellesSchemas;
        }

        /// <summary>
        /// Retourne la version attendue de la BDD en fonction de la version majeure.
        /// </summary>
        /// <param name="versionMajeure">Version Majeure d'application</param>
        /// <param name="schema">Schéma de la BDD</param>
        /// <param name="application">Nom de l'application</param>
        /// <returns>La version attendue</returns>
        public Version DonneVersionAttendue(Version versionMajeure, string schema, Common.Application application)
        {
            Version versionAttendue = new Version();
            switch (schema)
            {
                case MigrationBddRules.SchemaOutils:
                    // The tools schema version is only known after the dictionary has been loaded,
                    // hence the lazy call here; it may still be null afterwards.
                    if (_versionOutilsAttendue == null)
                    {
                        DonneVersionsActuellesSchemas();
                    }

                    versionAttendue = _versionOutilsAttendue;
                    break;
                case MigrationBddRules.SchemaCFGIP:
                    // For CFGIP and E_INVOICING the result depends only on the major version;
                    // application is not used by any branch.
                    versionAttendue = FournisseurDonneesMigrationCFGIPRules.DonneVersionAttendueCFGIP(versionMajeure);
                    break;
                case MigrationBddRules.SchemaE_INVOICING:
                    versionAttendue = FournisseurDonneesMigrationCFGIPRules.DonneVersionAttendueE_Invoicing(versionMajeure);
                    break;
                default:
                    // Any schema name other than the three constants, including null, raises
                    // NotSupportedException.
                    throw new NotSupportedException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Le schéma {0} n’est pas géré.", schema));
            }

            return versionAttendue;
        }
    }
}
