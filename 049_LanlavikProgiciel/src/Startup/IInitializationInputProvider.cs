using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Data.Authentication;
using Lanlavik.Data;

using System.Collections.Generic;

namespace Lanlavik.Progiciel.Startup
{
    /// <summary>
    /// Collecte les données nécessaires à la création et l'initialisation d'une base de données
    /// </summary>
    public interface IInitializationInputProvider
    {
        /// <summary>
        /// Collecter le mode souhaité par l'utilisateur avant de lancer une création ou une conversion d'une base de données si besoin
        /// </summary>
        /// <param name="br">Resultat de l'opération</param>
        /// <returns>Le mode de création ou de conversion si besoin</returns>
        DomainCreationResponse GetDomainCreationMode(out BusinessResult br);

        /// <summary>
        /// Collecter les informations devant servir à la création ou à la conversion d'une base de données
        /// </summary>
        /// <param name="usersManagementMode">Mode de gestion des utilisateurs</param>
        /// <param name="br">Resultat de l'opération</param>
        /// <returns>Les informations d'initialisation</returns>
        DomainInitializationInfo GetDomainInitializationInfo(UsersManagementMode usersManagementMode, out BusinessResult br);

        /// <summary>
        /// Cette méthode collecte dans la liste des instance sql server disponibles celle que l'utilisateur veut utiliser pour créer 
        /// axe ou convertir une base
        /// </summary>
        /// <returns>Instance sql server choisie par l'utilisateur</returns>
        string GetCurrentSqlServerInstance(IEnumerable<SqlServerInstance> sqlServerInstanceList, out BusinessResult br);
        /// <summary>
        /// Active les fonctions de l'action principale de l'application
        /// </summary>
        /// <param name="userDirectoryInfo">Informations de l'annuaire des utilisateurs</param>
        void ActivateFunctions(UserDirectoryInfo userDirectoryInfo);
    }
}
