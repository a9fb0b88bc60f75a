using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Service externe des libellés automatiques - V1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ILibelleAutomatiqueServiceV1
    {
        /// <summary>
        /// Charge la liste des libellés automatiques du dossier.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<LibelleAutomatiqueV1>> ChargerListeLibelleAutomatique(ExternalContextV1 contexte, ParamChargerListeLibelleReleveBancaireV1 paramLibelleReleveBancaireV1);

        /// <summary>
        /// Charge la liste des libellés automatiques de l'étalon du dossier.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<LibelleAutomatiqueV1>> ChargerListeLibelleAutomatiqueEtalons(ExternalContextV1 contexte, ParamChargerListeLibelleReleveBancaireV1 paramLibelleReleveBancaireV1);

        /// <summary>
        /// Enregistre un libellé automatique.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 EnregistrerLibelleAutomatique(ExternalContextV1 contexte, LibelleAutomatiqueV1 libelleAuto);

        /// <summary>
        /// Enregistre les libellés automatiques ajoutés, modifiés et supprimés du dossier.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 EnregistrerLibellesAutomatiques(ExternalContextV1 contexte, Guid dossierId, List<LibelleAutomatiqueV1> listeLibelleAutomatiqueAjoutesV1, List<LibelleAutomatiqueV1> listeLibelleAutomatiqueModifiesV1, List<Guid> listeLibelleAutomatiqueSupprimesId);
    }
}
