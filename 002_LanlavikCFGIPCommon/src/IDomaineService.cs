using System;
using System.ServiceModel;
namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Interface de service de configuration du domaine de l'utilisateur en cours.
    /// </summary>
    public interface IDomaineService
    {
        /// <summary>
        /// Service permettant d'ajouter une table à la liste des tables à exporter en XML dans le scripts de création de domaine
        /// </summary>
        /// <param name="nomLicence">Le nom du fichier d'export correspondant à une licence donnée</param>
        void AjouterTableExport(String nomLicence);
    }
}
