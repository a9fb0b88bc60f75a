using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Service contract for the quantity-entry templates of a folder. It loads the templates of one
    /// fiscal year or those merged from the folder's reference folder, and it saves additions,
    /// changes and deletions in a single call. Deletions are passed as ids only, while additions
    /// and changes carry full objects. Like the other contracts here, it inherits the standard
    /// fault declarations.
    /// </summary>
    [ServiceContract]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IModeleQuantiteService : Lanlavik.ServiceModel.IServiceBase
    {
        #region Modèle Quantité

        #region ChargerListeModeleSaisieQuantite
        /// <summary>
        /// Méthode permettant de charger la liste du modèle de saisie des quantité en fonction du dossierId, ExerciceId
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <returns>Stockage des exercices et leurs intervalles</returns>
        [OperationContract]
        BusinessResult<List<ModeleQuantite>> ChargerListeModeleSaisieQuantite(Guid dossierId, Guid exerciceId);
        #endregion

        #region ChargerListeModeleSaisieQuantite
        /// <summary>
        /// Charger la liste des modèles de saisie des quantités du dossier étalon du dossier en cours
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<ModeleQuantite>> ChargerListeModeleQuantiteFusionEtalon(Guid dossierId);
        #endregion

        #region EnregistrerListeQuantite
        /// <summary>
        /// Méthode permettant d'enregistrer la liste des modèle quantité en fonction du dossier et de l'exercice en cours
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <param name="modeleQuantiteAjoutes">Liste des modèles de saisie des Quantités ajoutés</param>
        /// <param name="modeleQuantiteModifies">Liste des modèles de saisie des Quantités modifiés</param>
        /// <param name="modeleQuantiteIdSupprimes">Liste des Id des modèles de saisie des Quantités aupprimés</param>
        /// <returns>Stockage des exercices et leurs intervalles</returns>
        [OperationContract]
        BusinessResult EnregistrerListeModeleQuantite(Guid dossierId, Guid exerciceId, List<ModeleQuantite> modeleQuantiteAjoutes,
                                         List<ModeleQuantite> modeleQuantiteModifies, List<Guid> modeleQuantiteIdSupprimes);
        #endregion

        #endregion
    }
}
