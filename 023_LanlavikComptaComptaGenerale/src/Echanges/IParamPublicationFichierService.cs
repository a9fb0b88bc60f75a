using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Interface du service de parametrage de publication de fichier
    /// </summary>
    [ServiceContract]
    [StandardFaults()]
    public interface IParamPublicationFichierService : Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Charger un paramétrage de publication de fichier
        /// </summary>
        /// <param name="code">Code du paramètre</param>
        [OperationContract]
        BusinessResult<ParamPublicationFichier> ChargerParamPublicationFichier(string code);

        /// <summary>
        /// Liste des paramétrages de publication de fichier
        /// </summary>
        [OperationContract]
        BusinessResult<List<ParamPublicationFichier>> ChargerListeParamPublicationFichier();

        /// <summary>
        /// Méthode pour mettre à jour la liste des paramétrages
        /// </summary>
        /// <param name="elementsAjoutes">Paramétrages à ajouter</param>
        /// <param name="elementsModifies">Paramétrages modifiés</param>
        /// <param name="elementsSupprimes">Paramétrages supprimés</param>
        [OperationContract]
        BusinessResult EnregistrerListeParamPublicationFichier(List<ParamPublicationFichier> elementsAjoutes, List<ParamPublicationFichier> elementsModifies, List<ParamPublicationFichier> elementsSupprimes);
    }

    /// <summary>
    /// Contrat de service pour la publication de fichier dans CO
    /// </summary>
    [ServiceContract]
    [Lanlavik.ServiceModel.StandardFaults()]
    public interface IPublicationFichierService : ServiceModel.IServiceBase
    {
        /// <summary>
        /// Publier un fichier
        /// </summary>
        [OperationContract]
        BusinessResult Publier(string codeParametrage, string userLogin, string userCryptedPassword);
    }
}
