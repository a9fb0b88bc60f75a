using System.Collections.Generic;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.MigrationBase;

namespace Lanlavik.Compta.Common.MigrationBase
{
    /// <summary>
    /// Fournisseur de données générique des données de base des migration des bases de données de comptabilité, tiers/auxiliaires, paie, ip (commun à l'implémentation dynamique et statique).
    /// </summary>
    public abstract class FournisseurDonneesMigrationCOBase : IFournisseurDonneesMigration
    {
        /// <summary>
        /// Retourne un fournisseur permettant de récupérer les données de migration de base (identiques _à _tous_ les serveurs).
        /// </summary>
        protected abstract IFournisseurDonneesMigration FournisseurDonneesMigrationCFGIP
        {
            get;
        }

        /// <summary>
        /// Donne la liste des versions majeures possibles.
        /// </summary>
        /// <returns>Une énumération de version dont les éléments <c>Build</c> et <c>Revision</c> sont toujours à zéro.</returns>
        public IEnumerable<System.Version> DonneListeVersionsMajeures()
        {
            // This list must stay in ascending order, and every entry needs a matching
            // VersionsMigrationBddV class to give schema versions; "13.00.000" parses to Build 0.
            return new List<System.Version>() { new System.Version("13.00.000"), new System.Version("13.01.000"), new System.Version("13.10.000"), new System.Version("13.50.000"), new System.Version("13.60.000"),new System.Version("13.61.000"),new System.Version("13.80.000"),new System.Version("13.83.000"), new System.Version("14.00.000"), new System.Version("15.00.000"), new System.Version("15.61.000"), new System.Version("16.00.000"), new System.Version("16.51.000"),new System.Version("16.61.000"),new System.Version("16.71.000"),new System.Version("16.81.000"),new System.Version("16.91.000"),new System.Version("17.01.000"),new System.Version("17.11.000"),new System.Version("17.21.000"), new System.Version("24.21.000"), new System.Version("25.01.000"), new System.Version("25.11.000") };
        }

        /// <summary>
        /// Retourne la liste des versions actuelles que les schémas de la base de données doivent avoir avoir au démarrage de l'applicatif.
        /// </summary>
        /// <returns>Un tableau indexé par le nom du schéma retournant sa version attendue</returns>
        public virtual Dictionary<string, System.Version> DonneVersionsActuellesSchemas()
        {
            // Expected versions at startup always come from the CFGIP provider; subclasses may
            // override this.
            return FournisseurDonneesMigrationCFGIP.DonneVersionsActuellesSchemas();
        }

        /// <summary>
        /// Retourne le numéro de version attendue pour le schéma donné par le paramètre <paramref name="versionMajeure" />.
        /// </summary>
        /// <param name="versionMajeure">Le numéro de version majeure de la mise à jour de l'applicatif.</param>
        /// <param name="schema">Le nom du schéma dont on recherche la version attendue.</param>
        /// <param name="application">Indique l'application à laquelle se rapporte le schéma donné par le paramètre <paramref name="schema" />.</param>
        /// <returns>Retourne la version mineure et tout numéro de version hiérarchique inférieurs peuvent toujours être omis (ainsi que les entiers supérieurs à zéro). Ainsi lorsque l'on inclut la valeur zéro dans la migration, elle est toujours interprétée comme null. Pour supprimer toute ambiguité lorsque l'on veut exprimer la version 13.00, on devra utiliser la syntaxe permettant d'exprimer la version 13.00.00 (1300). Les types <see cref="T:System.Version"/> produits peuvent avoir certains champs compris dans une méthode retournée inférieure à deux. On peut ajouter les opérateurs d'égalité pour gérer le cas où une méthode retournée pourrait retourner une version sous la forme d'un <see cref="T:System.Version"/> avec indication de la composante mineure (ce n'est pas le cas dans le contexte du projet Lanlavik.CFGIP).</returns>
        public System.Version DonneVersionAttendue(System.Version versionMajeure, string schema, Lanlavik.CFGIP.Common.Application application)
        {
            switch (application)
            {
                case Application.Tortalia:
                    return MigrationBaseHelper.DonnerVersionAttendueSchemaCompta(versionMajeure, schema);
                case Application.CFGIP:
                    return FournisseurDonneesMigrationCFGIP.DonneVersionAttendue(versionMajeure, schema, application);
                default:
                    // An application that is not handled gets version 0.0, not null.
                    return new System.Version();
            }
        }

        /// <summary>
        /// Donne la dernière version majeure pour l'application en cours de migration.
        /// </summary>
        /// <returns>Retourne la dernière version majeure sous forme de type <see cref="T:System.Version"/>, en ne tenant compte que des deux premières composantes.</returns>
        /// <remarks> Le numéro de build et le numéro de révision sont ignorés (à mettre à zéro). </remarks>
        public System.Version DonnerDerniereVersionMajeure()
        {
            return MigrationBaseHelper.DonnerVersionMinimumReference();
        }
    }
}
