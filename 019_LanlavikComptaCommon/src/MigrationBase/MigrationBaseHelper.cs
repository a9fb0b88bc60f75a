using System;
using System.Reflection;

namespace Lanlavik.Compta.Common.MigrationBase
{
    /// <summary>
    /// Materialise un objet helper pour la migration des bases de données.
    /// </summary>
    public static class MigrationBaseHelper
    {
        /// <summary>
        /// Retourne le numéro de version attendue pour le schéma donné par le paramètre <paramref name="schema" />.
        /// </summary>
        /// <param name="versionMajeure">Le numéro de version majeure de la mise à jour de l'applicatif.</param>
        /// <param name="schema">Le nom du schéma dont on recherche la version attendue.</param>
        /// <returns>Retourne la version mineure et tout numéro de version hiérarchique inférieurs peuvent toujours être omis (ainsi que les entiers supérieurs à zéro). Ainsi lorsque l'on inclut la valeur zéro dans la migration, elle est toujours interprétée comme null. Pour supprimer toute ambiguité lorsque l'on veut exprimer la version 13.00, on devra utiliser la syntaxe permettant d'exprimer la version 13.00.00 (1300). Les types <see cref="T:System.Version"/> produits peuvent avoir certains champs compris dans une méthode retournée inférieure à deux. On peut ajouter les opérateurs d'égalité pour gérer le cas où une méthode retournée pourrait retourner une version sous la forme d'un <see cref="T:System.Version"/> avec indication de la composante mineure (ce n'est pas le cas dans le contexte du projet Lanlavik.CFGIP).</returns>
        public static System.Version DonnerVersionAttendueSchemaCompta(System.Version versionMajeure, string schema)
        {
            return DonneVersionParReflexion("CO", versionMajeure, schema);
        }

        private static System.Version DonneVersionParReflexion(string codeApplication, System.Version versionMajeure, string schema)
        {
            // Assembly.Load throws when "<code>.Res.Unlocalized" cannot be found; that is not
            // caught here.
            Assembly assembly = Assembly.Load(codeApplication + ".Res.Unlocalized");
            // The class name puts Major next to Minor padded to two digits: version 16.5 looks for
            // "VersionsMigrationBddV1605".
            string classeTypeMetierAttendue = string.Format("{0}.Res.Unlocalized.Moulinette.VersionsMigrationBddV{1}{2}", codeApplication, versionMajeure.Major, versionMajeure.Minor.ToString().PadLeft(2, '0'));
            Type versionsCompta = assembly.GetType(classeTypeMetierAttendue, false);
            if (versionsCompta == null)
            {
                // With no class for this version the result is 0.0, but a missing property below
                // gives null; callers must handle both.
                return new System.Version();
            }
            string str = schema + "VersionAttendue";
            return DonnerVersion(versionsCompta, str);
        }

        private static System.Version DonnerVersion(Type versionsCompta, string property)
        {
            // Looks up the public static property "<schema>VersionAttendue"; the name must match
            // exactly.
            PropertyInfo propertyInfo = versionsCompta.GetProperty(property);
            if (propertyInfo != null)
            {
                System.Version version = propertyInfo.GetValue(null, null) as System.Version;
                if (version != null)
                {
                    return version;
                }
            }
            return null;
        }
        /// <summary>
        /// Donne la dernière version majeure pour l'application en cours de migration.
        /// </summary>
        /// <returns>Retourne la dernière version majeure sous forme de type <see cref="T:System.Version"/>, en ne tenant compte que des deux premières composantes.</returns>
        /// <remarks> Le numéro de build et le numéro de révision sont ignorés (à mettre à zéro). </remarks>
        public static System.Version DonnerVersionMinimumReference()
        {
            return External.MigrationBase.MigrationSchemaFabriqueCO.DonnerVersionMinimumReference();
        }
    }
}
