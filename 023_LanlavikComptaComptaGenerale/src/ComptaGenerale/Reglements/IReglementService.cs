namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    using Lanlavik.CFGIP.General.Reglements;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service des Règlements
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IReglementService : IServiceBase, IPreferenceValeurService<CO_PrefRgltFrs>, IPreferenceComptaService<TypeParametrageRgltFrs>
    {
        /// <summary>
        ///     Charge un règlement tiers compta à partir d'un type de règlement et d'un compte
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="compteId">Identifiant du compte</param>
        /// <param name="typeReglement">Type de règlement</param>
        /// <returns>Retourne un instance de ReglementTranche avec les informations du règlement demandé s'il existe</returns>
        [OperationContract]
        BusinessResult<ReglementTiersCptTypeRglt> ChargerReglementTiersCptTypeRglt(Guid dossierId, Guid compteId, TypeReglement typeReglement);

        /// <summary>
        /// Enregistre un objet règlement
        /// </summary>
        /// <param name="reglementTiersCptTypeRglt">Objet règlement à enregistrer</param>
        /// <returns>Résultat de l'enregistrement</returns>
        [OperationContract]
        BusinessResult EnregistrerReglementTiersCptTypeRglt(ReglementTiersCptTypeRglt reglementTiersCptTypeRglt);

        /// <summary>
        /// Supprime un objet règlement
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="compteId">Identifiant du compte</param>
        /// <returns>Résultat de la suppression</returns>
        [OperationContract]
        BusinessResult SupprimerReglementTiersCptTypeRglt(Guid dossierId, Guid compteId);

        /// <summary>
        /// Charge le règlement tiers complément pour le dossier employé
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="typeTiersCible">Type de tiers dont on veut le règlement tier complément</param>
        /// <param name="typeReglementId">Identifiant du type de règlement d'appel</param>
        /// <param name="compteReglementId">Identifiant du compte de règlement d'appel, null dans un contexte d'importation global</param>
        /// <param name="exerciceSoldeId">Identifiant de l'exercice dont on veut recevoir la balance, null dans un contexte d'importation global</param>
        /// <param name="listeCompteRgltId">Les comptes qui ne doivent pas etre considéré comme nouveau comptes, Liste a null dans un context Unitaire</param>
        /// <param name="tailleNumeroCompte">Taille des comptes de plandos</param>
        /// <returns>Retourne le règlement tiers complément contenant les règlements tiers CPT et la comparaison des comptes de la balance et des comptes de règlements</returns>
        [OperationContract]
        BusinessResult<ResultatReglementTiersComplement> ChargerReglementTiersComplement(
            Guid dossierId,
            ReglementTypeTiers typeTiersCible,
            TypeReglement typeReglementId,
            Guid? compteReglementId,
            Guid exerciceSoldeId,
            List<Guid> listeCompteRgltId,
            short tailleNumeroCompte);

        /// <summary>
        /// Enregistre les éléances correspondante à un règlement dans la base de données ou met à jour un règlement déja existant
        /// </summary>
        /// <param name="listeEcheances">liste en Stream des échéances à enregistrer</param>
        /// <returns>le résultat d'enregistrement</returns>
        [OperationContract]
        BusinessResult EnregistrerEcheancesReglement(IEnumerable<EcheanceMouvement> listeEcheances);

        /// <summary>
        /// Requête déléguée donnant le nombre de lots total & non comptabilisés
        /// </summary>
        /// <param name="dossierId">Id Dossier</param>
        /// <param name="typeTiersCible">Typetiers</param>
        /// <returns>Retourne une requête demandant le nombre de lots total et le nombre de lots non comptabilisés </returns>
        [OperationContract]
        BusinessResult<int[]> DonnerNbLotTotalEtNonComptabilises(Guid dossierId, ReglementTypeTiers typeTiersCible);

        /// <summary>
        /// Charge les lots des règlements
        /// </summary>
        /// <param name="filtres">filtres définis par l'utilisateur</param>
        /// <returns>les reglements des tiers</returns>
        [OperationContract]
        BusinessResult<List<ReglementTiersLot>> ChargerListeReglementTiersLot(FiltreReglementTiersLot filtres);

        /// <summary>
        /// Charge les lots des règlements
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="reglementTiersLotId">Identifiant du lot de règlement</param>
        /// <param name="chargerEcheances">Charger les echeances</param>
        /// <returns>les reglements des tiers</returns>
        [OperationContract]
        BusinessResult<ReglementTiersLot> ChargerReglementTiersLot(Guid dossierId, Guid reglementTiersLotId, bool chargerEcheances);

        /// <summary>
        /// Enregistre un lot de règlement (depuis l'interface comme reçu depuis un import) et met a jour le règlementTiersCpt si necessaire
        /// </summary>
        /// <param name="reglementAEnregistrer">contient les reglementtierslot a enregistrer et les parametres optionnels permettant de rattacher le lot a un reglementcpt</param>
        /// <returns>retourne le résultat d'enregistrement</returns>
        [OperationContract]
        BusinessResult EnregistrerReglementTiersLot(ReglementTiersLotAEnregistrer reglementAEnregistrer);

        /// <summary>
        /// Annule un règlement : spécifique mis en place en précontrôle provisoire (IWMDP-37043 - IW_AnnulerReglementLot)
        /// Supprime les échéances correspondantes s’il n’y a aucune facturation, sinon elles sont soldées pour leur montant restant dû.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier courant</param>
        /// <param name="reglementTiersLotId">Identifiant du règlement à annuler </param>
        /// <returns>La valeur de retour du traitement</returns>
        [OperationContract]
        BusinessResult AnnulerReglement(Guid dossierId, Guid reglementTiersLotId);

        /// <summary>
        /// Creation d'écritures depuis le règlement EDI
        /// </summary>
        /// <param name="ecritureReglementParam">parametre pour la creation des ecritures</param>
        /// <returns>retour traitement</returns>
        [OperationContract]
        BusinessResult<int> GenererEcrituresReglement(EcritureReglementParam ecritureReglementParam);

        /// <summary>
        /// Enregistrer des données de classes métiers
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="donnees">Les données à enregistrer mappé avec leur nom</param>
        /// <returns>Le résultat d'enregistrement</returns>
        [OperationContract]
        BusinessResult EnregistrerDonneesClasseMetier(Guid dossierId, Dictionary<string, object> donnees);
    }
}
