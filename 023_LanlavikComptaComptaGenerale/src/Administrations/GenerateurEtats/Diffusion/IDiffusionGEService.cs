using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion
{
    /// <summary>Les opérations de l'administration des états et formes du Générateurs d'états</summary>
    [ServiceContract(Name = "IDiffusionGEService", Namespace = "http://Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion")]
    [StandardFaults]
    public interface IDiffusionGEService : IServiceBase
    {
        /// <summary>Charger la liste des états/formes pour la diffusion</summary>
        /// <param name="filtre">Les filtres pour la diffusion</param>
        /// <returns>La liste des états ou/et formes chargé à diffuser</returns>
        [OperationContract]
        BusinessResult<ListeEtatFormeDiffusion> ChargerListeEtatFormeDiffusion(FiltreSvgGE filtre);

        /// <summary>Charger la liste de tous les noBug des actions de Maintenance de tous les états / formes</summary>
        /// <returns>La liste des actions de Maintenance de tous les états / formes</returns>
        [OperationContract]
        BusinessResult<List<string>> ChargerListeNoBug();

        /// <summary>Ajoute d'historique diffusion GE</summary>
        /// <param name="historique">Le règlements à ajouter</param>
        [OperationContract]
        BusinessResult AjouterHistoriqueSvgGE(HistoSvgGE historique);

        /// <summary>Ajoute la liste des formes de l'historique d'une diffusion GE</summary>
        /// <param name="domaineId">Le domaineId est déjà présent en Base de données, code généré automatiquement.</param>
        /// <param name="histoId">Le identifiant de l'historique à ajouter </param>
        /// <param name="listeHistoForme">Listes des identifiants de l'historique de chaque formes du GE</param>
        [OperationContract]
        BusinessResult AjouterListeFormeHistoriqueSvgGE(int domaineId, Guid histoId, List<HistoFormeSvgGE> listeHistoForme);

        /// <summary>Ajoute la liste des états de l'historique d'une diffusion GE</summary>
        /// <param name="domaineId">Le domaineId est déjà présent en Base de données, code généré automatiquement.</param>
        /// <param name="histoId">Le identifiant de l'historique à ajouter </param>
        /// <param name="listeHistoEtat">Listes des identifiants de l'historique de chaque états du GE</param>
        [OperationContract]
        BusinessResult AjouterListeEtatHistoriqueSvgGE(int domaineId, Guid histoId, List<HistoEtatSvgGE> listeHistoEtat);

        /// <summary>Charger lal liste des historiques des diffusiosn GE</summary>
        /// <param name="filtresHistoSvg">Les filtres pour la recherche avancé de l'histosvgGe</param>
        /// <returns>La grille d'historique</returns>
        [OperationContract]
        BusinessResult<List<HistoSvgGE>> ChargerListeHistoSvgGE(FiltreHistoSvgGE filtresHistoSvg);

        /// <summary>Charger un historiques d'une diffusion GE donné</summary>
        /// <param name="histoId">L'identifiant de l'historique à charger</param>
        /// <param name="domaineId">Le domaine de l'historique à charger</param>
        /// <returns>Un histosvgGE</returns>
        [OperationContract]
        BusinessResult<HistoSvgGE> ChargerHistoSvgGE(int domaineId, Guid histoId);

        /// <summary>Supprimer un histosvg passé en référence</summary>
        /// <param name="domaineId">le domaineId est déjà présent en Base de données, code généré automatiquement.</param>
        /// <param name="histoId">L'identifiant de l'historique à supprimer </param>
        /// <param name="perimetreId">L'identifiant du périmètre de l'historique à supprimer</param>
        [OperationContract]
        BusinessResult SupprimerParametresHistoSvgGE(int domaineId, Guid histoId, Guid perimetreId);

        /// <summary>vérifier les Etats ou forme a diffuser</summary>
        /// <param name="etatsEtFormesAVerifier">objet contenant les liste des etats ou formes à vérifier</param>
        /// <returns>objet contenant les liste des etats ou formes vérifiés</returns>
        [OperationContract]
        BusinessResult<ListeEtatFormeDiffusion> VerifierDateModificationEtatForme(ListeEtatFormeDiffusion etatsEtFormesAVerifier);

        /// <summary>Charge la liste des modèles de diffusion</summary>
        /// <param name="domaineId">le domaineId est déjà présent en Base de données, code généré automatiquement.</param>
        /// <returns>Liste des modèles de diffusion chargés</returns>
        [OperationContract]
        BusinessResult<List<ModeleSvgGE>> ChargerListeModeleSvgGE(int domaineId);

        /// <summary>Charge un modèles de diffusion donné</summary>
        /// <param name="domaineId">le domaineId est déjà présent en Base de données, code généré automatiquement.</param>
        /// <param name="codeModele">Le code du modèle de diffusion à charger</param>
        /// <returns>Un modèle de diffusion sélectionné</returns>
        [OperationContract]
        BusinessResult<ModeleSvgGE> ChargerModeleSvgGE(int domaineId, string codeModele);

        /// <summary>Teste s'il existe un modèle à savoir son code qui permet de l'identifier et son domaineId qui est déjà présent en Base de données.</summary>
        /// <param name="domaineId">le domaineId est déjà présent en Base de données, code généré automatiquement.</param>
        /// <param name="codeModele">Le code du modèle servant à identifier le modèle dans la Base de données</param>
        /// <returns>True si le modèle existe true, false s'il n'existe pas</returns>
        [OperationContract]
        BusinessResult<bool> ExisteModeleSvgGE(int domaineId, string codeModele);

        /// <summary>Enregistre un modèle de diffusion</summary>
        /// <param name="modeleSvg">Le modèle de diffusion à enregistrer</param>
        [OperationContract]
        BusinessResult EnregistrerModeleSvgGE(ModeleSvgGE modeleSvg);

        /// <summary>Supprime un modèle de diffusion donné</summary>
        /// <param name="domaineId">le domaineId est déjà présent en Base de données, code généré automatiquement.</param>
        /// <param name="codeModele">Le code du modèle de diffusion à supprimer</param>
        [OperationContract]
        BusinessResult SupprimerModeleSvgGE(int domaineId, string codeModele);
    }
}
