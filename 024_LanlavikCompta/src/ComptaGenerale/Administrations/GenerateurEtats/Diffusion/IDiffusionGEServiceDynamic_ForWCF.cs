/*
 * Declares the WCF contract behind SVG diffusion of the report generator: loading the états and
 * formes to diffuse and re-checking their modification dates, recording a diffusion history entry
 * with its formes and états, reading or deleting history, and managing SVG models keyed by domain
 * and code.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;

using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion
{
    [ServiceContract(Name = "IDiffusionGEService")]
    [StandardFaults]
    public interface IDiffusionGEServiceDynamic_ForWCF
    {
        [OperationContract]
        BusinessResult<ListeEtatFormeDiffusion> ChargerListeEtatFormeDiffusion(FiltreSvgGE filtre);

        [OperationContract]
        BusinessResult<List<String>> ChargerListeNoBug();

        // Sauvegarde de l'historique des diffusions
        [OperationContract]
        BusinessResult AjouterHistoriqueSvgGE(HistoSvgGE historique);

        /// <summary>
        /// Uses the same domaineId and histoId pair as ChargerHistoSvgGE to name the history entry
        /// the formes are added to; AjouterListeEtatHistoriqueSvgGE does the same for états.
        /// </summary>
        [OperationContract]
        BusinessResult AjouterListeFormeHistoriqueSvgGE(Int32 domaineId, Guid histoId, List<HistoFormeSvgGE> listeHistoForme);

        [OperationContract]
        BusinessResult AjouterListeEtatHistoriqueSvgGE(Int32 domaineId, Guid histoId, List<HistoEtatSvgGE> listeHistoEtat);

        [OperationContract]
        BusinessResult<List<HistoSvgGE>> ChargerListeHistoSvgGE(FiltreHistoSvgGE filtresHistoSvg);

        [OperationContract]
        BusinessResult<HistoSvgGE> ChargerHistoSvgGE(Int32 domaineId, Guid histoId);

        /// <summary>
        /// Unlike the other history calls, this one also takes a perimetreId beside the domaineId
        /// and histoId pair.
        /// </summary>
        [OperationContract]
        BusinessResult SupprimerParametresHistoSvgGE(Int32 domaineId, Guid histoId, Guid perimetreId);

        // Diffusion SVG
        [OperationContract]
        BusinessResult<ListeEtatFormeDiffusion> VerifierDateModificationEtatForme(ListeEtatFormeDiffusion etatsEtFormesAVerifier);

        // Gestion de la table des modele SVG
        [OperationContract]
        BusinessResult<List<ModeleSvgGE>> ChargerListeModeleSvgGE(Int32 domaineId);

        [OperationContract]
        BusinessResult<ModeleSvgGE> ChargerModeleSvgGE(Int32 domaineId, String codeModele);

        /// <summary>
        /// Same domaineId and codeModele key as ChargerModeleSvgGE and SupprimerModeleSvgGE, but
        /// answers only with a Boolean.
        /// </summary>
        [OperationContract]
        BusinessResult<Boolean> ExisteModeleSvgGE(Int32 domaineId, String codeModele);

        [OperationContract]
        BusinessResult EnregistrerModeleSvgGE(ModeleSvgGE modeleSvg);

        [OperationContract]
        BusinessResult SupprimerModeleSvgGE(Int32 domaineId, String codeModele);
    }
}
