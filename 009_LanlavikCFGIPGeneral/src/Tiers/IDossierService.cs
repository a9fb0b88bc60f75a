using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Interface de la classe Dossier
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IDossierService : IServiceBase
    {
        /// <summary>
        /// Permet de lire le nombre de dossiers existants dans le système sans
        /// pour autant charger ces dossiers en base
        /// </summary>
        [OperationContract]
        BusinessResult<int> LireNbDossier();

        /// <summary>
        /// cette méthode crée ou modifie un dossier
        /// </summary>
        /// <param name="dossier"></param>
        [OperationContract]
        void EnregistreDossier(Dossier dossier, out BusinessResult businessResult);

        /// <summary>
        /// cette méthode supprime l'enregistrement d'un dossier dans la base de données
        /// </summary>
        /// <param name="dossier"></param>

        [OperationContract]
        void SupprimeDossier(Dossier dossier, out BusinessResult businessResult);

        /// <summary>
        /// Méthode qui vérifie si le code d'un dossier existe
        /// </summary>
        /// <param name="codeDossier">le code du dossier à vérifier</param>
        /// <param name="businessResult"></param>

        [OperationContract]
        bool CodeDossierExiste(string codeDossier, out BusinessResult businessResult);

        /// <summary>
        /// cette méthode recherche un dossier dans la base de données
        /// </summary>
        /// <param name="idDossier">le dossier recherché</param>
        /// <returns>le dossier recherché ou rien s'il n'est pas trouvé</returns> 

        [OperationContract]
        Dossier LireDossier(Guid idDossier, out BusinessResult businessResult);


        /// <summary>
        ///     Lire un dossier depuis le code du dossier
        /// </summary>
        /// <param name="codeDossier"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<Dossier> LireDosssierParCode(string codeDossier);

        /// <summary>
        /// Permet de savoir si une entreprise est facturante depuis son identifiant
        /// </summary>
        /// <param name="idEntreprise"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> EstEntrepriseFacturante(Guid idEntreprise);

        /// <summary>
        ///  Permet de recoder le dossier dans Tortalia_live
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        BusinessResult RecodifierDossierSurTortaliaLive(string nouveauCodeDossier, string ancienCodeDossier, Guid entrepriseId);

        /// <summary>
        /// Donner un code suggéré pour un Dossier
        /// </summary>
        /// <param name="entrepriseId"></param>
        /// <returns></returns>
        [OperationContract]
        string DonneCodeDossier(Guid entrepriseId, BusinessResult businessResult);
    }
}
