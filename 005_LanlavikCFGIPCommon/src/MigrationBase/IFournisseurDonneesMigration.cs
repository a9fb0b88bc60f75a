namespace Lanlavik.CFGIP.Common.MigrationBase
{    
    using System.Collections.Generic;

    /// <summary>
    /// Interface pour les classes qui donnent les informations sur la migration
    /// </summary>
    public interface IFournisseurDonneesMigration
    {
        /// <summary>
        /// Retourne l'ensemble des versions majeures gérées. Par exemple : la 19.21.00.00 et la 19.22.00.00.
        /// </summary>
        /// <returns>Les numéros de versions majeures</returns>
        IEnumerable<System.Version> DonneListeVersionsMajeures();

        /// <summary>
        /// Retourne la version actuelle de chaque schéma pour le site courant
        /// </summary>
        /// <returns>Un dictionnaire avec pour clé le nom du schéma en majuscule et pour valeur sa version</returns>
        Dictionary<string, System.Version> DonneVersionsActuellesSchemas();

        /// <summary>
        /// Retourne la version après migration d'un schéma pour une version majeure.
        /// </summary>
        /// <param name="versionMajeure">La version majeure cible (par exemple "19.21")</param>
        /// <param name="schema">Le nom du schéma à migrer (par exemple "CGINTLOCK")</param>
        /// <param name="application">Application à migrer</param>
        /// <returns>La version attendue après migration du schéma pour la version majeure (par exemple "19.21.10.10")</returns>
        System.Version DonneVersionAttendue(System.Version versionMajeure, string schema, Application application);
    }
}
