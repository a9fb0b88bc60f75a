using System;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers;
using Lanlavik.GI.External.GestionInterne.Tiers.Clients;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Fournisseur des échanges avec le collaboratif utilisés par la publication des fichiers.
    /// </summary>
    public interface IFournisseurEchangeCollaboratifPublicationFichier : IFournisseurEchangesCollaboratif
    {
        /// <summary>
        /// Charge le paramétrage du serveur de transfert.
        /// </summary>
        /// <returns>Le serveur de transfert paramétré</returns>
        BusinessResult<ServeurTransfert> ChargerParametrageServeurTransfert();

        /// <summary>
        /// Charge le type de compta du client correspondant au dossier.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Le type de compta du client, null si le client n'en a pas</returns>
        BusinessResult<TypeComptaClient?> ChargerTypeComptaClient(Guid dossierId);

        /// <summary>
        /// Charge les données du client.
        /// </summary>
        /// <param name="clientId">Identifiant du client</param>
        /// <param name="contenu">Contenu à charger</param>
        /// <returns>Le client</returns>
        BusinessResult<ClientV2> ChargerDonneesClient(Guid clientId, ContenuClientV1 contenu);

        /// <summary>
        /// Publie un fichier sur la base de production.
        /// </summary>
        /// <param name="dossier">Dossier</param>
        /// <param name="fichier">Chemin du fichier</param>
        /// <param name="typeFluxFichier">Type du fichier</param>
        /// <param name="cheminRepertoireTPS">Répertoire des transferts poste serveur</param>
        /// <param name="parametrageGed">Paramétrage de la GED</param>
        /// <returns>Vrai si le fichier est publié</returns>
        BusinessResult<bool> PublierFichierSurBaseProduction(Dossier dossier, string fichier, TypeFluxFichier typeFluxFichier, string cheminRepertoireTPS, ParamDocumentGed parametrageGed);

        /// <summary>
        /// Publie un fichier sur la base collaborative.
        /// </summary>
        /// <param name="dossier">Dossier</param>
        /// <param name="fichier">Chemin du fichier</param>
        /// <param name="typeFluxFichier">Type du fichier</param>
        /// <returns>Le rapport de traitement de l'intégration du fichier</returns>
        BusinessResult<TreatmentReport> PublierFichierSurBaseCollaborative(Dossier dossier, string fichier, TypeFluxFichier typeFluxFichier);

        /// <summary>
        /// Traite le fichier rejeté par la base collaborative.
        /// </summary>
        /// <param name="cheminRepertoire">Répertoire des transferts poste serveur</param>
        /// <param name="rapportId">Identifiant du rapport de traitement</param>
        /// <returns>Vrai si le rejet est correctement traité</returns>
        BusinessResult<bool> TraiterFichierRejet(string cheminRepertoire, Guid rapportId);
    }
}
