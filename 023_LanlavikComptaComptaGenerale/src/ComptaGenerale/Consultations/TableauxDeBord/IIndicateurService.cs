using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    /// <summary>
    /// Contrat du service de l'écran Indicateur
    /// </summary>
    [StandardFaults]
    [ServiceContract]
    public interface IIndicateurService : IServiceBase
    {
        /// <summary>
        /// Service permettant d'ajouter un indicateur dans un domaine
        /// </summary>
        /// <param name="indicateur">indicateur à ajouter</param>
        /// <returns>Une fiche d'information technique</returns>
        [OperationContract]
        BusinessResult AjouterIndicateur(Indicateur indicateur);

        /// <summary>
        /// Service permettant de modifier un indicateur dans un domaine
        /// </summary>
        /// <param name="indicateur">indicateur à modifier</param>
        /// <returns>Une fiche d'information technique</returns>
        [OperationContract]
        BusinessResult ModifierIndicateur(Indicateur indicateur);

        /// <summary>
        /// Service permettant de supprimer un indicateur dans un domaine
        /// </summary>
        /// <param name="domaineId">identifiant du domaine</param>
        /// <param name="indicateurId">identifiant de l'indicateur à supprimer</param>
        /// <returns>Une fiche d'information technique</returns>
        [OperationContract]
        BusinessResult SupprimerIndicateur(int domaineId, Guid indicateurId);

        /// <summary>
        /// Service permettant de récupérer un indicateur
        /// </summary>
        /// <param name="domaineId">domaine de l'indicateur à charger</param>
        /// <param name="indicateurId">identifiant de l'indicateur à charger</param>
        /// <param name="niveauContenu">niveau de collections remontées</param>
        /// <returns>l'indicateur associé à l'identifiant</returns>
        [OperationContract]
        BusinessResult<Indicateur> ChargerIndicateurParId(int domaineId, Guid indicateurId, NiveauContenuIndicateur niveauContenu);

        /// <summary>
        /// Service permettant de récupérer un indicateur à partir de son code et de son périmètre
        /// </summary>
        /// <param name="code">code du tableau de bord à retourner</param>
        /// <param name="perimetreId">périmètre du tableau de bord à retourner</param>
        /// <param name="niveauContenu">niveau de collections remontées</param>
        /// <returns>l'indicateur associé au code +  périmètre</returns>
        [OperationContract]
        BusinessResult<Indicateur> ChargerIndicateurParCodePerimetre(string code, Guid perimetreId, NiveauContenuIndicateur niveauContenu);

        /// <summary>
        /// Service permettant de charger une liste d'indicateurs (recherche sur critères)
        /// </summary>
        /// <param name="filtre">filtre de recherche</param>
        /// <param name="niveauContenu">niveau de collections remontées</param>
        /// <returns>la liste des indicateurs associée aux critères de recherche</returns>
        [OperationContract]
        BusinessResult<List<Indicateur>> ChargerListeIndicateur(FiltreIndicateur filtre, NiveauContenuIndicateur niveauContenu);

        /// <summary>
        /// Valider les visualisations de l'indicateur
        /// </summary>
        /// <param name="indicateur">indicateur à valider</param>
        /// <param name="modeValidation">diffère selon le mode de validation de l'indicateur (tous domaines, tous dossiers du domaine sélectionné ou seulement un dossier spécifique du domaine)</param>
        /// <param name="dossierId">identifiant du dossier courant</param>
        /// <param name="domaineCourant">identifiant du domaine du dossier courant</param>
        [OperationContract]
        BusinessResult ValiderIndicateur(Indicateur indicateur, TypeValidation modeValidation, Guid dossierId, int domaineCourant);

        /// <summary>
        /// Dupliquer l'indicateur donné dans le périmètre demandé en découchant l'indicateur du source et en le rendant autonome par rapport à son père pour le modifier de manière autonome
        /// </summary>
        /// <param name="paramDuplication">les paramètres de la duplication</param>
        /// <returns>l'identifiant de l'indicateur créé par duplication</returns>
        [OperationContract]
        BusinessResult<Guid> DupliquerIndicateur(ParamDuplicationIndicateur paramDuplication);

        /// <summary>
        /// Retourner la liste des valeurs d'indicateur saisis par mois pour un indicateur, un dossier et une période donnée
        /// </summary>
        /// <param name="codeIndicateur">code de l'indicateur sélectionné</param>
        /// <param name="perimetreIdIndicateur">identifiant du périmètre de l'indicateur sélectionné</param>
        /// <param name="dossierId">identifiant du dossier courant</param>
        /// <param name="domaineIdDossier">identifiant du domaine de l'indicateur sélectionné</param>
        /// <param name="dateDebut">date de début pour le filtrage des valeurs d'indicateurs par mois</param>
        /// <param name="dateFin">date de fin pour le filtrage des valeurs d'indicateurs par mois</param>
        /// <returns>liste des valeurs d'indicateurs par mois</returns>
        [OperationContract]
        BusinessResult<List<ValeurIndicateurMois>> ObtenirListeValeursIndicateurSaisie(string codeIndicateur, Guid perimetreIdIndicateur, Guid dossierId, int domaineIdDossier, DateTime dateDebut, DateTime dateFin);

        /// <summary>
        /// Enregistrer la liste des valeurs d'indicateurs saisies par mois pour un indicateur, un dossier et une période donnée
        /// </summary>
        /// <param name="listeValeurIndMois">liste des valeurs d'indicateurs à enregistrer</param>
        /// <returns>une fiche d'information technique avec la liste des erreurs et le résultat du service</returns>
        [OperationContract]
        BusinessResult EnregistrerListeValeurIndicateurMois(List<ValeurIndicateurMois> listeValeurIndMois);

    }
}
