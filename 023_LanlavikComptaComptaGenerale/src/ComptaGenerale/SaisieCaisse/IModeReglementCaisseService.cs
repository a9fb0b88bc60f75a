namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    ///  Service des modes de règlement de caisse
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IModeReglementCaisseService : IServiceBase
    {
        /// <summary>
        /// Liste des modes de règlement d’une caisse, d’un coffre
        /// Paramètre principal : ContexteCompta.DossierId et ContexteCompta.DomaineId, ID de la caisse, ou Id du coffre associé(si ID de caisse égal Guid.Empty)
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="caisseId">caisse sélectionnée à charger</param>
        /// <param name="dateReleve">Date du relevé à charger</param>
        /// <param name="estActif">Mode actif ou non</param>
        /// <param name="niveauContenu">le niveau de contenu des modes de règlement</param>
        /// <returns>retourne la Liste de modes de réglements pour la caisse sélectionnée à la date du relevé fournie jointe avec les montants des réels </returns>
        [OperationContract]
        BusinessResult<IList<ModeReglementCaisse>> ChargerListeModeReglementCaisse(int domaineId, Guid dossierId, Guid caisseId, DateTime dateReleve, bool? estActif, NiveauContenuModeReglementCaisse niveauContenu);

        /// <summary>
        /// Liste des modes de règlements de la caisse
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="listeModif">Liste des modes des règlements à modifier</param>
        /// <param name="listeAjout">Liste des mode de réglements à ajouter</param>
        /// <param name="ajoutModeActive">Ajout du mode " ACTIF " à la liste des mode de réglement </param>
        /// <param name="caisseId">caisse sélectionnée à charger</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="deviseParDefaut">Devise par defaut du domaine</param>
        /// <returns>Retourne le résultat de l'enregistrement</returns>
        [OperationContract]
        BusinessResult EnregistrerModeReglementCaisse(IList<ModeReglementCaisse> listeAjout, IList<ModeReglementCaisse> listeModif, bool ajoutModeActive, Guid dossierId, Guid caisseId, int domaineId, string deviseParDefaut);

        /// <summary>
        /// Liste des modes de règlement d’un coffre ET l’alimentator de la caisse
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="coffreAssocieId">Identifiant du coffre associé</param>
        /// <param name="dateReleve">Date du relevé à charger</param>
        /// <param name="niveauContenu">le niveau de contenu des details des modes de règlement</param>
        /// <param name="avecCaisse">Si l'on doit avoir la caisse ou non dans le alimentator</param>
        /// <returns>Retourne la liste de modes de réglement du coffre sélectionné en date du relevé fournie</returns>
        [OperationContract]
        BusinessResult<IList<ModeReglementCaisse>> ChargerListeModeReglementCoffreAvecCaisse(int domaineId, Guid dossierId, Guid coffreAssocieId, DateTime dateReleve, NiveauContenuModeReglementCaisse niveauContenu, bool avecCaisse);

        /// <summary>
        /// Liste des modes de règlements d’un coffre
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="coffreAssocieId">Identifiant du coffre associé</param>
        /// <param name="dateReleve">Date du relevé à charger</param>
        /// <param name="niveauContenu">le niveau de contenu des details des modes de règlement</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <returns>Retourne la liste de modes de réglement du coffre sélectionné en date du relevé fournie</returns>
        [OperationContract]
        BusinessResult<IList<ModeReglementCaisse>> ChargerListeModeReglementCoffre(Guid dossierId, Guid coffreAssocieId, DateTime dateReleve, NiveauContenuModeReglementCaisse niveauContenu, int domaineId);

        /// <summary>
        /// Supprimer un mode de reglement
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="modeReglementId">Identifiant du mode de réglement</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <returns>Retourne le résultat de l'opération</returns>
        [OperationContract]
        BusinessResult SupprimerModeReglementCaisse(Guid dossierId, Guid modeReglementId, int domaineId);

        /// <summary>
        /// Supprimer la liste d'un mode de reglement pour la liste des caisses
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="listeCaisseId">Liste des identifiantsd des caisses concernées</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <returns>Retourne le résultat de l'opération</returns>
        [OperationContract]
        BusinessResult SupprimerListeModeReglementCaisseParListeCaisse(Guid dossierId, IEnumerable<Guid> listeCaisseId, int domaineId);
    }
}
