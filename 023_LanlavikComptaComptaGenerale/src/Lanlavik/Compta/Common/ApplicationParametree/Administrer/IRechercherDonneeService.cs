using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Contract for looking up data definitions and where they are used. Both operations take the
    /// same scoping arguments: allowed perimeters, the perimeter holding the data and a nullable
    /// version. They also take two flags, one saying whether the call comes from administration or
    /// from delivered use, and one saying whether the test version is wanted. Callers must pass
    /// these flags consistently, because they choose which version of the settings is read.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IRechercherDonneeService : IServiceBase
    {
        /// <summary>
        /// Obtenir la liste des données utilisant cette donneeDefinition
        /// </summary>
        /// <param name="donneeDefinitionId">identifiant de la donnée</param>
        /// <param name="listePerimetreId">liste des périmètres autorisés</param>
        /// <param name="perimetreVersionId">périmètre ou se trouve les données</param>
        /// <param name="versionId">verion</param>
        /// <param name="estPourAdministration">si l'appel provient de la partie administration ou utilisation delivrée</param>
        /// <param name="utiliserVersionTest">si l'on doit avoir la version de test</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<DonneeDefinitionRecherchee>> ObtenirListeDonneeDefinitionRechercheeUtilisantDonneeDefinitionId(Guid donneeDefinitionId, List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId, bool estPourAdministration, bool utiliserVersionTest);
        /// <summary>
        /// Obtenir l'objet DonneeRechecher pour la donnée
        /// </summary>
        /// <param name="donneeDefinitionId">id de la donnée</param>
        /// <param name="listePerimetreId">liste des périmètres autorisés</param>
        /// <param name="perimetreVersionId">périmètre ou se trouve les données</param>
        /// <param name="versionId">verion</param>
        /// <param name="estPourAdministration">si l'appel provient de la partie administration ou utilisation delivrée</param>
        /// <param name="utiliserVersionTest">si l'on doit avoir la version de test</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<DonneeDefinitionRecherchee> ObtenirDonneeDefinitionRecherchee(Guid donneeDefinitionId, List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId, bool estPourAdministration, bool utiliserVersionTest);
    }
}
