using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.GI.External.Synchronisation
{
    /// <summary>
    /// Contrat du service SynchronisationCollaborateursServiceV1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ISynchronisationCollaborateursServiceV1 : IServiceBase
    {
        /// <summary>
        /// Services de lecture des collaborateurs pour la synchronisation depuis WIDE
        /// Retourne la liste des collaborateurs pour une page donnée (taille définie dans le paramétrage progiciel)
        /// </summary>
        /// <param name="context">Contexte externe, permettant de savoir de quel Progiciel l'appel provient</param>
        /// <param name="paramV1">Paramètre de lecture des tiers collaborateur</param>
        [OperationContract]
        Lanlavik.Data.PaginatedSimpleBusinessResultV2<System.Nullable<System.Guid>, System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs.CollaborateurV2>> LireListeCollaborateursParBloc(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, CollaborateurLectureParamV1 paramV1);

        /// <summary>
        /// Services d'enregistrement des collaborateurs pour la synchronisation depuis WIDE
        /// </summary>
        /// <param name="context">Contexte externe, permettant de savoir de quel Progiciel l'appel provient</param>
        /// <param name="paramV1">Paramètre d'enregistrement des collaborateurs dans WIDE</param>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2 EnregistrerListeCollaborateurs(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, CollaborateurEnregParamV1 paramV1);
    }
}
