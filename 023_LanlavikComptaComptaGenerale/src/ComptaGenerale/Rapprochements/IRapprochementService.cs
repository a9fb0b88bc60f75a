namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements
{
    using Lanlavik.Compta.ComptaGenerale.Common;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>
    /// Métadonnées du service gestion des rapprochements
    /// </summary>
    [ServiceContract, StandardFaults]
    public interface IRapprochementService : IServiceBase
    {
        /// <summary>
        /// Contrôle si le mouvement associé est Pis en TVA via 'TVA_RAPPRT' avec TT_RO = 1 ou 2
        /// </summary>
        /// <param name="idMouvement">Id du mouvement à contrôler</param>
        /// <param name="idDossier">Id du dossier</param>
        /// <returns>retourne une date si le mouvement est associé avec la ligne de déclaration TVA de la date, sinon retourne null</returns>
        [OperationContract]
        BusinessResult<DateTime?> EstMouvementLieARapprochementTva(Guid idMouvement, Guid idDossier);

        /// <summary>
        /// Supprimer la liste des rapprochements associés à la déclaration TVA passée en paramètre
        /// ouverture d'une transaction interne pour la suppression des rapprochements
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="declarationTVAId">Identifiant de la déclaration TVA</param>
        /// <returns>Résultat de l'opération</returns>
        [OperationContract]
        BusinessResult SupprimerRapprochementsTVA(Guid dossierId, Guid declarationTVAId);

        /// <summary>
        /// Supprimer la liste de rapprochements par la liste de mouvement TVA fournie (utilisé pour FS 05_037719 Déclarations TVA: Dépointage par Masse)
        /// ouverture d'une transaction interne pour la suppression des rapprochements
        /// </summary>
        /// <param name="idDossier">Identifiant du dossier</param>
        /// <param name="listeMouvementId">Identifiant des mouvements à supprimer</param>
        /// <returns>Resultat de l'opération</returns>
        [OperationContract]
        BusinessResult SupprimerRapprochementTVA(Guid idDossier, List<Guid> listeMouvementId);

        /// <summary>
        /// Mise à jour des rapprochement avec les totaux des mouvements pointés enregistré dans la base.
        /// </summary>
        /// <param name="listeRapprochement">Liste des rapprochements à mettre a jour</param>
        /// <returns>Résultat de l'opération</returns>
        [OperationContract]
        BusinessResult ModifierSoldeCalculeRapprochement(List<Rapprochement> listeRapprochement);

        /// <summary>
        /// Charger la liste des pointages d'un compte avec une date de consultation maximum
        /// </summary>
        /// <param name="dossierId">Guid du dossier</param>
        /// <param name="compteId">Identifiant du compte</param>
        /// <param name="intervalleDateConsultation">Intervalle des dates de rapprochements à charger</param>
        /// <returns>La liste des pointages du Compte compos/paginée du filtre</returns>		
        [OperationContract]
        BusinessResult<List<Rapprochement>> ChargerListePointageParDateConsultation(Guid dossierId, Guid compteId, IntervalDate intervalleDateConsultation);

        /// <summary>
        /// Charger la liste des pointages
        /// </summary>
        /// <param name="dossierId">Guid dossier</param>        
        /// <param name="compteId">Id du compte</param> 
        /// <returns>liste des pointages</returns>
        [OperationContract]
        BusinessResult<List<Rapprochement>> ChargerListePointage(Guid dossierId, Guid compteId);

        /// <summary>
        /// Charger la liste des Id fonctionnel des mouvements pointés
        /// L'objectif est d'éviter de récupérer sur le dossier courant les mouvements pointés sur l'exercice N+1 au lieu des mouvements N+1 (à nouveau) lorsque l'on édite sur l'exercice clôturé
        /// </summary>
        /// <param name="dossierId">Guid du dossier</param>
        /// <param name="listeMouvementId">Id des mouvements dont les identifiants fonctionnels sont à charger</param>
        /// <returns>Identifiants fonctionnels des mouvements qui sont pointés</returns>
        [OperationContract]
        BusinessResult<List<Guid>> ChargerListeIdMouvementPointe(Guid dossierId, List<Guid> listeMouvementId);

        /// <summary>
        /// Supprimer un pointage associé au Rapprochement transmis.
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>                
        /// <param name="compteId">Id du compte</param> 
        /// <param name="rapprochementId">Id du rapprochement</param>
        /// <param name="dateRapprochement">Date du rapprochement</param>
        /// <returns>Résultat de l'opération</returns>
        [OperationContract]
        BusinessResult SupprimerPointage(Guid dossierId, Guid? compteId, Guid rapprochementId, DateTime dateRapprochement);

        /// <summary>
        /// Modifier un pointage.
        /// </summary>
        /// <param name="rapprochement">Le rapprochement pour lequel modifié son entête de pointage.</param>
        ///<returns>Résultat de l'opération</returns>
        [OperationContract]
        BusinessResult ModifierPointage(Rapprochement rapprochement);

        /// <summary>
        /// Modifier un pointage TVA avec possibilité dans le cas où l'on ne transmet pas le <paramref name="compteId"/> ou la <paramref name="datePointage"/> de modifier à null ces valeurs dans la table TVA_RAPPRT
        /// </summary>
        /// <param name="dossierId">Guid du dossier</param>
        /// <param name="mouvementId">Id du mouvement</param>
        /// <param name="compteId">Id du compte ou null si on le souhaite</param>
        /// <param name="datePointage">Date de pointage ou null si on le souhaite</param>
        ///<returns>Résultat de l'opération.</returns>
        [OperationContract]
        BusinessResult ModifierPointageTva(Guid dossierId, Guid mouvementId, Guid? compteId, DateTime? datePointage);

        /// <summary>
        /// Enregistrer le pointage des mouvements en base ainsi que les informations en entête.
        /// </summary>
        /// <param name="rapprochement">Le rapprochement pour lequel seront associés les mouvements pointés.</param>
        /// <param name="listeNouveauMvtPointeId">Liste des Guid des mouvements pointés</param>
        /// <param name="listeMvtASupprimerId">Liste des mouvements à dépointer</param>
        /// <returns>Résultat de l'opération.</returns>
        [OperationContract]
        BusinessResult<bool> EnregistrerPointage(Rapprochement rapprochement, List<Guid> listeNouveauMvtPointeId, List<Guid> listeMvtASupprimerId);

        /// <summary>
        /// Enregistrer les informations en entête du pointage.
        /// </summary>
        /// <param name="rapprochement">Le rapprochement dont l'entête est à enregistrer.</param>
        /// <returns>Résultat de l'opération.</returns>
        [OperationContract]
        BusinessResult EnregistrerPointageEntete(Rapprochement rapprochement);
    }
}
