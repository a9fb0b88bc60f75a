using Lanlavik.Compta.Common.Administrations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ConsultationHistoriqueConnexion
{
    /// <summary>
    /// Service de lecture de l'historique des connexions des collaborateurs.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IHistoriqueConnexionService : IServiceBase
    {
        /// <summary>
        /// Charge une page de l'historique des connexions du domaine, filtré par période, dossiers, modules et utilisateur.
        /// </summary>
        /// <param name="dateDebut">Début de la période</param>
        /// <param name="dateFin">Fin de la période</param>
        /// <param name="domaineId">Domaine</param>
        /// <param name="listeCodeDossier">Codes des dossiers</param>
        /// <param name="listeModuleId">Identifiants des modules</param>
        /// <param name="nomUtilisateur">Nom de l'utilisateur</param>
        /// <param name="prenomUtilisateur">Prénom de l'utilisateur</param>
        /// <param name="cleTri">Clé de la page à lire (null pour la première)</param>
        /// <param name="taillePage">Nombre de lignes par page</param>
        /// <returns>Les lignes de la page et la clé de la page suivante (null après la dernière)</returns>
        [OperationContract]
        PaginatedBusinessResult<int?, List<HistoriqueConnexion>> ChargerHistoriqueConnexionParPage(DateTime dateDebut, DateTime dateFin, int domaineId, List<string> listeCodeDossier, List<int> listeModuleId, string nomUtilisateur, string prenomUtilisateur, int? cleTri, int taillePage);
    }
}
