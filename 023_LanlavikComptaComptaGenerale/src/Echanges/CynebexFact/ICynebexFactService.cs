using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact
{
    /// <summary>
    /// Interface du service métier pour Cynebex.Fact
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICynebexFactService : IServiceBase
    {
        /// <summary>
        /// Donne l'identifiant de l'entreprise Cynebex.Fact liée à un dossier Comptasynchro
        /// </summary>
        /// <param name="idDossierCompta">Identifiant du dossier</param>
        /// <returns>l'identifiant de l'entreprise liée</returns>
        [OperationContract]
        BusinessResult<string> DonnerEntrepriseCynebexFactIdLie(Guid idDossierCompta);

        /// <summary>
        /// Fournit la liste des entreprises disponibles dans Cynebex.Fact.
        /// </summary>
        /// <returns>Liste des entreprises Cynebex.Fact</returns>
        [OperationContract]
        BusinessResult<List<EntrepriseCynebexFact>> ObtenirListeEntrepriseCynebexFact(IdentifiantCynebexFact identifiantsUtilisateur);

        /// <summary>
        /// Fournit le nom d'une entreprise à partir de son identifiant.
        /// </summary>
        /// <returns>nom de l'entreprise</returns>
        [OperationContract]
        BusinessResult<string> ObtenirNomEntrepriseCynebexFact(string idEntrepriseCynebexFact);

        /// <summary>
        /// Enregistre le lien entre une entreprise du compta et une Entreprise du Fact.
        /// </summary>
        /// <param name="idDossierCompta">Identifiant du dossier du compta</param>
        /// <param name="idEntrepriseCynebexFact">Identifiant de l'entreprise Cynebex Fact</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult LierDossierComptaAEntrepriseCynebexFact(Guid idDossierCompta, string idEntrepriseCynebexFact);

        /// <summary>
        /// Donne la description de l'export disponible pour le dossier passé en paramètres
        /// </summary>
        /// <param name="idDossierCompta">
        /// Identifiant du dossier en cours
        /// </param>>
        /// <param name="parametresExport">
        /// Paramêtres de l'export
        /// </param>>
        [OperationContract]
        BusinessResult<DescriptionExportCynebexFact> ObtenirDescriptionExportDisponibleEntrepriseCynebexFact(Guid idDossierCompta,
            ParametresExportCynebexFact parametresExport);

        /// <summary>
        /// Intègre les données de l'export dans le dossier passé en paramètre
        /// </summary>
        /// <param name="idDossierCompta">
        /// Identifiant du dossier en cours
        /// </param>
        /// <param name="idExportCynebexFact">
        /// Identifiant de l'export du Fact
        /// </param>>
        /// <param name="codeUtilisateur">
        /// Code compta de l'utilisateur
        /// </param>>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult<Guid> IntegrerExportEntrepriseCynebexFact(Guid idDossierCompta,
            string idExportCynebexFact, string codeUtilisateur);

        /// <summary>
        /// Obtenir Url Cynebex.Fact SSO
        /// </summary>
        /// <param name="idDossierCompta">L'identifiant du dossier compta</param>
        /// <param name="utilisateurId">L'identifiant de l'utilisateur</param>
        /// <returns>L'url Cynebex.Fact</returns>
        [OperationContract]
        BusinessResult<string> ObtenirUrlCynebexFactSSOPourUtilisateur(Guid idDossierCompta, Guid utilisateurId);
    }
}
