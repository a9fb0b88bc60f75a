namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    using System;
    using System.ServiceModel;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.Technique;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System.Collections.Generic;
    ///<summary>Service du processus lettrage</summary>
    [ServiceContract]
    [StandardFaults]
    public interface ILettrageService : IServiceBase
    {
        /// <summary>
        /// Recherche des lettrages automatique en fonction des paramètres passés
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="compteId">Identifiant du compte comptable</param>
        /// <param name="methode">Méthode de lettrage</param>
        /// <param name="critereLettrage">Critère de lettrage</param>
        /// <param name="dateDebut">Date début</param>
        /// <param name="dateFin">Date fin</param>
        /// <param name="estMvtOrigineGCGI">Pour savoir si le contexte est le GCGI</param>
        /// <param name="codeCollaborateur">Code du collaborateur utilisateur</param>
        /// <param name="infosContexteLettrageAuto">Informations liées au contexte de lettrage</param>
        /// <param name="rechercherSansLettrer">Pour savoir si les mvts cherchés sont dans les échéances sans lettrage ou non</param>
        /// <param name="tailleNoCompte">Taille du numéro de compte</param>
        /// <returns>Retourne les lots de mouvements de lettrages pour ce critère donné</returns>
        [OperationContract]
        [ServiceKnownType(typeof(MvtLettrageAuto))]
        BusinessResult<RetourLettrageAuto> RechercherLettrageAuto(Guid dossierId, Guid exerciceId, Guid compteId, MethodeLettrage methode, CritereLettrage critereLettrage, DateTime dateDebut,
            DateTime dateFin, bool estMvtOrigineGCGI, string codeCollaborateur, InfosContexteLettrageAuto infosContexteLettrageAuto, bool rechercherSansLettrer,
                                                                    short tailleNoCompte);

        /// <summary>
        /// Enregistrer un lettrage a partir de la liste des echeances avec lesquelles on veut faire le lettrage ET de la différence avec laquelle ce lettrage est déséquilibré
        /// </summary>
        /// <param name="exerciceId">Id exercice en cours de lettrage</param>
        /// <param name="compteId">Id du compte du lettrage</param>
        /// <param name="lettrage">lettrage</param>
        /// <param name="estGestionEcritureODEcart">Enregistrement de l'ecriture d'Ecart</param>
        /// <param name="numero">Numéro du journal d'attente Numérotation automatique</param>
        /// <param name="tailleNoCompte">Taille du numéro de compte</param>
        /// <returns>Résultat d'enregistrement du lettrage.</returns>
        [OperationContract]
        [ServiceKnownType(typeof(MvtLettrageAuto))]
        BusinessResult<bool> EnregistrerLettrage(Guid exerciceId, Guid compteId, Lettrage lettrage, bool estGestionEcritureODEcart, string numero, short tailleNoCompte);

        /// <summary>
        /// Supprime les lettrages (échéances et lots lettrage) Attention : 
        /// 1) Quels que soient les critères de délettrage, un warning apparaît quand il y au moins un mouvement délettré en dehors de l'intervalle dates de saisie choisi
        /// 2) Le confirmateur de l'utilisateur exclu la possibilité de cocher "Toutes les échéances ne correspondent pas à l'intervalle de date" et d'annuler.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours</param>
        /// <param name="exerciceId">Identifiant du contexte en cours</param>
        /// <param name="listCompteId">Identifiants des comptes dont il faut délettrer les lots d'échéances correspondants</param>
        /// <param name="critereDelettrage">Critère de délettrage</param>
        /// <param name="dateDebut">Date de début</param>
        /// <param name="dateFin">Date de fin</param>
        /// <param name="delettrerMvtsHorsIntervalle">Supprimer même les échéances non sélectionnées</param>
        /// <remarks>Service appellé par l'outil de délettrage</remarks>
        [OperationContract]
        BusinessResult DelettrerEnMasseParComptes(Guid dossierId, Guid exerciceId, IList<Guid> listCompteId, CritereDelettrage critereDelettrage, DateTime dateDebut, DateTime dateFin, bool delettrerMvtsHorsIntervalle);

        /// <summary>
        /// Vérifier s'il y a des échéances délettrées hors période
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="listCompteId">Liste des comptes pou vérifier</param>
        /// <param name="critereDelettrage">Critère de delettrage</param>
        /// <param name="dateDebut">Date début période</param>
        /// <param name="dateFin">Date fin période</param>
        /// <returns>true si il en existe</returns>
        [OperationContract]
        BusinessResult<bool> VerifierExistenceLettrHorsInterv(Guid dossierId, IList<Guid> listCompteId, CritereDelettrage critereDelettrage, DateTime dateDebut, DateTime dateFin);

        /// <summary>
        /// Supprime les ecarts enregistrés lors du lettrage
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours</param>
        /// <param name="listeAnomalies">Liste des identifiants des anomalies à supprimer</param>
        [OperationContract]
        BusinessResult DelettrerAnomalies(Guid dossierId, List<Guid> listeAnomalies);

        /// <summary>
        ///  Permet d'enregistrer un lettrage manuel
        /// </summary>
        /// <param name="dossierId">Id dossier</param>
        /// <param name="lettrageManuel">Objet lettrage</param>
        /// <param name="tailleNoCompte">Taille du numéro de compte</param>
        /// <returns>résultat de l'enregistrement l'enregistrement </returns>
        [OperationContract]
        [ServiceKnownType(typeof(LettrageManuelMvt))]
        BusinessResult<DateTime?> EnregistrerLettrageManuel(Guid dossierId, LettrageManuel lettrageManuel, short tailleNoCompte);

        /// <summary>
        /// Charge le dernier code lettrage d'un compte
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id du contexte en cours</param>
        /// <param name="compteId">id du compte</param>
        /// <returns>Le dernier code lettrage du compte</returns>
        [OperationContract]
        BusinessResult<string> ChargerDernierCodeLettrageCompte(Guid dossierId, Guid exerciceId, Guid compteId);

        /// <summary>
        /// Vérifier s'il y a des ecartss ur le lettrage
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="lettrageId">Identifiant du lettrage à vérifier</param>
        /// <returns>Retourne un booleen si il existe des ecartss lies au lettrage</returns>
        [OperationContract]
        BusinessResult<bool> VerifierExisteAnomaliesSurLettrage(Guid dossierId, Guid lettrageId);
    }
}
