/*
 * WCF contract that returns the Fonctionnalite entries a user holds, each list wrapped in a
 * BusinessResult; both calls take the estModeOuvertureUnique flag.
 */
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Droits;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Droits
{

    [ServiceContract]
    [StandardFaults]
    public interface IDroitCollaboratifService : IServiceBase
    {
      
        /// <summary>
        /// Scoped to one dossier by its Guid, whereas ChargerListeDroitUtilisateur takes no dossier
        /// and takes a ModeFonctionnementApplication instead.
        /// </summary>
        [OperationContract]
        BusinessResult<List<Fonctionnalite>> ChargerListeDroitActifUtilisateurDossierCourant(Guid dossierId, Guid utilisateurId, bool estModeOuvertureUnique);

        [OperationContract]
        BusinessResult<List<Fonctionnalite>> ChargerListeDroitUtilisateur(Guid utilisateurId, bool estModeOuvertureUnique, ModeFonctionnementApplication modeFonctionnementApplication);
    }
}
