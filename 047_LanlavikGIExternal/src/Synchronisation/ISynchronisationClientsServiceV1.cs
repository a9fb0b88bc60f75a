using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.GI.External.Synchronisation
{
    /// <summary>
    /// Contrat du service SynchronisationClientsServiceV1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ISynchronisationClientsServiceV1 : IServiceBase
    {
        /// <summary>
        /// Services de lecture des clients pour la synchronisation depuis WIDE
        /// Retourne la liste des tiers pour une page donnée (taille définie dans le paramétrage progiciel)
        /// </summary>
        /// <param name="context">Contexte externe, permettant de savoir de quel Progiciel l'appel provient</param>
        /// <param name="param">Paramètre de lecture de la liste de client que l'on souhaite récuperer</param>
        [OperationContract]
        Lanlavik.Data.PaginatedSimpleBusinessResultV2<System.Nullable<System.Guid>, System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientV2>> LireListeClientParPage(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, ClientLectureParamV1 param);

        /// <summary>
        /// Services de lecture des clients pour la synchronisation depuis WIDE
        /// Retourne un client donné suivant l'Identifiant du client dont on souhaite la lecture
        /// </summary>
        /// <param name="context">Contexte externe, permettant de savoir de quel Progiciel l'appel provient</param>
        /// <param name="param">Paramètre de lecture des clients que l'on souhaite récuperer</param>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientV2> LireClient(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, ClientLectureParamV1 param);

        /// <summary>
        /// Services d'enregistrement des clients pour la synchronisation depuis WIDE
        /// </summary>
        /// <param name="context">Contexte externe, permettant de savoir de quel Progiciel l'appel provient</param>
        /// <param name="param">Paramètre d'enregistrement du tiers client</param>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2 EnregistreListeClient(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, ClientEnregParamV1 param);
    }
}
