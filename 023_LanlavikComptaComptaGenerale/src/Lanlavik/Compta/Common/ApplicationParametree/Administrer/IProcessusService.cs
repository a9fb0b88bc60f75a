using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Contract for processes, scoped like the data settings service by a perimeter list, the
    /// perimeter holding the data and a nullable version. EnregistrerListeProcessus takes add,
    /// modify and delete lists in one call together with the perimeter and version.
    /// VerifierSuppressionProcessus and ObtenirListeProcessusIdSelonMenu take no version argument,
    /// so they work only from the perimeter. ObtenirListeProcessusClasseEtalon matches processes on
    /// the start of a string. Its boolean flag restricts the result to classes whose names begin
    /// with that string. Changing any operation name or parameter order breaks generated clients.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IProcessusService : IServiceBase
    {
        /// <summary>
        /// Obtenir la liste des processus à partir d'une liste de perimetre id et de la version
        /// </summary>
        /// <param name="listePerimetreId">liste des perimemtres</param>
        /// <param name="perimetreVersionId">Id du périmetre pour la version</param>
        /// <param name="versionId">version</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<Processus>> ObtenirListeProcessus(List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Obtenir la liste des processus possédant une classe métier de traitement commençant par la chaîne en entrée
        /// </summary>
        /// <param name="nomProcessus">Première chaîne des classes en commençant par la gauche</param>
        /// <param name="obtenirUniquementClasseEtalon">Si on veut uniquement les classes métier commençant par la chaîne en entrée</param>
        /// <param name="listePerimetreId">Liste des périmetres autorisés</param>
        /// <param name="perimetreVersionId">Identifiant du périmètre ou se trouve les données</param>
        /// <param name="versionId">version</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<ProcessusPourUtilisation>> ObtenirListeProcessusClasseEtalon(string nomProcessus, bool obtenirUniquementClasseEtalon, IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Enregistrer une liste de processus
        /// </summary>
        /// <param name="listeProcessusAjout">liste des processus a ajouter</param>
        /// <param name="listeProcessusModification">liste des processus a modifier</param>
        /// <param name="listeProcessusSuppression">liste des processus a supprimer</param>
        /// <param name="perimetreVersionId">Périmetre ou se trouve les données</param>
        /// <param name="versionId">version</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult EnregistrerListeProcessus(IList<Processus> listeProcessusAjout, IList<Processus> listeProcessusModification,
            IList<Processus> listeProcessusSuppression, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Obtenir la liste des processus à partir d'une liste des classes métier utilisées.
        /// </summary>
        /// <param name="listeClasseMetierId">Liste des identifiants des classes métier que doivent utiliser les données définitions issues de processus.</param>
        /// <param name="perimetreVersionId">Id du périmetre pour la version</param>
        /// <param name="versionId">version</param>
        /// <returns><see cref="List{Processus}"/></returns>
        [OperationContract]
        BusinessResult<List<Processus>> ObtenirListeProcessusPourListeClasseMetier(List<Guid> listeClasseMetierId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Vérifier si le processus peut être supprimé
        /// </summary>
        /// <param name="processusId">Identifiant du processus</param>
        /// <param name="perimetreVersionId">Identifiant du périmètre ou se trouve les données</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> VerifierSuppressionProcessus(Guid processusId, Guid perimetreVersionId);
        /// <summary>
        /// Récupérer la liste des IDs de processus à partir des identifiants des menus associés
        /// </summary>
        /// <param name="listeIdentifiantMenu">Liste des identifiants de menus</param>
        /// <param name="perimetreVersionId">Identifiant du périmètre ou se trouve les données</param>
        [OperationContract]
        BusinessResult<List<Guid>> ObtenirListeProcessusIdSelonMenu(List<string> listeIdentifiantMenu, Guid perimetreVersionId);
    }
}
