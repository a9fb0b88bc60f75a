using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Domain;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Service de création des bases : installation de la base ZZ et administrateur d'un domaine
    /// </summary>
    [ServiceContract]
    public interface ICreationBaseService
    {
        /// <summary>
        /// Installe la base ZZ à partir des fichiers du répertoire donné dans le répertoire physique des bases
        /// </summary>
        [OperationContract]
        void InstallationBaseZZ(string repertoireBDD, string repertoireBDDBasePhysique, out BusinessResult businessResult);

        /// <summary>
        /// Donne l'utilisateur devant être administrateur du domaine de la base donnée (nom logique)
        /// </summary>
        [OperationContract]
        BusinessResult<User> DonneUtilisateurDevantEtreAdministrateurDomaine(string nomLogique);
    }
}
