using System.ServiceModel;
using System;
namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Interface de services de sauvegarde pour mises a jour
    /// </summary>
    public interface ISauvegardeOneWayService
    {
        /// <summary>
        /// Transfère le fichier de sauvegarde vers le serveur SQL de l'instance
        /// Le transfert de fichier non transactionnel est basé sur une copie avec xp_cmdshell via les clusters de migration
        /// On le sort du domaine pour faciliter l'utilisation d'une connexion SQL via loginpwddomain
        /// </summary>
        /// <param name="nomFichier">Nom du fichier à transfèrer</param>
        /// <param name="idSauvegarde">Identifiant de la sauvegarde en cours</param>
        void TransfertFichierSauvegardeSurServeurSql(string nomFichier, Guid idSauvegarde);

        /// <summary>
        /// Transfère le fichier de sauvegarde depuis le serveur SQL de l'instance
        /// Le transfert de fichier non transactionnel est basé sur une copie avec xp_cmdshell via les clusters de migration
        /// On le sort du domaine pour faciliter l'utilisation d'une connexion SQL via loginpwddomain
        /// </summary>
        /// <param name="nomFichier">Nom du fichier à transfèrer</param>
        /// <param name="idSauvegarde">Identifiant de la sauvegarde en cours</param>
        void RecupereFichierSauvegardeDepuisServeurSql(string nomFichier, Guid idSauvegarde);
    }
}
