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
        /// Indique si le domaine de l'utilisateur en cours est initialisé.
        /// </summary>
        Lanlavik.Data.BusinessResult<bool> EstDomaineInitialise();

        /// <summary>
        /// Initialise le domaine de l'utilisateur en cours.
        /// </summary>
        /// <param name="estMigration">Vrai si l'initialisation se fait lors d'une migration</param>
        Lanlavik.Data.BusinessResult InitialiserDomaine(bool estMigration);

        /// <summary>
        /// Donne les informations du domaine.
        /// </summary>
        /// <param name="cheminBaseParadox">Chemin de la base Paradox</param>
        Lanlavik.Data.BusinessResult<InfosDomaine> DonnerInformationsDomaine(String cheminBaseParadox);

        /// <summary>
        /// Donne le libellé personnalisé de chaque base, par nom de base.
        /// </summary>
        /// <param name="infosDomaines">Descriptions des bases demandées</param>
        Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, string>> DonnerCustomLabelDomaine(System.Collections.Generic.List<ObtenirDescriptionBaseParameters> infosDomaines);

        /// <summary>
        /// Indique si la licence du domaine est compatible avec la base.
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="dataBase">Nom de la base</param>
        Lanlavik.Data.BusinessResult<bool> EstLicenceDomaineCompatible(Int32 domaineId, String dataBase);

        /// <summary>
        /// Service permettant d'ajouter une table à la liste des tables à exporter en XML dans le scripts de création de domaine
        /// </summary>
        /// <param name="nomLicence">Le nom du fichier d'export correspondant à une licence donnée</param>
        void AjouterTableExport(String nomLicence);
    }
}
